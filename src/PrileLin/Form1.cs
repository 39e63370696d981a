/*
 * Lists saved task files (*.zad) from a per-user local application data folder in a DevExpress
 * grid, and shows the focused file's contents in the form's editors. The constructor creates the
 * folder and prepares a single-column keyed table, and Load fills the grid. Each change of focused
 * row reopens that row's file and reads it line by line into the fields. A task name left in
 * GlobalVar.Zadatak picks the row to focus first. The folder button puts the chosen path into the
 * backup path editor.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace PrileLin
{
    public partial class Form1 : XtraForm
    {
        /// <summary>
        /// Task files are read only from the top level of this folder.
        /// </summary>
        private string filepath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Prilelin\Zadaci";
        private string files = "*.zad";
        private string emailAdmin = "system@notify.example";
        private string mailFrom = "notification@notify.example";
        System.Data.DataTable dtMailBackup = new DataTable("MyTable");
        string postojiFolder = "";
        private string filepathBackup;
        string rootFilePath = "";
        string serverDeoI = "https://";
        string serverDeoII = "/owncloud/remote.php/webdav";

        public NotifyIcon trayIcon { get; set; }

        public Form1()
        {
            InitializeComponent();
            Directory.CreateDirectory(filepath);
            dtMailBackup.Columns.Add(new DataColumn("Naziv", typeof(string)));
            // Keying on Naziv lets Rows.Find look rows up by name, and adding a second row with
            // the same name throws.
            dtMailBackup.PrimaryKey = new DataColumn[] { dtMailBackup.Columns["Naziv"] };
        }

             private void Form1_Load(object sender, EventArgs e)
        {
            GetZadaci();
        }

        private void GetZadaci()
        {
            string Zadatak = GlobalVar.Zadatak;
            // The name is cleared right after it is read, so the preselection applies to only one
            // load.
            GlobalVar.Zadatak = "";
            DataSet ds = new DataSet();
            System.Data.DataTable dtFiles = new DataTable("MyTable");
            dtFiles.Columns.Add(new DataColumn("Naziv", typeof(string)));
            dtFiles.Columns.Add(new DataColumn("Fajl", typeof(string)));
            dtFiles.PrimaryKey = new DataColumn[] { dtFiles.Columns["Naziv"] };

            DirectoryInfo di = new DirectoryInfo(filepath);

            foreach (var fi in di.EnumerateFiles(files, SearchOption.TopDirectoryOnly))
            {
                DataRow dr = dtFiles.NewRow();
                // Drops the last four characters, the ".zad" extension: "Backup.zad" becomes
                // "Backup".
                dr["Naziv"] = fi.Name.Substring(0, fi.Name.Length - 4);
                dr["Fajl"] = fi.Name;
                dtFiles.Rows.Add(dr);
            }

            ds.Tables.Add(dtFiles);
            gridControl1.DataSource = dtFiles;
            // A non-empty name focuses that task's row, and an empty name focuses the last row.
            if (Zadatak?.CompareTo("") != 0)
            {
                DataRow dr = dtFiles.Rows.Find(Zadatak);
                int index = dtFiles.Rows.IndexOf(dr);
                gridView1.FocusedRowHandle = index;
            }
            else
            {
                gridView1.FocusedRowHandle = dtFiles.Rows.Count - 1;
            }
            
        }
        

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]) != null)
            {
                // The file is read as a fixed sequence of lines, each going to one editor in this
                // order. Reordering these reads shifts every later field.
                StreamReader reader = new StreamReader(filepath + @"\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd());

                textEdit1.Text = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Naziv"]).ToString().TrimEnd();
                memoEdit1.Text = reader.ReadLine();
                buttonEdit1.Text = reader.ReadLine();
                textEdit2.Text = reader.ReadLine();
                textEdit3.Text = reader.ReadLine();
                textEdit4.Text = reader.ReadLine();

                // The prefix and suffix are only stripped when the text is longer than both
                // together. This assumes the stored address starts and ends with them.
                if (textEdit4.Text.Length > serverDeoI.Length + serverDeoII.Length)
                {
                    textEdit4.Text = textEdit4.Text.Substring(serverDeoI.Length, textEdit4.Text.Length - serverDeoI.Length - serverDeoII.Length);
                }
                textEdit5.Text = reader.ReadLine();

                // This line holds the schedule type. If it is blank, no schedule lines are read
                // and all four schedule groups are hidden.
                comboBoxEdit1.Text = reader.ReadLine();
                if (comboBoxEdit1.Text.TrimEnd().CompareTo("") == 0)
                {
                    layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroup4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroup5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    // The selected type decides how many more lines are read. Case 1 skips one
                    // line before reading its value.
                    switch (comboBoxEdit1.SelectedIndex)
                    {
                        case 0:
                            dateEdit1.EditValue = reader.ReadLine();
                            timeEdit1.EditValue = reader.ReadLine();
                            break;
                        case 1:
                            reader.ReadLine();
                            textEdit6.Text = reader.ReadLine();
                            break;
                        case 2:
                            timeEdit2.EditValue = reader.ReadLine();
                            break;
                        case 3:
                            timeEdit3.EditValue = reader.ReadLine();
                            string days = reader.ReadLine();
                            for (int i = 0; i < checkedListBoxControl1.ItemCount; i++)
                            {
                                // A day is checked when its item value appears anywhere in the
                                // stored days line, so the match is by substring rather than by
                                // exact entry.
                                if (days.IndexOf(checkedListBoxControl1.GetItemValue(i).ToString()) > -1)
                                {
                                    checkedListBoxControl1.SetItemChecked(i, true);
                                }
                                else
                                {
                                    checkedListBoxControl1.SetItemChecked(i, false);
                                }
                            }
                            break;
                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Win32 call in wininet.dll that reports whether an internet connection exists, with flags
        /// returned through Description.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            if ((folderBrowserDialog1.ShowDialog() == DialogResult.OK))
            {
                // The chosen folder is kept in filepathBackup and also shown in the editor.
                filepathBackup = folderBrowserDialog1.SelectedPath;
                buttonEdit1.Text = filepathBackup;
            }
        }

        
    }
}
