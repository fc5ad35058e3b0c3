// Stand-in for the third-party global keyboard hook (Gma.UserActivityMonitor.HookManager): KeyDown
// and KeyUp are raised from the program's own key messages, seen through a message filter.
using System.Windows.Forms;

namespace Gma.UserActivityMonitor
{
    public static class HookManager
    {
        private static KeyEventHandler keyDown, keyUp;
        private static Filter filter;

        public static event KeyEventHandler KeyDown { add { Install(); keyDown += value; } remove { keyDown -= value; } }
        public static event KeyEventHandler KeyUp { add { Install(); keyUp += value; } remove { keyUp -= value; } }

        private static void Install()
        {
            if (filter != null) return;
            filter = new Filter();
            Application.AddMessageFilter(filter);
        }

        // Like a hook, the key alone (no modifier bits: Mono's KeyValue would carry them) and left and
        // right Shift, Ctrl and Alt apart; a key message tells the side by its scan code, which under
        // Mono is the X key code (62, 105, 108: the right-hand keys).
        private static Keys Side(Keys key, long scan)
        {
            bool right = scan == 62 || scan == 105 || scan == 108;
            switch (key)
            {
                case Keys.ShiftKey: return right ? Keys.RShiftKey : Keys.LShiftKey;
                case Keys.ControlKey: return right ? Keys.RControlKey : Keys.LControlKey;
                case Keys.Menu: return right ? Keys.RMenu : Keys.LMenu;
            }
            return key;
        }

        private class Filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                KeyEventHandler handler;
                if (m.Msg == 0x100 || m.Msg == 0x104) handler = keyDown;
                else if (m.Msg == 0x101 || m.Msg == 0x105) handler = keyUp;
                else return false;
                if (handler != null)
                    handler(null, new KeyEventArgs(Side((Keys)(int)m.WParam.ToInt64(), (m.LParam.ToInt64() >> 16) & 0xFF)));
                return false;
            }
        }
    }
}
