using System.Windows.Forms;

namespace ColorVeil
{
    public class HotKeyTextBox : TextBox
    {
        private Keys hotKey = Keys.None;

        public Keys HotKey
        {
            get
            {
                return hotKey;
            }
            set
            {
                hotKey = value;
                this.Text = new KeysConverter().ConvertToString(value);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The pressed combination becomes the hot key instead of being typed; a modifier key
            // alone is not taken.
            e.SuppressKeyPress = true;
            if (e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu)
                HotKey = e.KeyData;
            base.OnKeyDown(e);
        }
    }
}
