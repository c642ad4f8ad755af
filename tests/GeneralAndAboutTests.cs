using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ColorVeil.Tests
{
    public class GeneralAndAboutTests : ProgramTest
    {
        private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string ProductName = "ColorVeil";

        [Fact]
        public void StartOnStartupWritesAndRemovesTheRunValueAndIsReadAgainWhenTheWindowShows()
        {
            Start();
            CheckBox startOnStartupCheckBox = Find<CheckBox>("startOnStartupCheckBox");
            Click(startOnStartupCheckBox);
            Assert.Equal("\"" + Application.ExecutablePath + "\"", RunValue());
            Click(startOnStartupCheckBox);
            Assert.Null(RunValue());
            using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RunKeyPath))
                runKey.SetValue(ProductName, "elsewhere");
            SettingsWindow.Hide();
            SettingsWindow.Show();
            Assert.True(startOnStartupCheckBox.Checked);
        }

        [Fact]
        public void AboutShowsTheVersionAndItsLinkAndButtonsOpenTheirPages()
        {
            string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            Start();
            // The version is shown as a plain number, the same one that the update page is asked for.
            string version = Regex.Match(Find<Label>("aboutLabel").Text, @"Version (\d+(\.\d+)*)\r\n").Groups[1].Value;
            Assert.NotEmpty(version);
            LinkLabel appPageLinkLabel = Find<LinkLabel>("appPageLinkLabel");
            Call(appPageLinkLabel, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(appPageLinkLabel.Links[0]));
            Click(Find<Button>("viewHelpButton"));
            Click(Find<Button>("checkForUpdatesButton"));
            Assert.True(Pump(() => File.Exists(log) && File.ReadAllLines(log).Length == 3));
            Assert.Equal(
                new[] { "http://www.selratra.example/colorveil/", "http://www.selratra.example/colorveil/help/", "http://www.selratra.example/colorveil/update/?version=" + version },
                File.ReadAllLines(log).OrderBy(url => url.Length));
        }

        private static object RunValue()
        {
            using (RegistryKey runKey = Registry.CurrentUser.OpenSubKey(RunKeyPath))
                return runKey == null ? null : runKey.GetValue(ProductName);
        }
    }
}
