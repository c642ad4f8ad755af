using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ColorVeil
{
    public class MainForm : Form
    {
        private const int WM_HOTKEY = 0x0312;
        private const int WS_EX_TRANSPARENT = 0x20;
        private const int WS_EX_LAYERED = 0x80000;
        private const int HotKeyId = 1;
        private const uint MOD_ALT = 1;
        private const uint MOD_CONTROL = 2;
        private const uint MOD_SHIFT = 4;

        private readonly SettingsForm settingsForm = new SettingsForm();
        private readonly NotifyIcon notifyIcon = new NotifyIcon();

        internal static MainForm TheMainForm { get; private set; }

        #region Methods

        public MainForm()
        {
            TheMainForm = this;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = SystemInformation.VirtualScreen;
            // The settings window writes only to the settings, so the veil follows them while they
            // change.
            UpdateVeilAppearance();
            Properties.Settings.Default.PropertyChanged += new PropertyChangedEventHandler(this.Settings_PropertyChanged);
            notifyIcon.Icon = Icon.FromHandle(Properties.Resources.colorveil_icon_v5b.GetHicon());
            notifyIcon.Text = Application.ProductName;
            notifyIcon.Click += new EventHandler(this.NotifyIcon_Click);
        }

        internal void ToggleVeil()
        {
            SetVeil(!this.Visible);
        }

        internal void ToggleNotificationIcon(bool isShown)
        {
            notifyIcon.Visible = isShown;
        }

        internal void RegisterHotKey(Keys hotKey)
        {
            UnregisterHotKey(this.Handle, HotKeyId);
            uint modifiers = ((hotKey & Keys.Alt) != 0 ? MOD_ALT : 0)
                | ((hotKey & Keys.Control) != 0 ? MOD_CONTROL : 0)
                | ((hotKey & Keys.Shift) != 0 ? MOD_SHIFT : 0);
            // Keys.None only releases the key registered before.
            bool result = hotKey == Keys.None || RegisterHotKey(this.Handle, HotKeyId, modifiers, (uint)(hotKey & Keys.KeyCode));
            if (result)
                Properties.Settings.Default.VeilTurnOnOffHotKey = hotKey;
            settingsForm.ShowHotKeyRegisterResult(result);
        }

        private void UpdateVeilAppearance()
        {
            this.BackColor = Properties.Settings.Default.VeilColor;
            this.Opacity = Properties.Settings.Default.VeilOpacity;
        }

        private void SetVeil(bool isOn)
        {
            this.Visible = isOn;
            settingsForm.UpdateTurnOnOffButton(isOn);
        }

        private void ShowSettingsForm()
        {
            settingsForm.Show();
            settingsForm.Activate();
        }

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        #endregion

        #region Events

        protected override CreateParams CreateParams
        {
            get
            {
                // Layered and transparent let clicks pass through the veil on Windows.
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= WS_EX_LAYERED | WS_EX_TRANSPARENT;
                return createParams;
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            // The first call comes from Application.Run. The start sequence runs here instead of
            // in Load so that a veil turned off at start never shows, not even for a moment.
            if (!this.IsHandleCreated)
            {
                CreateHandle();
                RegisterHotKey(Properties.Settings.Default.VeilTurnOnOffHotKey);
                ToggleNotificationIcon(Properties.Settings.Default.ShowNotificationIcon);
                SetVeil(Properties.Settings.Default.VeilTurnOnStartup);
                if (Properties.Settings.Default.ShowWelcomeScreen)
                    ShowSettingsForm();
                return;
            }
            base.SetVisibleCore(value);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
                ToggleVeil();
            base.WndProc(ref m);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            UnregisterHotKey(this.Handle, HotKeyId);
            // Disposing the icon takes it out of the notification area.
            notifyIcon.Dispose();
            Properties.Settings.Default.Save();
            base.OnFormClosed(e);
        }

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateVeilAppearance();
        }

        private void NotifyIcon_Click(object sender, EventArgs e)
        {
            ShowSettingsForm();
        }

        #endregion
    }
}
