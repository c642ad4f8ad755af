/*
 * Settings window for the veil. It loads current values from Properties.Settings.Default when the
 * form first loads and writes each edit back to those settings at once. Veil, hotkey, notification
 * icon and quit actions are passed on to MainForm.TheMainForm. A user close only hides the form,
 * so the same instance and its control state last between openings, and the startup checkbox is
 * re-read each time the form is shown. The changeByProgram flag links UpdateColorTextAndSample and
 * ColorTextBox_TextChanged, so text written by code is not parsed back as user input.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace ColorVeil
{
    public class SettingsForm : Form
    {
        /// <summary>
        /// True only while UpdateColorTextAndSample writes colorTextBox.Text, so
        /// ColorTextBox_TextChanged skips parsing and re-saving the stored color.
        /// </summary>
        private bool changeByProgram = false;

        #region Methods

        public SettingsForm()
        {
            // Set before InitializeComponent, so the Font auto-scaling configured there measures
            // the layout against this font.
            this.Font = SystemFonts.MessageBoxFont;
            InitializeComponent();
        }

        /// <summary>
        /// True clears the red message label; false shows the failure text from resources.
        /// </summary>
        internal void ShowHotKeyRegisterResult(bool result)
        {
            failedHotKeyLabel.Text = result ? string.Empty : Properties.Resources.HotKeyFailedMessage;
        }

        /// <summary>
        /// The button offers the opposite of the current state: when isOn is true it shows the
        /// turn-off text.
        /// </summary>
        internal void UpdateTurnOnOffButton(bool isOn)
        {
            turnVeilOnOffButton.Text = isOn ? Properties.Resources.TurnOffVeilButton : Properties.Resources.TurnOnVeilButton;
        }

        #endregion

        #region Events

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            UpdateColorTextAndSample();
            colorTextBox.AutoCompleteCustomSource.AddRange(Enum.GetNames(typeof(KnownColor)));
            // The stored opacity is a fraction, scaled to the trackbar's 1 to 99 range: 0.7
            // becomes 70.
            opacityTrackBar.Value = (int)Math.Round(Properties.Settings.Default.VeilOpacity * 100);
            UpdateOpacityText();
            hotKeyTextBox.HotKey = Properties.Settings.Default.VeilTurnOnOffHotKey;
            // Disabled after the stored key is loaded, so any TextChanged raised by that load does
            // not leave Apply looking pending.
            hotKeyApplyButton.Enabled = false;
            showNotificationIconCheckBox.Checked = Properties.Settings.Default.ShowNotificationIcon;
            turnVeilOnStartupCheckBox.Checked = Properties.Settings.Default.VeilTurnOnStartup;
            // aboutLabel.Text holds a {0} placeholder that is filled with the product version;
            // Load runs once per form, so it is formatted only once.
            aboutLabel.Text = string.Format(CultureInfo.CurrentCulture, aboutLabel.Text, Application.ProductVersion);
            // Matching height to width keeps the sample and the icon square after font scaling.
            colorSamplePictureBox.Height = colorSamplePictureBox.Width;
            appIconPictureBox.Height = appIconPictureBox.Width;
        }

        private void SettingsForm_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show, not just the first load, so the checkbox follows the current
            // autorun state; a read error shows as unchecked.
            if (this.Visible)
            {
                try
                {
                    startOnStartupCheckBox.Checked = AutoRun.IsEnabled;
                }
                catch
                {
                    startOnStartupCheckBox.Checked = false;
                }
            }
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes become a hide; other close reasons let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                e.Cancel = true;
            }
        }

        private void UpdateColorTextAndSample()
        {
            changeByProgram = true;
            colorTextBox.Text = ColorTranslator.ToHtml(Properties.Settings.Default.VeilColor);
            changeByProgram = false;
            // The stored color is valid, so any red from an earlier bad entry is cleared.
            colorTextBox.ForeColor = Color.Black;
            colorSamplePictureBox.BackColor = Properties.Settings.Default.VeilColor;
        }

        private void ColorTextBox_TextChanged(object sender, EventArgs e)
        {
            if (changeByProgram)
                return;
            try
            {
                Color color = ColorTranslator.FromHtml(colorTextBox.Text);
                // A parse failure throws, and empty, Transparent or partly transparent results are
                // rejected the same way, so only opaque colors are saved. "#FF0000" saves red,
                // while a misspelled name turns the text red and leaves the setting unchanged.
                if (color.IsEmpty || color == Color.Transparent || color.A != 255)
                    throw new Exception();
                Properties.Settings.Default.VeilColor = color;
                colorSamplePictureBox.BackColor = Properties.Settings.Default.VeilColor;
                colorTextBox.ForeColor = Color.Black;
            }
            catch
            {
                colorTextBox.ForeColor = Color.Red;
            }
        }

        private void PickColorButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the stored color; on cancel nothing changes.
            colorDialog.Color = Properties.Settings.Default.VeilColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.VeilColor = colorDialog.Color;
                // Refreshing through UpdateColorTextAndSample shows the HTML form of the color
                // without it being parsed back.
                UpdateColorTextAndSample();
            }
        }

        private void RandomColorButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.VeilColor = Utils.GetRandomColor();
            UpdateColorTextAndSample();
        }

        private void UpdateOpacityText()
        {
            // OpacityLabelText is a format string that receives the integer percent.
            opacityLabel.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.OpacityLabelText, opacityTrackBar.Value);
        }

        private void OpacityTrackBar_Scroll(object sender, EventArgs e)
        {
            // Converted back to a fraction: 45 becomes 0.45. Only Scroll is handled, so Value
            // assigned by code, as in Load, does not write the setting.
            Properties.Settings.Default.VeilOpacity = (double)opacityTrackBar.Value / 100;
            UpdateOpacityText();
        }

        private void HotKeyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any edit marks the key as pending; nothing is registered until Apply is clicked.
            hotKeyApplyButton.Enabled = true;
        }

        private void HotKeyApplyButton_Click(object sender, EventArgs e)
        {
            MainForm.TheMainForm.RegisterHotKey(hotKeyTextBox.HotKey);
            // Disabled again after the attempt, whatever its outcome.
            hotKeyApplyButton.Enabled = false;
        }

        private void ShowNotificationIconCheckBox_Click(object sender, EventArgs e)
        {
            // Click is handled instead of CheckedChanged, so the Checked assignment in Load does
            // not trigger a toggle.
            Properties.Settings.Default.ShowNotificationIcon = showNotificationIconCheckBox.Checked;
            MainForm.TheMainForm.ToggleNotificationIcon(showNotificationIconCheckBox.Checked);
        }

        private void TurnVeilOnStartupCheckBox_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.VeilTurnOnStartup = turnVeilOnStartupCheckBox.Checked;
        }

        private void StartOnStartupCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked already holds the new state when Click fires.
                if (startOnStartupCheckBox.Checked)
                {
                    AutoRun.Enable();
                }
                else
                {
                    AutoRun.Disable();
                }
            }
            catch (Exception ex)
            {
                // Reverts the checkbox so it does not show a state the autorun change failed to
                // reach.
                startOnStartupCheckBox.Checked = !startOnStartupCheckBox.Checked;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AppPageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link target is the label's own text.
            Utils.OpenUrl(appPageLinkLabel.Text);
        }

        private void ViewHelpButton_Click(object sender, EventArgs e)
        {
            Utils.OpenUrl(Properties.Resources.AppHelpUrl);
        }

        private void CheckForUpdatesButton_Click(object sender, EventArgs e)
        {
            // Invariant culture keeps the version formatting in the URL independent of the user's
            // locale.
            Utils.OpenUrl(string.Format(CultureInfo.InvariantCulture, Properties.Resources.CheckForUpdatesUrl, Application.ProductVersion));
        }

        private void TurnVeilOnOffButton_Click(object sender, EventArgs e)
        {
            MainForm.TheMainForm.ToggleVeil();
        }

        private void QuitButton_Click(object sender, EventArgs e)
        {
            // Closes the main form, not this one; this form's FormClosing hook only intercepts
            // user closes of itself.
            MainForm.TheMainForm.Close();
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button quitButton;
        private Button pickColorButton;
        private Button randomColorButton;
        private Label opacityLabel;
        private TrackBar opacityTrackBar;
        private ColorDialog colorDialog;
        private TabControl tabControl1;
        private TabPage appearanceTabPage;
        private TabPage aboutTabPage;
        private Label label2;
        private TextBox colorTextBox;
        private Label aboutLabel;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button turnVeilOnOffButton;
        private FlowLayoutPanel flowLayoutPanel2;
        private TabPage generalTabPage;
        private FlowLayoutPanel generalTabFlowLayoutPanel;
        private Label hotKeyLabel;
        private Button hotKeyApplyButton;
        private HotKeyTextBox hotKeyTextBox;
        private Label failedHotKeyLabel;
        private Label label1;
        private CheckBox startOnStartupCheckBox;
        private CheckBox turnVeilOnStartupCheckBox;
        private FlowLayoutPanel flowLayoutPanel3;
        private LinkLabel appPageLinkLabel;
        private PictureBox appIconPictureBox;
        private FlowLayoutPanel flowLayoutPanel4;
        private Button viewHelpButton;
        private PictureBox colorSamplePictureBox;
        private CheckBox showNotificationIconCheckBox;
        private FlowLayoutPanel flowLayoutPanel5;
        private Button checkForUpdatesButton;
        /// <summary>
        /// Bound in InitializeComponent to the ShowWelcomeScreen setting with OnPropertyChanged, so
        /// toggling it writes the setting without a click handler.
        /// </summary>
        private CheckBox showWelcomeScreenCheckBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  Do not modify it
        // using the code editor.
        private void InitializeComponent()
        {
            this.quitButton = new System.Windows.Forms.Button();
            this.pickColorButton = new System.Windows.Forms.Button();
            this.randomColorButton = new System.Windows.Forms.Button();
            this.opacityLabel = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.appearanceTabPage = new System.Windows.Forms.TabPage();
            this.colorSamplePictureBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.colorTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.opacityTrackBar = new System.Windows.Forms.TrackBar();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.generalTabFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.hotKeyLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.hotKeyApplyButton = new System.Windows.Forms.Button();
            this.failedHotKeyLabel = new System.Windows.Forms.Label();
            this.showNotificationIconCheckBox = new System.Windows.Forms.CheckBox();
            this.turnVeilOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.startOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.appIconPictureBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.aboutLabel = new System.Windows.Forms.Label();
            this.appPageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.viewHelpButton = new System.Windows.Forms.Button();
            this.checkForUpdatesButton = new System.Windows.Forms.Button();
            this.showWelcomeScreenCheckBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.turnVeilOnOffButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.hotKeyTextBox = new ColorVeil.HotKeyTextBox();
            this.tabControl1.SuspendLayout();
            this.appearanceTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSamplePictureBox)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opacityTrackBar)).BeginInit();
            this.generalTabPage.SuspendLayout();
            this.generalTabFlowLayoutPanel.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appIconPictureBox)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // quitButton
            // 
            this.quitButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.quitButton.BackColor = System.Drawing.Color.Transparent;
            this.quitButton.Location = new System.Drawing.Point(17, 44);
            this.quitButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.quitButton.Name = "quitButton";
            this.quitButton.Size = new System.Drawing.Size(96, 29);
            this.quitButton.TabIndex = 2;
            this.quitButton.Text = "&Quit ColorVeil";
            this.quitButton.UseVisualStyleBackColor = false;
            this.quitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // pickColorButton
            // 
            this.pickColorButton.Location = new System.Drawing.Point(0, 0);
            this.pickColorButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pickColorButton.Name = "pickColorButton";
            this.pickColorButton.Size = new System.Drawing.Size(80, 29);
            this.pickColorButton.TabIndex = 0;
            this.pickColorButton.Text = "&Pick...";
            this.pickColorButton.UseVisualStyleBackColor = true;
            this.pickColorButton.Click += new System.EventHandler(this.PickColorButton_Click);
            // 
            // randomColorButton
            // 
            this.randomColorButton.Location = new System.Drawing.Point(90, 0);
            this.randomColorButton.Margin = new System.Windows.Forms.Padding(0);
            this.randomColorButton.Name = "randomColorButton";
            this.randomColorButton.Size = new System.Drawing.Size(80, 29);
            this.randomColorButton.TabIndex = 1;
            this.randomColorButton.Text = "&Random";
            this.randomColorButton.UseVisualStyleBackColor = true;
            this.randomColorButton.Click += new System.EventHandler(this.RandomColorButton_Click);
            // 
            // opacityLabel
            // 
            this.opacityLabel.AutoSize = true;
            this.opacityLabel.Location = new System.Drawing.Point(0, 112);
            this.opacityLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.opacityLabel.Name = "opacityLabel";
            this.opacityLabel.Size = new System.Drawing.Size(69, 13);
            this.opacityLabel.TabIndex = 3;
            this.opacityLabel.Text = "&Opacity: 70%";
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.appearanceTabPage);
            this.tabControl1.Controls.Add(this.generalTabPage);
            this.tabControl1.Controls.Add(this.aboutTabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(15, 15);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(389, 254);
            this.tabControl1.TabIndex = 0;
            // 
            // appearanceTabPage
            // 
            this.appearanceTabPage.Controls.Add(this.colorSamplePictureBox);
            this.appearanceTabPage.Controls.Add(this.flowLayoutPanel2);
            this.appearanceTabPage.Location = new System.Drawing.Point(4, 22);
            this.appearanceTabPage.Name = "appearanceTabPage";
            this.appearanceTabPage.Padding = new System.Windows.Forms.Padding(15, 30, 15, 15);
            this.appearanceTabPage.Size = new System.Drawing.Size(381, 228);
            this.appearanceTabPage.TabIndex = 1;
            this.appearanceTabPage.Text = "Appearance";
            this.appearanceTabPage.UseVisualStyleBackColor = true;
            // 
            // colorSamplePictureBox
            // 
            this.colorSamplePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.colorSamplePictureBox.BackColor = System.Drawing.Color.Black;
            this.colorSamplePictureBox.Location = new System.Drawing.Point(266, 30);
            this.colorSamplePictureBox.MaximumSize = new System.Drawing.Size(100, 100);
            this.colorSamplePictureBox.Name = "colorSamplePictureBox";
            this.colorSamplePictureBox.Size = new System.Drawing.Size(100, 100);
            this.colorSamplePictureBox.TabIndex = 2;
            this.colorSamplePictureBox.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label2);
            this.flowLayoutPanel2.Controls.Add(this.colorTextBox);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel2.Controls.Add(this.opacityLabel);
            this.flowLayoutPanel2.Controls.Add(this.opacityTrackBar);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(15, 30);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(351, 183);
            this.flowLayoutPanel2.TabIndex = 0;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(207, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Pick a &color, or type a color code or name:";
            // 
            // colorTextBox
            // 
            this.colorTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.colorTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.colorTextBox.Location = new System.Drawing.Point(0, 23);
            this.colorTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.colorTextBox.Name = "colorTextBox";
            this.colorTextBox.Size = new System.Drawing.Size(225, 20);
            this.colorTextBox.TabIndex = 1;
            this.colorTextBox.TextChanged += new System.EventHandler(this.ColorTextBox_TextChanged);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.pickColorButton);
            this.flowLayoutPanel4.Controls.Add(this.randomColorButton);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 53);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 30);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(170, 29);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // opacityTrackBar
            // 
            this.opacityTrackBar.BackColor = System.Drawing.SystemColors.Window;
            this.flowLayoutPanel2.SetFlowBreak(this.opacityTrackBar, true);
            this.opacityTrackBar.Location = new System.Drawing.Point(0, 135);
            this.opacityTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.opacityTrackBar.Maximum = 99;
            this.opacityTrackBar.Minimum = 1;
            this.opacityTrackBar.Name = "opacityTrackBar";
            this.opacityTrackBar.Size = new System.Drawing.Size(225, 45);
            this.opacityTrackBar.TabIndex = 4;
            this.opacityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.opacityTrackBar.Value = 70;
            this.opacityTrackBar.Scroll += new System.EventHandler(this.OpacityTrackBar_Scroll);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.generalTabFlowLayoutPanel);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(15, 30, 15, 15);
            this.generalTabPage.Size = new System.Drawing.Size(381, 228);
            this.generalTabPage.TabIndex = 3;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // generalTabFlowLayoutPanel
            // 
            this.generalTabFlowLayoutPanel.Controls.Add(this.hotKeyLabel);
            this.generalTabFlowLayoutPanel.Controls.Add(this.hotKeyTextBox);
            this.generalTabFlowLayoutPanel.Controls.Add(this.flowLayoutPanel5);
            this.generalTabFlowLayoutPanel.Controls.Add(this.showNotificationIconCheckBox);
            this.generalTabFlowLayoutPanel.Controls.Add(this.turnVeilOnStartupCheckBox);
            this.generalTabFlowLayoutPanel.Controls.Add(this.showWelcomeScreenCheckBox);
            this.generalTabFlowLayoutPanel.Controls.Add(this.startOnStartupCheckBox);
            this.generalTabFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalTabFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.generalTabFlowLayoutPanel.Location = new System.Drawing.Point(15, 30);
            this.generalTabFlowLayoutPanel.Name = "generalTabFlowLayoutPanel";
            this.generalTabFlowLayoutPanel.Size = new System.Drawing.Size(351, 183);
            this.generalTabFlowLayoutPanel.TabIndex = 1;
            this.generalTabFlowLayoutPanel.WrapContents = false;
            // 
            // hotKeyLabel
            // 
            this.hotKeyLabel.AutoSize = true;
            this.hotKeyLabel.Location = new System.Drawing.Point(0, 0);
            this.hotKeyLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.hotKeyLabel.Name = "hotKeyLabel";
            this.hotKeyLabel.Size = new System.Drawing.Size(191, 13);
            this.hotKeyLabel.TabIndex = 0;
            this.hotKeyLabel.Text = "Shortcut &key to turn the veil on and off:";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.Controls.Add(this.hotKeyApplyButton);
            this.flowLayoutPanel5.Controls.Add(this.failedHotKeyLabel);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 53);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(90, 29);
            this.flowLayoutPanel5.TabIndex = 2;
            // 
            // hotKeyApplyButton
            // 
            this.hotKeyApplyButton.Enabled = false;
            this.hotKeyApplyButton.Location = new System.Drawing.Point(0, 0);
            this.hotKeyApplyButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.hotKeyApplyButton.Name = "hotKeyApplyButton";
            this.hotKeyApplyButton.Size = new System.Drawing.Size(80, 29);
            this.hotKeyApplyButton.TabIndex = 0;
            this.hotKeyApplyButton.Text = "&Apply";
            this.hotKeyApplyButton.UseVisualStyleBackColor = true;
            this.hotKeyApplyButton.Click += new System.EventHandler(this.HotKeyApplyButton_Click);
            // 
            // failedHotKeyLabel
            // 
            this.failedHotKeyLabel.AutoSize = true;
            this.failedHotKeyLabel.ForeColor = System.Drawing.Color.Red;
            this.failedHotKeyLabel.Location = new System.Drawing.Point(90, 5);
            this.failedHotKeyLabel.Margin = new System.Windows.Forms.Padding(0, 5, 0, 10);
            this.failedHotKeyLabel.Name = "failedHotKeyLabel";
            this.failedHotKeyLabel.Size = new System.Drawing.Size(0, 13);
            this.failedHotKeyLabel.TabIndex = 1;
            // 
            // showNotificationIconCheckBox
            // 
            this.showNotificationIconCheckBox.AutoSize = true;
            this.showNotificationIconCheckBox.Checked = true;
            this.showNotificationIconCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showNotificationIconCheckBox.Location = new System.Drawing.Point(0, 102);
            this.showNotificationIconCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.showNotificationIconCheckBox.Name = "showNotificationIconCheckBox";
            this.showNotificationIconCheckBox.Size = new System.Drawing.Size(245, 17);
            this.showNotificationIconCheckBox.TabIndex = 3;
            this.showNotificationIconCheckBox.Text = "Show the ColorVeil &icon in the notification area";
            this.showNotificationIconCheckBox.UseVisualStyleBackColor = true;
            this.showNotificationIconCheckBox.Click += new System.EventHandler(this.ShowNotificationIconCheckBox_Click);
            // 
            // turnVeilOnStartupCheckBox
            // 
            this.turnVeilOnStartupCheckBox.AutoSize = true;
            this.turnVeilOnStartupCheckBox.Checked = true;
            this.turnVeilOnStartupCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.turnVeilOnStartupCheckBox.Location = new System.Drawing.Point(0, 124);
            this.turnVeilOnStartupCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.turnVeilOnStartupCheckBox.Name = "turnVeilOnStartupCheckBox";
            this.turnVeilOnStartupCheckBox.Size = new System.Drawing.Size(201, 17);
            this.turnVeilOnStartupCheckBox.TabIndex = 4;
            this.turnVeilOnStartupCheckBox.Text = "Turn o&n the veil when ColorVeil starts";
            this.turnVeilOnStartupCheckBox.UseVisualStyleBackColor = true;
            this.turnVeilOnStartupCheckBox.Click += new System.EventHandler(this.TurnVeilOnStartupCheckBox_Click);
            // 
            // startOnStartupCheckBox
            // 
            this.startOnStartupCheckBox.AutoSize = true;
            this.startOnStartupCheckBox.Location = new System.Drawing.Point(0, 168);
            this.startOnStartupCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.startOnStartupCheckBox.Name = "startOnStartupCheckBox";
            this.startOnStartupCheckBox.Size = new System.Drawing.Size(177, 17);
            this.startOnStartupCheckBox.TabIndex = 6;
            this.startOnStartupCheckBox.Text = "&Start ColorVeil on system startup";
            this.startOnStartupCheckBox.UseVisualStyleBackColor = true;
            this.startOnStartupCheckBox.Click += new System.EventHandler(this.StartOnStartupCheckBox_Click);
            // 
            // aboutTabPage
            // 
            this.aboutTabPage.Controls.Add(this.appIconPictureBox);
            this.aboutTabPage.Controls.Add(this.flowLayoutPanel3);
            this.aboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.aboutTabPage.Name = "aboutTabPage";
            this.aboutTabPage.Padding = new System.Windows.Forms.Padding(15, 30, 15, 15);
            this.aboutTabPage.Size = new System.Drawing.Size(381, 228);
            this.aboutTabPage.TabIndex = 2;
            this.aboutTabPage.Text = "About";
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // appIconPictureBox
            // 
            this.appIconPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.appIconPictureBox.Image = global::ColorVeil.Properties.Resources.colorveil_icon_v5b;
            this.appIconPictureBox.Location = new System.Drawing.Point(266, 30);
            this.appIconPictureBox.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.appIconPictureBox.MaximumSize = new System.Drawing.Size(100, 100);
            this.appIconPictureBox.Name = "appIconPictureBox";
            this.appIconPictureBox.Size = new System.Drawing.Size(100, 100);
            this.appIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.appIconPictureBox.TabIndex = 4;
            this.appIconPictureBox.TabStop = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.aboutLabel);
            this.flowLayoutPanel3.Controls.Add(this.appPageLinkLabel);
            this.flowLayoutPanel3.Controls.Add(this.viewHelpButton);
            this.flowLayoutPanel3.Controls.Add(this.checkForUpdatesButton);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(15, 30);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(351, 183);
            this.flowLayoutPanel3.TabIndex = 1;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // aboutLabel
            // 
            this.aboutLabel.AutoSize = true;
            this.aboutLabel.Location = new System.Drawing.Point(0, 0);
            this.aboutLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.aboutLabel.Name = "aboutLabel";
            this.aboutLabel.Size = new System.Drawing.Size(161, 39);
            this.aboutLabel.TabIndex = 0;
            this.aboutLabel.Text = "ColorVeil\r\nVersion {0}\r\nCopyright © 2013-2016 Selratra\r\n";
            // 
            // appPageLinkLabel
            // 
            this.appPageLinkLabel.AutoSize = true;
            this.appPageLinkLabel.Location = new System.Drawing.Point(0, 42);
            this.appPageLinkLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 30);
            this.appPageLinkLabel.Name = "appPageLinkLabel";
            this.appPageLinkLabel.Size = new System.Drawing.Size(177, 13);
            this.appPageLinkLabel.TabIndex = 1;
            this.appPageLinkLabel.TabStop = true;
            this.appPageLinkLabel.Text = "http://www.selratra.example/colorveil/";
            this.appPageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AppPageLinkLabel_LinkClicked);
            // 
            // viewHelpButton
            // 
            this.viewHelpButton.Location = new System.Drawing.Point(0, 85);
            this.viewHelpButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.viewHelpButton.Name = "viewHelpButton";
            this.viewHelpButton.Size = new System.Drawing.Size(112, 29);
            this.viewHelpButton.TabIndex = 4;
            this.viewHelpButton.Text = "View &Help";
            this.viewHelpButton.UseVisualStyleBackColor = true;
            this.viewHelpButton.Click += new System.EventHandler(this.ViewHelpButton_Click);
            // 
            // checkForUpdatesButton
            // 
            this.checkForUpdatesButton.Location = new System.Drawing.Point(0, 129);
            this.checkForUpdatesButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.checkForUpdatesButton.Name = "checkForUpdatesButton";
            this.checkForUpdatesButton.Size = new System.Drawing.Size(112, 29);
            this.checkForUpdatesButton.TabIndex = 5;
            this.checkForUpdatesButton.Text = "Check for &Updates";
            this.checkForUpdatesButton.UseVisualStyleBackColor = true;
            this.checkForUpdatesButton.Click += new System.EventHandler(this.CheckForUpdatesButton_Click);
            // 
            // showWelcomeScreenCheckBox
            // 
            this.showWelcomeScreenCheckBox.AutoSize = true;
            this.showWelcomeScreenCheckBox.Checked = global::ColorVeil.Properties.Settings.Default.ShowWelcomeScreen;
            this.showWelcomeScreenCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showWelcomeScreenCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ColorVeil.Properties.Settings.Default, "ShowWelcomeScreen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.showWelcomeScreenCheckBox.Location = new System.Drawing.Point(0, 146);
            this.showWelcomeScreenCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.showWelcomeScreenCheckBox.Name = "showWelcomeScreenCheckBox";
            this.showWelcomeScreenCheckBox.Size = new System.Drawing.Size(257, 17);
            this.showWelcomeScreenCheckBox.TabIndex = 5;
            this.showWelcomeScreenCheckBox.Text = "Show the &Welcome Screen when ColorVeil starts";
            this.showWelcomeScreenCheckBox.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.turnVeilOnOffButton);
            this.flowLayoutPanel1.Controls.Add(this.quitButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(404, 15);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(115, 254);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // turnVeilOnOffButton
            // 
            this.turnVeilOnOffButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.turnVeilOnOffButton.BackColor = System.Drawing.Color.Transparent;
            this.turnVeilOnOffButton.Location = new System.Drawing.Point(17, 0);
            this.turnVeilOnOffButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 15);
            this.turnVeilOnOffButton.Name = "turnVeilOnOffButton";
            this.turnVeilOnOffButton.Size = new System.Drawing.Size(96, 29);
            this.turnVeilOnOffButton.TabIndex = 0;
            this.turnVeilOnOffButton.Text = "&Turn off veil";
            this.turnVeilOnOffButton.UseVisualStyleBackColor = false;
            this.turnVeilOnOffButton.Click += new System.EventHandler(this.TurnVeilOnOffButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 53);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Failed to set hotkey.";
            // 
            // hotKeyTextBox
            // 
            this.hotKeyTextBox.HotKey = System.Windows.Forms.Keys.None;
            this.hotKeyTextBox.Location = new System.Drawing.Point(0, 23);
            this.hotKeyTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.hotKeyTextBox.Name = "hotKeyTextBox";
            this.hotKeyTextBox.Size = new System.Drawing.Size(225, 20);
            this.hotKeyTextBox.TabIndex = 1;
            this.hotKeyTextBox.Text = "None";
            this.hotKeyTextBox.TextChanged += new System.EventHandler(this.HotKeyTextBox_TextChanged);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(534, 284);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ColorVeil Settings";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.VisibleChanged += new System.EventHandler(this.SettingsForm_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.appearanceTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorSamplePictureBox)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opacityTrackBar)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            this.generalTabFlowLayoutPanel.ResumeLayout(false);
            this.generalTabFlowLayoutPanel.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.aboutTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.appIconPictureBox)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
