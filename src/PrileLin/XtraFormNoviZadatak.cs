/*
 * Rejects a blank name, or one whose .zad file already exists, with a message and keeps the dialog
 * open; otherwise it creates the file and closes.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace PrileLin
{
    /// <summary>
    /// Asks for the name of a new task and creates its empty task file in FilePath.
    /// </summary>
    public partial class XtraFormNoviZadatak : XtraForm
    {
        /// <summary>
        /// Joined to the trimmed name with a backslash, e.g. Tasks and Daily give Tasks\Daily.zad.
        /// </summary>
        public string FilePath { get; set; }

        public XtraFormNoviZadatak()
        {
            InitializeComponent();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (textEdit1.Text.Trim().CompareTo("") == 0)
            {
                MessageBox.Show("Morate uneti naziv zadatka!");
                return;
            }
            if (System.IO.File.Exists(FilePath + "\\" + textEdit1.Text.Trim() + ".zad"))
            {
                MessageBox.Show("Zadatak sa ovim nazivom već postoji. Molimo vas unesite drugi naziv!");
                return;
            }
            // Dispose closes the stream that File.Create returns, so the new file isn't left open.
            System.IO.File.Create(FilePath + "\\" + textEdit1.Text.Trim() + ".zad").Dispose();
            Close();
        }
    }
}
