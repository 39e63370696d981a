/*
 * Drives the main window through the MainWindow helper over task files written for each test, and
 * checks what it shows and saves. As the save test's expected file shows, a task file holds one
 * value per line: description, source folder, user, password, server, server folder, schedule
 * type, then that schedule's own values. Each of the four layout groups holds one schedule type's
 * fields, and combo box indices 0 to 3 select them in the order of AssertGroupShown's list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Xunit;

namespace PrileLin.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Daily takes one time after its type, while the weekly type also has a day list with a
        /// comma after each day.
        /// </summary>
        const string Daily = "Nocni backup\n/home/korisnik/dokumenti\nkorisnik\ntajna\nhttps://cloud.example/owncloud/remote.php/webdav\nbackup\nDnevno\n02:00\n";
        const string Weekly = "Nedeljni backup\n/home/korisnik/slike\nmarko\nlozinka\nhttps://files.example/owncloud/remote.php/webdav\nslike/2026\nIzabranim danima u nedelji\n03:30\nUtorak,Petak,\n";

        [Fact]
        public void OpensListingTheTasksAndShowsTheFocusedTask()
        {
            using (MainWindow window = new MainWindow("Dnevni", Daily, "Nedeljni", Weekly))
            {
                // Compared sorted, so the test does not rely on the grid's row order.
                Assert.Equal(new[] { "Dnevni", "Nedeljni" }, window.Rows().OrderBy(name => name));
                // On opening, the fields show the task in the grid's last row.
                Assert.Equal(window.Rows().Last(), window.Get<TextEdit>("textEdit1").Text);
                window.Pick("Nedeljni");
                Assert.Equal("Nedeljni", window.Get<TextEdit>("textEdit1").Text);
                Assert.Equal("Nedeljni backup", window.Get<MemoEdit>("memoEdit1").Text);
                Assert.Equal("/home/korisnik/slike", window.Get<ButtonEdit>("buttonEdit1").Text);
                Assert.Equal("marko", window.Get<TextEdit>("textEdit2").Text);
                Assert.Equal("lozinka", window.Get<TextEdit>("textEdit3").Text);
                // The server field shows only the host from the WebDAV address, not the whole URL.
                Assert.Equal("files.example", window.Get<TextEdit>("textEdit4").Text);
                Assert.Equal("slike/2026", window.Get<TextEdit>("textEdit5").Text);
                Assert.Equal("Izabranim danima u nedelji", window.Get<ComboBoxEdit>("comboBoxEdit1").Text);
                Assert.Equal(LayoutVisibility.Always, window.Get<LayoutControlGroup>("layoutControlGroup5").Visibility);
                Assert.Equal("03:30", window.Get<TimeEdit>("timeEdit3").Text);
                // The saved list "Utorak,Petak," comes back as exactly those two checked items.
                Assert.Equal(new object[] { "Utorak", "Petak" }, window.Get<CheckedListBoxControl>("checkedListBoxControl1").CheckedItems.Cast<object>());
            }
        }

        [Fact]
        public void PickingATaskShowsItsScheduleGroupWithItsValues()
        {
            // Each file ends in a different schedule type; "Bez" has an empty type line, so no
            // group should show.
            using (MainWindow window = new MainWindow(
                "Jednom", "Opis\n/src\nk\nl\nhttps://a.example/owncloud/remote.php/webdav\nf\nJednom\n12/24/2026 00:00:00\n21:15\n",
                "Nakon", "Opis\n/src\nk\nl\nZIPftp.example:21\nf\nNakon isteka vremena (minuta)\n15:05\n15\n",
                "Dnevni", Daily,
                "Bez", "Opis\n/src\nk\nl\nhttps://a.example/owncloud/remote.php/webdav\nf\n\n"))
            {
                window.Pick("Jednom");
                AssertGroupShown(window, "layoutControlGroup2");
                // The date line "12/24/2026 00:00:00" is read as month, day, year.
                Assert.Equal(new System.DateTime(2026, 12, 24), window.Get<DateEdit>("dateEdit1").EditValue);
                Assert.Equal("21:15", window.Get<TimeEdit>("timeEdit1").Text);
                window.Pick("Nakon");
                AssertGroupShown(window, "layoutControlGroup3");
                // For the minutes type, the last line, 15, fills the minutes field; a server with
                // the ZIP prefix is shown as written, unlike a WebDAV URL.
                Assert.Equal("15", window.Get<TextEdit>("textEdit6").Text);
                Assert.Equal("ZIPftp.example:21", window.Get<TextEdit>("textEdit4").Text);
                window.Pick("Dnevni");
                AssertGroupShown(window, "layoutControlGroup4");
                Assert.Equal("02:00", window.Get<TimeEdit>("timeEdit2").Text);
                window.Pick("Bez");
                AssertGroupShown(window, null);
            }
        }

        [Fact]
        public void ChoosingAScheduleTypeShowsItsGroupAlone()
        {
            using (MainWindow window = new MainWindow("Dnevni", Daily))
            {
                string[] groups = { "layoutControlGroup2", "layoutControlGroup3", "layoutControlGroup4", "layoutControlGroup5" };
                for (int i = 0; i < groups.Length; i++)
                {
                    // Setting the index alone, without picking a task again, must switch the shown
                    // group.
                    window.Get<ComboBoxEdit>("comboBoxEdit1").SelectedIndex = i;
                    AssertGroupShown(window, groups[i]);
                }
            }
        }

        [Fact]
        public void SaveWritesTheTaskFileAndKeepsItFocused()
        {
            using (MainWindow window = new MainWindow("Dnevni", Daily, "Nedeljni", Weekly))
            {
                window.Pick("Dnevni");
                window.Get<MemoEdit>("memoEdit1").Text = "Novi opis";
                window.Get<ButtonEdit>("buttonEdit1").Text = "/data";
                window.Get<TextEdit>("textEdit4").Text = "cloud.example";
                window.Get<TextEdit>("textEdit5").Text = "x/y";
                // Index 3 is the weekly type; days 0 and 2 below are Ponedeljak and Sreda.
                window.Get<ComboBoxEdit>("comboBoxEdit1").SelectedIndex = 3;
                window.Get<TimeEdit>("timeEdit3").Text = "04:45";
                for (int day = 0; day < 7; day++)
                    window.Get<CheckedListBoxControl>("checkedListBoxControl1").SetItemChecked(day, day == 0 || day == 2);
                // simpleButton1 is Save; its confirmation comes as a message box that MainWindow
                // records and closes.
                window.Click("simpleButton1");
                Assert.Equal(new[] { "Podešavanja su snimljena" }, window.Messages);
                Assert.Equal(new[] { "Novi opis", "/data", "korisnik", "tajna", "https://cloud.example/owncloud/remote.php/webdav", "x/y", "Izabranim danima u nedelji", "04:45", "Ponedeljak,Sreda," },
                    File.ReadAllLines(MainWindow.TasksFolder + "/Dnevni.zad"));
                Assert.Equal("Dnevni", window.Get<TextEdit>("textEdit1").Text);

                window.Get<TextEdit>("textEdit4").Text = "ZIPftp.example:21";
                window.Get<ComboBoxEdit>("comboBoxEdit1").SelectedIndex = 0;
                window.Get<DateEdit>("dateEdit1").EditValue = "12/24/2026";
                window.Get<TimeEdit>("timeEdit1").Text = "21:15";
                window.Click("simpleButton1");
                // The file's fifth to seventh lines: the ZIP server is written as typed, and index
                // 0 is saved as "Jednom".
                Assert.Equal(new[] { "ZIPftp.example:21", "x/y", "Jednom" }, File.ReadAllLines(MainWindow.TasksFolder + "/Dnevni.zad").Skip(4).Take(3));
                // Picking another task and coming back reloads the fields from the file, so these
                // checks prove the second save was written; the date typed as a string returns as
                // a DateTime.
                window.Pick("Nedeljni");
                window.Pick("Dnevni");
                Assert.Equal("Novi opis", window.Get<MemoEdit>("memoEdit1").Text);
                Assert.Equal("ZIPftp.example:21", window.Get<TextEdit>("textEdit4").Text);
                Assert.Equal(new System.DateTime(2026, 12, 24), window.Get<DateEdit>("dateEdit1").EditValue);
                Assert.Equal("21:15", window.Get<TimeEdit>("timeEdit1").Text);
            }
        }

        [Fact]
        public void SaveRefusesWithNoTasksAndAtATimeTakenByAnotherTask()
        {
            // With no task files, Save only warns and creates nothing in the tasks folder.
            using (MainWindow window = new MainWindow())
            {
                window.Click("simpleButton1");
                Assert.Equal(new[] { "Nema kreiranih zadataka, molimo Vas kreirajte zadatak klikom na taster <Novi>!" }, window.Messages);
                Assert.Empty(Directory.GetFiles(MainWindow.TasksFolder));
            }
            string once = "Opis\n/src\nk\nl\nhttps://a.example/owncloud/remote.php/webdav\nf\nJednom\n12/24/2026 00:00:00\n21:15\n";
            // The three tasks run daily at 02:00, once at 21:15 on 12/24/2026, and weekly at 03:30
            // on Tuesday and Friday.
            using (MainWindow window = new MainWindow("Dnevni", Daily, "Jednom", once, "Nedeljni", Weekly))
            {
                window.Pick("Nedeljni");
                // 02:00 collides with the daily task.
                window.Get<TimeEdit>("timeEdit3").Text = "02:00";
                window.Click("simpleButton1");
                // 21:15 collides with the one-time task even though 12/24/2026 is a Thursday,
                // which is not a checked day, so here only the time is compared.
                window.Get<TimeEdit>("timeEdit3").Text = "21:15";
                window.Click("simpleButton1");
                Assert.Equal(2, window.Messages.Count(message => message == "Postoji zadatak koji se izvršava u ovo vreme. Molimo Vas da promenite vreme izvršavanja ovog zadatka."));
                Assert.Equal(Weekly, File.ReadAllText(MainWindow.TasksFolder + "/Nedeljni.zad"));
            }
        }

        [Fact]
        public void NewCreatesTheTaskAndRefusesAnEmptyOrExistingName()
        {
            using (MainWindow window = new MainWindow("Dnevni", Daily))
            {
                Queue<string> names = new Queue<string>(new[] { "", "Dnevni", "Mesecni" });
                // Answer runs each time the New dialog is found open, so the dialog has to stay
                // open after a refused name for the next name to be entered.
                window.Answer = dialog =>
                {
                    MainWindow.Field<TextEdit>(dialog, "textEdit1").Text = names.Dequeue();
                    MainWindow.Field<SimpleButton>(dialog, "simpleButton1").PerformClick();
                };
                // simpleButton3 opens the New dialog; the empty name and the existing Dnevni are
                // refused before Mesecni is accepted.
                window.Click("simpleButton3");
                Assert.Equal(new[] { "Morate uneti naziv zadatka!", "Zadatak sa ovim nazivom već postoji. Molimo vas unesite drugi naziv!" }, window.Messages);
                Assert.True(File.Exists(MainWindow.TasksFolder + "/Mesecni.zad"));
                Assert.Contains("Mesecni", window.Rows());
                // The task chosen before stays focused, so Save writes it.
                Assert.Equal("Dnevni", window.Get<TextEdit>("textEdit1").Text);
                window.Click("simpleButton1");
                Assert.Equal("Podešavanja su snimljena", window.Messages.Last());
            }
        }

        [Fact]
        public void CopyCopiesTheFocusedTaskAndRefusesAnEmptyOrExistingName()
        {
            using (MainWindow window = new MainWindow("Dnevni", Daily, "Nedeljni", Weekly))
            {
                window.Pick("Nedeljni");
                FlyoutPanel flyout = window.Get<FlyoutPanel>("flyoutPanel1");
                // simpleButton5 opens the copy flyout; simpleButton6 confirms the name typed in
                // textEdit7.
                window.Click("simpleButton5");
                Assert.True(flyout.IsPopupOpen);
                foreach (string name in new[] { "", "Dnevni", "Kopija" })
                {
                    window.Get<TextEdit>("textEdit7").Text = name;
                    window.Click("simpleButton6");
                }
                Assert.Equal(new[] { "Morate uneti naziv zadatka!", "Zadatak sa ovim nazivom već postoji. Molimo vas unesite drugi naziv!" }, window.Messages);
                // The copy matches the focused task's file exactly, and the new task becomes the
                // focused one.
                Assert.Equal(Weekly, File.ReadAllText(MainWindow.TasksFolder + "/Kopija.zad"));
                Assert.Contains("Kopija", window.Rows());
                Assert.Equal("Kopija", window.Get<TextEdit>("textEdit1").Text);
                Assert.False(flyout.IsPopupOpen);
                window.Click("simpleButton5");
                // simpleButton7 closes the flyout without copying.
                window.Click("simpleButton7");
                Assert.False(flyout.IsPopupOpen);
            }
        }

        [Fact]
        public void BrowsePutsTheChosenFolderIntoTheFolderField()
        {
            using (MainWindow window = new MainWindow("Dnevni", Daily))
            {
                // The chosen path is preset on the dialog, and Answer only presses OK, so the
                // folder field should receive that path unchanged.
                string chosen = Directory.CreateDirectory(MainWindow.TasksFolder + "/../Izabrani").FullName;
                window.Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = chosen;
                window.Answer = dialog => dialog.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
                // The ButtonEdit's only inner button opens the folder browser.
                window.Click(window.Get<ButtonEdit>("buttonEdit1").Controls.OfType<Button>().Single());
                Assert.Equal(chosen, window.Get<ButtonEdit>("buttonEdit1").Text);
            }
        }

        /// <summary>
        /// Passing null asserts that all four groups are hidden.
        /// </summary>
        static void AssertGroupShown(MainWindow window, string shown)
        {
            foreach (string group in new[] { "layoutControlGroup2", "layoutControlGroup3", "layoutControlGroup4", "layoutControlGroup5" })
                Assert.Equal(group == shown ? LayoutVisibility.Always : LayoutVisibility.Never, window.Get<LayoutControlGroup>(group).Visibility);
        }
    }
}
