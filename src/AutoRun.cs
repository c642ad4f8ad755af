using System.Windows.Forms;
using Microsoft.Win32;

namespace ColorVeil
{
    internal static class AutoRun
    {
        private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public static bool IsEnabled
        {
            get
            {
                using (RegistryKey runKey = Registry.CurrentUser.OpenSubKey(RunKeyPath))
                {
                    return runKey != null && runKey.GetValue(Application.ProductName) != null;
                }
            }
        }

        public static void Enable()
        {
            using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RunKeyPath))
            {
                runKey.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\"");
            }
        }

        public static void Disable()
        {
            using (RegistryKey runKey = Registry.CurrentUser.OpenSubKey(RunKeyPath, true))
            {
                if (runKey != null)
                    runKey.DeleteValue(Application.ProductName, false);
            }
        }
    }
}
