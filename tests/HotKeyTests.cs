using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace ColorVeil.Tests
{
    public class HotKeyTests : ProgramTest
    {
        private const Keys CtrlAltV = Keys.Control | Keys.Alt | Keys.V;

        [Fact]
        public void TheBoxTakesACombinationThatApplyRegistersSoItsPressTogglesTheVeilAfterARestartToo()
        {
            Start();
            HotKeyTextBox hotKeyTextBox = Find<HotKeyTextBox>("hotKeyTextBox");
            Call(hotKeyTextBox, "OnKeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
            Assert.Equal("None", hotKeyTextBox.Text);
            Call(hotKeyTextBox, "OnKeyDown", new KeyEventArgs(CtrlAltV));
            Assert.Equal(CtrlAltV, hotKeyTextBox.HotKey);
            Assert.Equal("Ctrl+Alt+V", hotKeyTextBox.Text);
            Button hotKeyApplyButton = Find<Button>("hotKeyApplyButton");
            Assert.True(hotKeyApplyButton.Enabled);
            Click(hotKeyApplyButton);
            Assert.Equal(CtrlAltV, Saved.VeilTurnOnOffHotKey);
            Assert.True(PressTogglesTheVeil("ctrl+alt+v"));
            Restart();
            Assert.True(PressTogglesTheVeil("ctrl+alt+v"));
        }

        [Fact]
        public void ACombinationHeldByAnotherClientIsRefusedAndALaterSuccessClearsTheMessage()
        {
            Start();
            HotKeyTextBox hotKeyTextBox = Find<HotKeyTextBox>("hotKeyTextBox");
            Label failedHotKeyLabel = Find<Label>("failedHotKeyLabel");
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                XGrabKey(display, XKeysymToKeycode(display, (IntPtr)'v'), ControlMask | Mod1Mask, XDefaultRootWindow(display), false, 1, 1);
                XSync(display, false);
                hotKeyTextBox.HotKey = CtrlAltV;
                Click(Find<Button>("hotKeyApplyButton"));
                Assert.Equal("Failed to set hotkey.", failedHotKeyLabel.Text);
                Assert.Equal(Keys.None, Saved.VeilTurnOnOffHotKey);
            }
            finally
            {
                XCloseDisplay(display);
            }
            Click(Find<Button>("hotKeyApplyButton"));
            Assert.Equal(string.Empty, failedHotKeyLabel.Text);
            Assert.Equal(CtrlAltV, Saved.VeilTurnOnOffHotKey);
        }

        private bool PressTogglesTheVeil(string keys)
        {
            bool wasVisible = Veil.Visible;
            Process.Start("xdotool", "key " + keys).WaitForExit();
            return Pump(() => Veil.Visible != wasVisible);
        }

        private const uint ControlMask = 4;
        private const uint Mod1Mask = 8;

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);

        [DllImport("libX11.so.6")]
        private static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window, bool ownerEvents, int pointerMode, int keyboardMode);

        [DllImport("libX11.so.6")]
        private static extern int XSync(IntPtr display, bool discard);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);
    }
}
