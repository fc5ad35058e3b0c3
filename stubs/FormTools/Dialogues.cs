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
            // An owner that is already disposed (a window that closed on failing) is no owner.
            if ((owner as Control)?.IsDisposed == true) owner = null;
            MessageBoxIcon icon = type == DialogType.Error ? MessageBoxIcon.Error : type == DialogType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            return MessageBox.Show(owner, ex == null ? message : message + "\n\n" + ex.Message, title, MessageBoxButtons.OK, icon);
        }
    }
}
