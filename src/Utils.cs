using System;
using System.Diagnostics;
using System.Drawing;

namespace ColorVeil
{
    internal static class Utils
    {
        private static readonly Random random = new Random();

        public static Color GetRandomColor()
        {
            // FromArgb with three parts is fully opaque, as the settings window requires.
            return Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
        }

        public static void OpenUrl(string url)
        {
            // Mono on Unix cannot start a URL itself, so the desktop's opener is asked instead.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }
    }
}
