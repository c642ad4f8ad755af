using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ColorVeil.Tests
{
    public class VeilTests : ProgramTest
    {
        [Fact]
        public void AFirstStartShowsTheVeilTheIconAndTheSettingsWindowWithTheDefaults()
        {
            Start();
            Assert.True(Veil.Visible);
            Assert.Equal(Color.Black, Veil.BackColor);
            Assert.Equal(0.7, Veil.Opacity, 2);
            Assert.True(Icon().Visible);
            Assert.True(SettingsWindow.Visible);
            Assert.Equal("Black", Find<TextBox>("colorTextBox").Text);
            Assert.Equal("&Opacity: 70%", Find<Label>("opacityLabel").Text);
            Assert.Equal("None", Find<HotKeyTextBox>("hotKeyTextBox").Text);
            Assert.True(Find<CheckBox>("showNotificationIconCheckBox").Checked);
            Assert.True(Find<CheckBox>("turnVeilOnStartupCheckBox").Checked);
            Assert.True(Find<CheckBox>("showWelcomeScreenCheckBox").Checked);
            Assert.Equal("&Turn off veil", Find<Button>("turnVeilOnOffButton").Text);
        }

        [Fact]
        public void StartupCheckBoxesAreSavedAndUsedAtTheNextStart()
        {
            Start();
            Find<TabControl>("tabControl1").SelectedIndex = 1;
            Click(Find<CheckBox>("turnVeilOnStartupCheckBox"));
            Click(Find<CheckBox>("showWelcomeScreenCheckBox"));
            Assert.False(Saved.VeilTurnOnStartup);
            Assert.False(Saved.ShowWelcomeScreen);
            Restart();
            Assert.False(VeilWasShown);
            Assert.False(SettingsWindow.Visible);
            Assert.True(Icon().Visible);
            Assert.Equal("&Turn on veil", Find<Button>("turnVeilOnOffButton").Text);
        }

        [Fact]
        public void ATypedColourIsSavedAndShownAtOnceAndAWrongOneTurnsTheTextRed()
        {
            Start();
            TextBox colorTextBox = Find<TextBox>("colorTextBox");
            colorTextBox.Text = "#FF8800";
            Assert.Equal(Color.FromArgb(255, 136, 0).ToArgb(), Veil.BackColor.ToArgb());
            colorTextBox.Text = "Teal";
            Assert.Equal(Color.Teal, Saved.VeilColor);
            Assert.Equal(Color.Teal, Veil.BackColor);
            Assert.Equal(Color.Teal, Find<PictureBox>("colorSamplePictureBox").BackColor);
            Assert.Equal(Color.Black, colorTextBox.ForeColor);
            foreach (string wrong in new[] { "#FF88", "", "Transparent" })
            {
                colorTextBox.Text = wrong;
                Assert.Equal(Color.Red, colorTextBox.ForeColor);
                Assert.Equal(Color.Teal, Saved.VeilColor);
            }
        }

        [Fact]
        public void PickSavesTheDialogsColourOnOkAndLeavesItOnCancel()
        {
            Start();
            Pick("Cancel");
            Assert.Equal(Color.Black, Saved.VeilColor);
            Pick("OK");
            Assert.NotEqual(Color.Black.ToArgb(), Saved.VeilColor.ToArgb());
            Assert.Equal(Saved.VeilColor, Veil.BackColor);
            Assert.Equal(ColorTranslator.ToHtml(Saved.VeilColor), Find<TextBox>("colorTextBox").Text);
        }

        [Fact]
        public void RandomSavesAnOpaqueColourAndShowsItsCode()
        {
            Start();
            Click(Find<Button>("randomColorButton"));
            Assert.Equal(255, Saved.VeilColor.A);
            Assert.Equal(Saved.VeilColor, Veil.BackColor);
            Assert.Equal(ColorTranslator.ToHtml(Saved.VeilColor), Find<TextBox>("colorTextBox").Text);
        }

        [Fact]
        public void OpacityFollowsTheTrackBarAndItAndTheColourComeBackTheSameAfterQuitAndRestart()
        {
            Start();
            Find<TextBox>("colorTextBox").Text = "Teal";
            TrackBar opacityTrackBar = Find<TrackBar>("opacityTrackBar");
            opacityTrackBar.Value = 29;
            Call(opacityTrackBar, "OnScroll", EventArgs.Empty);
            Assert.Equal("&Opacity: 29%", Find<Label>("opacityLabel").Text);
            Assert.Equal(0.29, Veil.Opacity, 2);
            Restart();
            Assert.Equal(Color.Teal, Veil.BackColor);
            Assert.Equal(0.29, Veil.Opacity, 2);
            Assert.Equal(29, Find<TrackBar>("opacityTrackBar").Value);
            Assert.Equal("&Opacity: 29%", Find<Label>("opacityLabel").Text);
        }

        [Fact]
        public void TurnOffAndOnHidesAndShowsTheVeilAndTheButtonFollows()
        {
            Start();
            Button turnVeilOnOffButton = Find<Button>("turnVeilOnOffButton");
            Click(turnVeilOnOffButton);
            Assert.False(Veil.Visible);
            Assert.Equal("&Turn on veil", turnVeilOnOffButton.Text);
            Click(turnVeilOnOffButton);
            Assert.True(Veil.Visible);
            Assert.Equal("&Turn off veil", turnVeilOnOffButton.Text);
        }

        [Fact]
        public void TheWindowsXOnlyHidesItAndTheIconOpensItAgainUntilTheIconIsTurnedOff()
        {
            Start();
            SettingsWindow.Close();
            Assert.False(SettingsWindow.Visible);
            Assert.False(SettingsWindow.IsDisposed);
            Click(Icon());
            Assert.True(SettingsWindow.Visible);
            CheckBox showNotificationIconCheckBox = Find<CheckBox>("showNotificationIconCheckBox");
            Click(showNotificationIconCheckBox);
            Assert.False(Icon().Visible);
            Assert.False(Saved.ShowNotificationIcon);
            Click(showNotificationIconCheckBox);
            Assert.True(Icon().Visible);
            Assert.True(Saved.ShowNotificationIcon);
        }

        private NotifyIcon Icon()
        {
            return (NotifyIcon)typeof(MainForm).GetField("notifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Veil);
        }

        /// <summary>Opens the colour dialog with Pick..., clicks a base colour in it with the mouse and then the named button.</summary>
        private void Pick(string buttonText)
        {
            Timer timer = new Timer { Interval = 200 };
            bool swatchClicked = false;
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                if (!swatchClicked)
                {
                    Control topSwatch = All(dialog).Where(control => control.GetType().Name == "SmallColorControl").OrderBy(control => control.Top).First();
                    Point point = topSwatch.PointToScreen(new Point(topSwatch.Width / 2, topSwatch.Height / 2));
                    Process.Start("xdotool", "mousemove " + point.X + " " + point.Y + " click 1").WaitForExit();
                    swatchClicked = true;
                    return;
                }
                timer.Stop();
                Click(All(dialog).OfType<Button>().First(button => button.Text == buttonText));
            };
            timer.Start();
            Click(Find<Button>("pickColorButton"));
            timer.Dispose();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }
    }
}
