// Stand-in for MouseKeyboardLibrary's KeyboardSimulator: sends a key press, key down or key up to the operating
// system through user32's keybd_event, as the code expects a real key stroke to reach the focused window.
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MouseKeyboardLibrary
{
    public static class KeyboardSimulator
    {
        private const uint KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, System.UIntPtr dwExtraInfo);

        public static void KeyDown(Keys key)
        {
            keybd_event((byte)(key & Keys.KeyCode), 0, Extendida(key), System.UIntPtr.Zero);
        }

        public static void KeyUp(Keys key)
        {
            keybd_event((byte)(key & Keys.KeyCode), 0, Extendida(key) | KEYEVENTF_KEYUP, System.UIntPtr.Zero);
        }

        public static void KeyPress(Keys key)
        {
            KeyDown(key);
            KeyUp(key);
        }

        /// <summary>Navigation keys (arrows, Home, End, Page Up/Down, Insert, Delete) are extended keys.</summary>
        private static uint Extendida(Keys key)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
                case Keys.Insert: case Keys.Delete:
                    return KEYEVENTF_EXTENDEDKEY;
                default:
                    return 0;
            }
        }
    }
}
