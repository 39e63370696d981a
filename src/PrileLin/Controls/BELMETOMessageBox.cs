/*
 * Shows a standard message box and returns the button the user chose.
 */
using System.Windows.Forms;

namespace BELMETO
{
    public static class BELMETOMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
