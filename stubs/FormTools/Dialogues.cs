// Stand-in for the maker's helper library (FormTools.Dialogues): a message dialog.
using System;
using System.Windows.Forms;
using Tools;

namespace FormTools
{
    public static class Dialogues
    {
        public static DialogResult CallDialog(string message, string title, DialogType type, IWin32Window owner = null, Exception ex = null)
        {
            // An owner already disposed is a window whose message loop has ended (a start that
            // failed in it): no owner then, and the messages that ending left (its quit among
            // them) are handled first, or the dialog would close as soon as it opens.
            if ((owner as Control)?.IsDisposed == true)
            {
                owner = null;
                Application.DoEvents();
            }
            MessageBoxIcon icon = type == DialogType.Error ? MessageBoxIcon.Error : type == DialogType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            return MessageBox.Show(owner, ex == null ? message : message + "\n\n" + ex.Message, title, MessageBoxButtons.OK, icon);
        }
    }
}
