/*
 * Edits, copies and runs backup tasks that are stored as line-based task files in the folder
 * filepath and listed in a grid by name. Saving rewrites the focused task's file one line at a
 * time in a fixed order. proveriVreme and the run handler both read those lines back by position,
 * so that order is a contract. Starting a task creates a .act marker and runs CreateTaskRunOnce on
 * a pool thread; continuations then delete the marker, log the end and show a tray notice. A run
 * rotates the task log, then either uploads the source folder over WebDAV through
 * recursiveDirectory or, for a server value starting with ZIPftp, zips it and sends the archive by
 * FTP. Failures are logged, added to Greska.txt, mailed through EmailSlanje and rethrown.
 */
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PrileLin
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Saves the focused task's settings into its file, then reloads the grid. The file line
        /// indexes are: 0 memoEdit1, 1 the source folder (buttonEdit1), 2 and 3 user and password,
        /// 4 the server, 5 the server folder, 6 the schedule type text, then the schedule-specific
        /// lines from index 7 on. simpleButton4_Click_1 reads indexes 1 to 5 by exactly these
        /// positions.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // With no rows there is no focused row whose Fajl value could name the file, so the
            // method stops before anything is written.
            if (gridView1.DataRowCount <= 0)
            {
                MessageBox.Show("Nema kreiranih zadataka, molimo Vas kreirajte zadatak klikom na taster <Novi>!");
                return;
            }
            // The name is kept so the same task can be refocused once the grid is rebuilt at the
            // end.
            string selectedValue = textEdit1.Text.TrimEnd();
            string taskDays = "";
            string taskTime = "";
            // The time checked for clashes depends on the schedule type. With no type selected it
            // stays empty, and proveriVreme then reports no clash.
            if (comboBoxEdit1.SelectedIndex == 0)
            {
                taskTime = timeEdit1.Text.TrimEnd();
            }
            else if (comboBoxEdit1.SelectedIndex == 1)
            {
                // Type 1 runs a set number of minutes from now. At 14:50 with 15 in textEdit6 the
                // time is 15:05, in the culture's short time format.
                taskTime = DateTime.Now.AddMinutes(Convert.ToInt32(textEdit6.EditValue)).ToShortTimeString();
            }
            else if (comboBoxEdit1.SelectedIndex == 2)
            {
                taskTime = timeEdit2.Text.TrimEnd();
            }
            else if (comboBoxEdit1.SelectedIndex == 3)
            {
                taskTime = timeEdit3.Text.TrimEnd();
            }
            // proveriVreme skips the task's own file, so saving a task with its unchanged time
            // does not clash with itself.
            if (proveriVreme(taskTime, textEdit1.Text.TrimEnd()))
            {
                MessageBox.Show("Postoji zadatak koji se izvršava u ovo vreme. Molimo Vas da promenite vreme izvršavanja ovog zadatka.");
                return;
            }
            // Writing an empty string truncates the file, or creates it. Each following append
            // then adds exactly one line, and the positions start again from the top.
            System.IO.File.WriteAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), string.Empty);
            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), memoEdit1.Text.TrimEnd() + Environment.NewLine);
            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), buttonEdit1.Text.TrimEnd() + Environment.NewLine);
            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), textEdit2.Text.TrimEnd() + Environment.NewLine);
            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), textEdit3.Text.TrimEnd() + Environment.NewLine);
            // A server value starting with ZIPftp is written as typed, so its first six characters
            // are still ZIPftp when CreateTaskRunOnce checks them. Any other value is written
            // between serverDeoI and serverDeoII.
            if (!textEdit4.Text.StartsWith("ZIPftp", StringComparison.Ordinal))
            {
                System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), serverDeoI + textEdit4.Text.TrimEnd() + serverDeoII + Environment.NewLine);
            }
            else
            {
                System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), textEdit4.Text.TrimEnd() + Environment.NewLine);
            }
            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), textEdit5.Text.TrimEnd() + Environment.NewLine);
            // proveriVreme compares this text with the first combo item's text to tell the one-off
            // layout apart from the others.
            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), comboBoxEdit1.Text.TrimEnd() + Environment.NewLine);
            // The schedule lines start at index 7. Type 0 writes a date then a time, type 1 a time
            // then minutes, type 2 a time only, and type 3 a time then days.
            switch (comboBoxEdit1.SelectedIndex)
            {
                case 0:
                    {
                        // An empty date field stores the current date and time instead, so index 7
                        // is never left blank for type 0.
                        if (dateEdit1.Text.CompareTo("") != 0)
                        {
                            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), dateEdit1.EditValue.ToString().TrimEnd() + Environment.NewLine);
                        }
                        else
                        {
                            System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), DateTime.Now.ToString() + Environment.NewLine);
                        }
                        System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), timeEdit1.Text.TrimEnd() + Environment.NewLine);
                        break;
                    }
                case 1:
                    {
                        // The run time is computed from the clock at this moment, and the minute
                        // count follows it so the delay is kept as entered.
                        System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), DateTime.Now.AddMinutes(Convert.ToInt32(textEdit6.EditValue)).ToShortTimeString() + Environment.NewLine);
                        System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), textEdit6.Text.TrimEnd() + Environment.NewLine);
                        break;
                    }
                case 2:
                    {
                        System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), timeEdit2.Text.TrimEnd() + Environment.NewLine);
                        break;
                    }
                case 3:
                    {
                        System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), timeEdit3.Text.TrimEnd() + Environment.NewLine);
                        // Each checked item's value is followed by a comma, so checking A and B
                        // stores "A,B," with a trailing comma. With no item checked, an empty line
                        // is stored.
                        for (int i = 0; i < checkedListBoxControl1.ItemCount; i++)
                        {
                            if (checkedListBoxControl1.GetItemChecked(i))
                            {
                                taskDays = taskDays + checkedListBoxControl1.GetItemValue(i).ToString() + ",";
                            }
                        }
                        System.IO.File.AppendAllText(filepath + "\\" + gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["Fajl"]).ToString().TrimEnd(), taskDays + Environment.NewLine);
                        break;
                    }
            }
            // The grid is rebuilt from the folder contents rather than edited in place, so it
            // matches the files on disk after saving.
            MessageBox.Show("Podešavanja su snimljena");
            DataSet myDataSet = new DataSet();
            DataTable myDataTable = new DataTable("MyTable");
            myDataTable.Columns.Add(new DataColumn("Naziv", typeof(string)));
            myDataTable.Columns.Add(new DataColumn("Fajl", typeof(string)));
            // Naziv is the primary key so that Rows.Find below can look up the row by task name.
            myDataTable.PrimaryKey = new System.Data.DataColumn[] { myDataTable.Columns["Naziv"] };
            DirectoryInfo dinfo = new DirectoryInfo(filepath);
            foreach (var item in
                dinfo.EnumerateFiles(files, System.IO.SearchOption.TopDirectoryOnly))
            {
                DataRow dr = myDataTable.NewRow();
                // The last four characters are cut off as the extension, so Backup.zad gives
                // Backup.
                dr["Naziv"] = item.Name.Substring(0, item.Name.Length - 4);
                dr["Fajl"] = item.Name;
                myDataTable.Rows.Add(dr);
            }
            myDataSet.Tables.Add(myDataTable);
            gridControl1.DataSource = myDataTable;
            // When no row has the saved name, Find gives null and IndexOf gives -1, which is then
            // set as the focused handle.
            DataRow rowFind = myDataTable.Rows.Find(selectedValue);
            int rowIndex = myDataTable.Rows.IndexOf(rowFind);
            gridView1.FocusedRowHandle = rowIndex;
        }

        /// <summary>
        /// Shows the one layout group that holds the inputs for the selected schedule type and
        /// hides the other three. An index outside 0 to 3 changes nothing.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxEdit1.SelectedIndex)
            {
                case 0:
                    {
                        layoutControlGroup2.Visibility = LayoutVisibility.Always;
                        layoutControlGroup3.Visibility = LayoutVisibility.Never;
                        layoutControlGroup4.Visibility = LayoutVisibility.Never;
                        layoutControlGroup5.Visibility = LayoutVisibility.Never;
                        break;
                    }
                case 1:
                    {
                        layoutControlGroup2.Visibility = LayoutVisibility.Never;
                        layoutControlGroup3.Visibility = LayoutVisibility.Always;
                        layoutControlGroup4.Visibility = LayoutVisibility.Never;
                        layoutControlGroup5.Visibility = LayoutVisibility.Never;
                        break;
                    }
                case 2:
                    {
                        layoutControlGroup2.Visibility = LayoutVisibility.Never;
                        layoutControlGroup3.Visibility = LayoutVisibility.Never;
                        layoutControlGroup4.Visibility = LayoutVisibility.Always;
                        layoutControlGroup5.Visibility = LayoutVisibility.Never;
                        break;
                    }
                case 3:
                    {
                        layoutControlGroup2.Visibility = LayoutVisibility.Never;
                        layoutControlGroup3.Visibility = LayoutVisibility.Never;
                        layoutControlGroup4.Visibility = LayoutVisibility.Never;
                        layoutControlGroup5.Visibility = LayoutVisibility.Always;
                        break;
                    }
            }

        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {

        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {

        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // The name is captured before the dialog opens, so the row chosen earlier can be
            // refocused after the grid reloads.
            string selectedValue = textEdit1.Text.TrimEnd();
            GlobalVar.Zadatak = "";
            XtraFormNoviZadatak noviZadatak = new XtraFormNoviZadatak();
            // The dialog gets the task folder. ShowDialog blocks until it closes, so the reload
            // below sees the folder as the dialog left it.
            noviZadatak.FilePath = filepath;
            noviZadatak.ShowDialog();
            DataSet myDataSet = new DataSet();
            DataTable myDataTable = new DataTable("MyTable");
            myDataTable.Columns.Add(new DataColumn("Naziv", typeof(string)));
            myDataTable.Columns.Add(new DataColumn("Fajl", typeof(string)));
            myDataTable.PrimaryKey = new System.Data.DataColumn[] { myDataTable.Columns["Naziv"] };
            // This is the same reload as after saving: one row per matching file, keyed by the
            // name without its four-character extension.
            DirectoryInfo dinfo = new DirectoryInfo(filepath);
            foreach (var item in
                dinfo.EnumerateFiles(files, System.IO.SearchOption.TopDirectoryOnly))
            {
                DataRow dr = myDataTable.NewRow();
                dr["Naziv"] = item.Name.Substring(0, item.Name.Length - 4);
                dr["Fajl"] = item.Name;
                myDataTable.Rows.Add(dr);
            }
            myDataSet.Tables.Add(myDataTable);
            gridControl1.DataSource = myDataTable;
            DataRow rowFind = myDataTable.Rows.Find(selectedValue);
            int rowIndex = myDataTable.Rows.IndexOf(rowFind);
            gridView1.FocusedRowHandle = rowIndex;
        }

        /// <summary>
        /// Starts the task named in textEdit1 once in the background, unless it is already running.
        /// </summary>
        private void simpleButton4_Click_1(object sender, EventArgs e)
        {
            string selectedValue = textEdit1.Text.TrimEnd();
            StreamReader reader = new StreamReader(filepath + "\\" + selectedValue + ".zad");
            // The task file is read by position. Index 0 is skipped, and indexes 1 to 5 are source
            // folder, user, password, server and server folder, as the save handler writes them.
            reader.ReadLine();
            string szFolder = reader.ReadLine();
            string szUsername = reader.ReadLine();
            string szPassword = reader.ReadLine();
            string szServer = reader.ReadLine();
            string serverFolder = reader.ReadLine();
            reader.ReadLine();
            reader.Close();
            // The .act file marks a running task, so a second click does nothing while it exists.
            // A continuation in OnCreateTaskRunOnce deletes it when the run ends.
            if (!System.IO.File.Exists(filepath + "\\" + selectedValue + ".act"))
            {
                // File.Create returns an open stream, which is disposed at once so the marker file
                // is not held open.
                System.IO.File.Create(filepath + "\\" + selectedValue + ".act").Dispose();
                OnCreateTaskRunOnce(selectedValue, szFolder, szUsername, szPassword, szServer, serverFolder);
            }

        }
        /// <summary>
        /// Starts the run without waiting for it and attaches the end-of-run work as continuations.
        /// </summary>
        private void OnCreateTaskRunOnce(string taskName, string folder, string korisnik, string lozinka, string server, string serverFolder)
        {
            // Task.Run runs the backup on a thread-pool thread, so the click handler returns at
            // once and the form stays responsive.
            Task task = Task.Run(() => { CreateTaskRunOnce(taskName, folder, korisnik, lozinka, server, serverFolder); });
            // The first two continuations run whatever the outcome of the run, the success notice
            // only after a run without error; their order among themselves is not fixed.
            // Deleting the .act marker here lets the task be started again.
            task.ContinueWith((antecedent) => { System.IO.File.Delete(filepath + "\\" + taskName + ".act"); });
            // The end line goes to the same task log that CreateTaskRunOnce opened at its start.
            task.ContinueWith((antecedent) => { System.IO.File.AppendAllText(filepath + "\\" + "Log" + taskName + ".txt", "Kraj zadatka: " + taskName + " vreme: " + DateTime.Now.ToString() + Environment.NewLine); });
            // CreateTaskRunOnce rethrows after an error, so a faulted task skips this success
            // notice. The error icon set in its catch then stays in the tray.
            task.ContinueWith((antecedent) => { trayIcon.Icon = new Icon(Properties.Resources.Backup___Successful, 40, 40); trayIcon.BalloonTipTitle = "Prilelin"; trayIcon.BalloonTipText = "Kraj backupa." + Environment.NewLine + DateTime.Now.ToString(); trayIcon.BalloonTipIcon = ToolTipIcon.Info; trayIcon.ShowBalloonTip(1000); }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }
        /// <summary>
        /// Toggles the flyout used to enter a name for a copy of the current task. When it opens,
        /// the cursor is put in textEdit7.
        /// </summary>
        private void simpleButton5_Click_1(object sender, EventArgs e)
        {
            if (flyoutPanel1.IsPopupOpen)
                flyoutPanel1.HideBeakForm();
            else
            {
                flyoutPanel1.ShowBeakForm();
                textEdit7.Focus();
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            flyoutPanel1.HideBeakForm();
        }

        /// <summary>
        /// Copies the current task's file under the name entered in textEdit7.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // An empty name is refused with a message. A name whose file already exists is refused
            // too, so File.Copy never overwrites a task.
            if (textEdit7.Text.CompareTo("")!=0)
            {
                if (System.IO.File.Exists(filepath + "\\" + textEdit7.Text.Trim() + ".zad"))
                {
                    MessageBox.Show("Zadatak sa ovim nazivom već postoji. Molimo vas unesite drugi naziv!");
                    return;
                }
                else
                {
                    System.IO.File.Copy(filepath + "\\" + textEdit1.Text.Trim() + ".zad", filepath + "\\" + textEdit7.Text.Trim() + ".zad");
                    flyoutPanel1.HideBeakForm();
                    // The new name goes into GlobalVar.Zadatak before GetZadaci is called.
                    GlobalVar.Zadatak = textEdit7.Text.TrimEnd();
                    GetZadaci();
                }
            }
            else
            {
                MessageBox.Show("Morate uneti naziv zadatka!");
            }
        }

        /// <summary>
        /// Runs one backup on a background thread. It sets the tray to the active icon and rotates
        /// the log, then chooses WebDAV upload, zip-and-FTP, or just a log line when there is no
        /// connection. Any exception is handled once by the catch below and rethrown, so the
        /// calling task ends faulted.
        /// </summary>
        private void CreateTaskRunOnce(string taskName, string folder, string korisnik, string lozinka, string server, string serverFolder)
        {
            try
            {

                trayIcon.Icon = new Icon(Properties.Resources.Backup___Active, 40, 40);
                trayIcon.BalloonTipTitle = "Prilelin";
                trayIcon.BalloonTipText = "Početak backupa." + Environment.NewLine + DateTime.Now.ToString();
                trayIcon.BalloonTipIcon = ToolTipIcon.Info;
                trayIcon.ShowBalloonTip(1000);
                // Rotation happens before the new log starts. Archived logs of this task beyond
                // the five newest by write time are deleted, and the current log is copied to a
                // timestamped archive and removed.
                if (System.IO.File.Exists(filepath + "\\" + "Log" + taskName + ".txt"))
                {
                    var oldLogs = new DirectoryInfo(filepath)
            .GetFiles("Log" + taskName.ToUpper() + "*.txt")
            .OrderByDescending(x => x.LastWriteTime)
            .Skip(5);
                    foreach (var file in oldLogs)
                        file.Delete();

                    // Dots, colons and slashes in the timestamp are replaced by underscores so it
                    // forms a valid file name; a time of 13:05:00 becomes 13_05_00.
                    System.IO.File.Copy(filepath + "\\" + "Log" + taskName + ".txt", filepath + "\\" + "Log" + taskName.ToUpper() + "_" + DateTime.Now.ToString().Replace(".", "_").Replace(":", "_").Replace("/", "_") + ".txt");
                    System.IO.File.Delete(filepath + "\\" + "Log" + taskName + ".txt");
                }
                //initialize streamwriter
                using (StreamWriter writer = new StreamWriter(filepath + "\\" + "Log" + taskName + ".txt", true))
                {
                    // The log is opened for appending, and after rotation it begins with this line
                    // naming the task, the time and the user.
                    writer.WriteLine("Početak zadatka: " + taskName + " Vreme: " + DateTime.Now.ToString() + " Korisnik:" + korisnik + Environment.NewLine);
                    writer.Flush();
                    writer.Dispose();
                }

                int desc;
                // WebDAV is used when the connection check reports a connection and the server
                // value does not start with ZIPftp. A server value shorter than six characters
                // makes Substring throw, which lands in the catch below.
                if (InternetGetConnectedState(out desc, 0) && server.Substring(0, 6).CompareTo("ZIPftp") != 0)
                {
                    // The target collection is the server URL plus the server folder, so S and a
                    // give S/a.
                    string folderUrl = server + "/" + serverFolder;
                    HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(folderUrl);
                    request.Credentials = new NetworkCredential(korisnik, lozinka);
                    HttpWebResponse response = null;
                    // A nested server folder is checked and created one level at a time, since
                    // MKCOL creates a single level. For example, S with a/b probes S/a and then
                    // S/a/b.
                    if (serverFolder.Count(f => f == '/') > 0)
                    {
                        string strActualFolder = server;
                        string[] folders = serverFolder.Split('/');
                        for (var i = 0; i < folders.Length; i++)
                        {
                            strActualFolder = strActualFolder + "/" + folders[i];
                            try
                            {
                                HttpWebRequest recheckRequest = (HttpWebRequest)System.Net.WebRequest.Create(strActualFolder);
                                recheckRequest.Credentials = new NetworkCredential(korisnik, lozinka);
                                response = (HttpWebResponse)recheckRequest.GetResponse();
                                // A status description of OK, compared without case, counts as an
                                // existing folder. Any other successful response leads to MKCOL
                                // for this level.
                                if (string.Compare(response.StatusDescription, "OK", true) == 0)
                                {
                                    postojiFolder = "OK";
                                }
                                else
                                {
                                    postojiFolder = "";
                                    HttpWebRequest requestDir = (HttpWebRequest)System.Net.WebRequest.Create(strActualFolder);
                                    requestDir.Credentials = new NetworkCredential(korisnik, lozinka);
                                    requestDir.PreAuthenticate = true;
                                    requestDir.Method = "MKCOL";
                                    requestDir.GetResponse().Close();
                                }
                            }
                            catch (WebException ex1)
                            {
                                ex1.Response?.Close();
                                postojiFolder = "";
                                HttpWebRequest requestDir = (HttpWebRequest)System.Net.WebRequest.Create(strActualFolder);
                                requestDir.Credentials = new NetworkCredential(korisnik, lozinka);
                                requestDir.PreAuthenticate = true;
                                requestDir.Method = "MKCOL";
                                requestDir.GetResponse().Close();

                            }
                            finally
                            {
                                // The probe response is closed whether or not the level existed.
                                if (response != null)
                                {
                                    response.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single-level folder is checked and created the same way, against
                        // folderUrl directly.
                        try
                        {
                            response = (HttpWebResponse)request.GetResponse();
                            if (string.Compare(response.StatusDescription, "OK", true) == 0)
                            {
                                postojiFolder = "OK";
                            }
                            else
                            {
                                postojiFolder = "";
                                HttpWebRequest requestDir = (HttpWebRequest)System.Net.WebRequest.Create(folderUrl);
                                requestDir.Credentials = new NetworkCredential(korisnik, lozinka);
                                requestDir.PreAuthenticate = true;
                                requestDir.Method = "MKCOL";
                                requestDir.GetResponse().Close();
                            }
                        }
                        catch (WebException ex1)
                        {
                            ex1.Response?.Close();
                            postojiFolder = "";
                            HttpWebRequest requestDir = (HttpWebRequest)System.Net.WebRequest.Create(folderUrl);
                            requestDir.Credentials = new NetworkCredential(korisnik, lozinka);
                            requestDir.PreAuthenticate = true;
                            requestDir.Method = "MKCOL";
                            requestDir.GetResponse().Close();

                        }
                        finally
                        {
                            if (response != null)
                            {
                                response.Close();
                            }
                        }
                    }
                    // The PUT requests of the upload all go below this collection, which is why it
                    // is made sure of first.
                    recursiveDirectory(folder, folderUrl, taskName, korisnik, lozinka);
                }
                else
                {
                    if (server.Substring(0, 6).CompareTo("ZIPftp") == 0)
                    {
                        // The archive is written into the task folder with the same underscore
                        // timestamp, so runs in different seconds get different names.
                        // ZipFile.CreateFromDirectory throws if the file already exists.
                        string lastBackupFile = filepath + "\\" + "Selvavex_" + DateTime.Now.ToString().Replace(".", "_").Replace(":", "_").Replace("/", "_") + ".zip";
                        ZipFile.CreateFromDirectory(folder, lastBackupFile);
                        string uri = "ftp://" + server.Substring(3, server.Length - 3) + "/" + serverFolder + "/";
                        // A failed upload goes to the outer handler, which logs and mails it.
                        using (WebClient client = new WebClient())
                        {
                            client.Credentials = new System.Net.NetworkCredential(korisnik, lozinka);
                            // STOR uploads the archive under its own file name into that folder.
                            client.UploadFile(uri + "/" + new FileInfo(lastBackupFile).Name, "STOR", lastBackupFile);
                        }
                    }
                    else
                    {
                        // Without a connection only a log line is written and no exception is
                        // raised. The task therefore completes normally and the success notice in
                        // OnCreateTaskRunOnce is shown.
                        System.IO.File.AppendAllText(filepath + "\\" + "Log" + taskName + ".txt", "Internet konekcja ne postoji! Kontaktirajte vašeg administratora." + Environment.NewLine);
                    }
                }

            }
            catch (Exception ex)
            {
                // The error icon and balloon replace the active ones set at the start.
                trayIcon.Icon = new Icon(Properties.Resources.Backup___Error, 40, 40);
                trayIcon.BalloonTipTitle = "Prilelin";
                trayIcon.BalloonTipText = "Greška prilikom backupa.";
                trayIcon.BalloonTipIcon = ToolTipIcon.Info;
                trayIcon.ShowBalloonTip(1000);

                // The message goes to the task log, which is opened for appending and is created
                // if the failure came before it existed.
                using (StreamWriter writer = new StreamWriter(filepath + "\\" + "Log" + taskName + ".txt", true))
                {
                    writer.WriteLine("Greška: " + ex.Message + Environment.NewLine);
                    writer.Flush();
                    writer.Dispose();
                }
                // Greska.txt gathers the errors of all tasks, one line each, with the time
                // followed directly by the message.
                if (!System.IO.File.Exists(filepath + "\\Greska.txt"))
                {
                    System.IO.File.Create(filepath + "\\Greska.txt").Dispose();
                    System.IO.File.AppendAllText(filepath + "\\Greska.txt", "Greška: " + DateTime.Now.ToString() + ex.Message + Environment.NewLine);
                }
                else
                {
                    System.IO.File.AppendAllText(filepath + "\\Greska.txt", string.Empty);
                    System.IO.File.AppendAllText(filepath + "\\Greska.txt", "Greška: " + DateTime.Now.ToString() + ex.Message + Environment.NewLine);
                }
                // Both the shared error file and this task's log are mailed as attachments.
                EmailSlanje(filepath + "\\Greska.txt", filepath + "\\" + "Log" + taskName + ".txt");
                // The bare throw keeps the original stack and leaves the task faulted, which skips
                // the success continuation.
                throw;
            }
        }

        /// <summary>
        /// True when another task runs at the given time. The time stands in each task file on
        /// the line after the schedule type, or after the date for a one-off task.
        /// </summary>
        private bool proveriVreme(string time, string taskName)
        {
            // An empty time never clashes, which covers a save with no schedule type selected.
            if (time.CompareTo("") == 0)
                return false;
            // Every task file in the folder except the one being saved is checked, and the first
            // match ends the search.
            foreach (var fi in new DirectoryInfo(filepath).EnumerateFiles(files, SearchOption.TopDirectoryOnly))
            {
                if (fi.Name.Substring(0, fi.Name.Length - 4).CompareTo(taskName) == 0)
                    continue;
                string[] lines = System.IO.File.ReadAllLines(filepath + "\\" + fi.Name);
                // The schedule type is at index 6. When it is the first combo item the time is at
                // index 8, after the date; otherwise it is at index 7.
                int timeLine = lines.Length > 6 && lines[6].TrimEnd().CompareTo(comboBoxEdit1.Items[0].ToString()) == 0 ? 8 : 7;
                // Times are compared as exact text, so 9:05 and 09:05 do not count as a clash. A
                // file too short to hold the time line is passed over.
                if (lines.Length > timeLine && lines[timeLine].TrimEnd().CompareTo(time) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Uploads the folder source into the WebDAV collection url as the given user: each file
        /// by PUT, each subfolder by MKCOL when it is not there yet and then its contents.
        /// </summary>
        private void recursiveDirectory(string source, string url, string taskName, string szUsername, string szPassword)
        {
            // The files of a level go up first; then each subfolder is created and filled, depth
            // first.
            foreach (string file in Directory.GetFiles(source))
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + "/" + Path.GetFileName(file));
                request.Credentials = new NetworkCredential(szUsername, szPassword);
                request.PreAuthenticate = true;
                request.Method = "PUT";
                // Each file is read into memory whole and sent with its length as ContentLength.
                byte[] content = System.IO.File.ReadAllBytes(file);
                request.ContentLength = content.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                }
                // The response is closed to release the connection. An error status throws
                // WebException, which stops the whole upload and reaches the catch in
                // CreateTaskRunOnce.
                request.GetResponse().Close();
                // Each uploaded file gets a log line with its local path and the time.
                System.IO.File.AppendAllText(filepath + "\\" + "Log" + taskName + ".txt", "Fajl: " + file + " vreme: " + DateTime.Now.ToString() + Environment.NewLine);
            }
            foreach (string directory in Directory.GetDirectories(source))
            {
                string directoryUrl = url + "/" + Path.GetFileName(directory);
                HttpWebRequest requestDir = (HttpWebRequest)WebRequest.Create(directoryUrl);
                requestDir.Credentials = new NetworkCredential(szUsername, szPassword);
                // MKCOL errors other than 405 propagate and end the upload.
                requestDir.Method = "MKCOL";
                try
                {
                    requestDir.GetResponse().Close();
                }
                catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.MethodNotAllowed)
                {
                    // 405: the collection is there already.
                    ex.Response.Close();
                }
                // The recursion follows the local tree, extending the URL by one segment per
                // level.
                recursiveDirectory(directory, directoryUrl, taskName, szUsername, szPassword);
            }
        }

        /// <summary>
        /// Mails the error file and the task's log to the administrator through the SMTP server
        /// that the program's configuration names.
        /// </summary>
        private void EmailSlanje(string errorFile, string logFile)
        {
            // The attachments are disposed here so that the log can be written again afterwards.
            using (MailMessage mail = new MailMessage(mailFrom, emailAdmin))
            using (Attachment error = new Attachment(errorFile))
            using (Attachment log = new Attachment(logFile))
            using (SmtpClient smtp = new SmtpClient())
            {
                // Subject and body are fixed text, and the body carries the time of sending.
                mail.Subject = "Prilelin: greška prilikom backupa";
                mail.Body = "Greška prilikom backupa " + DateTime.Now.ToString() + ". Greška i log su u prilogu.";
                mail.Attachments.Add(error);
                mail.Attachments.Add(log);
                // Send blocks until the server accepts the message and throws if it fails. When
                // called from the catch in CreateTaskRunOnce, that exception leaves the catch in
                // place of the rethrow.
                smtp.Send(mail);
            }
        }
    }
}
