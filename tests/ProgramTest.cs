using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorVeil.Tests
{
    /// <summary>
    /// Starts the program's windows as Program does. The README's test command points HOME, where Mono
    /// keeps the settings and the registry, at a fresh folder; stubs/ comes first on PATH for the browser.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        internal MainForm Veil;
        internal SettingsForm SettingsWindow;
        protected bool VeilWasShown;

        static ProgramTest()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        protected ProgramTest()
        {
            Properties.Settings.Default.Reset();
        }

        internal static Properties.Settings Saved
        {
            get { return Properties.Settings.Default; }
        }

        /// <summary>What Application.Run(new MainForm()) does: create the main window and show it.</summary>
        protected void Start()
        {
            Veil = new MainForm();
            VeilWasShown = false;
            Veil.VisibleChanged += (sender, e) => VeilWasShown |= Veil.Visible;
            Veil.Show();
            SettingsWindow = (SettingsForm)typeof(MainForm).GetField("settingsForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Veil);
            Pump(() => false, 200);
        }

        /// <summary>Quits through the settings window's button and starts again with the saved settings.</summary>
        protected void Restart()
        {
            Click(Find<Button>("quitButton"));
            Assert.True(Veil.IsDisposed);
            Properties.Settings.Default.Reload();
            Start();
        }

        public void Dispose()
        {
            if (!Veil.IsDisposed)
                Veil.Close();
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)SettingsWindow.Controls.Find(name, true)[0];
        }

        protected static void Call(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }

        /// <summary>A click as the control gets it from the mouse.</summary>
        protected static void Click(object control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>Processes window messages until the condition holds or the time is up.</summary>
        protected static bool Pump(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }
    }
}
