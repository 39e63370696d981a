using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrileLin.Tests
{
    /// <summary>
    /// "Pokreni" against the stand-in servers that test.sh starts under $STANDINS.
    /// </summary>
    public class RunTests
    {
        static readonly string Standins = Environment.GetEnvironmentVariable("STANDINS");
        const string WebDav = "https://localhost:8443/owncloud/remote.php/webdav";

        static string Task(string source, string server, string serverFolder, string password = "lozinka")
        {
            return "Opis\n" + source + "\nkorisnik\n" + password + "\n" + server + "\n" + serverFolder + "\nDnevno\n02:00\n";
        }

        /// <summary>
        /// A folder to back up, with a subfolder inside a subfolder.
        /// </summary>
        static string Source()
        {
            string source = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(source + "/sub/deeper");
            File.WriteAllText(source + "/a.txt", "A");
            File.WriteAllText(source + "/sub/b.txt", "B");
            File.WriteAllText(source + "/sub/deeper/c.txt", "C");
            return source;
        }

        /// <summary>
        /// Picks each task in turn and clicks "Pokreni" for it (a task named twice is clicked
        /// twice), waits until every run has ended and returns the first task's log. Each click
        /// waits for the start of the run before it: Mono shows the tray balloons from the
        /// worker threads, and two shown at once break each other.
        /// </summary>
        static string Run(MainWindow window, params string[] tasks)
        {
            Func<string, string> log = task => MainWindow.TasksFolder + "/Log" + task + ".txt";
            Func<string, string, bool> logged = (task, text) =>
            {
                try { return File.ReadAllText(log(task)).Contains(text); }
                catch (IOException) { return false; }
            };
            Stopwatch waited = Stopwatch.StartNew();
            Action wait = () =>
            {
                Assert.True(waited.Elapsed.TotalSeconds < 60, "the run did not end");
                Application.DoEvents();
                Thread.Sleep(5);
            };
            window.Form.trayIcon.BalloonTipText = "";
            foreach (string task in tasks)
            {
                window.Pick(task);
                window.Click("simpleButton4");
                while (!logged(task, "Početak zadatka"))
                    wait();
            }
            // A run has ended when its marker is gone, its log is closed and its last balloon
            // is on the way; that balloon gets a moment more, because Mono shows it from the
            // worker thread and closing the window under it stalls Mono's X11 driver.
            while (tasks.Any(task => File.Exists(MainWindow.TasksFolder + "/" + task + ".act") || !logged(task, "Kraj zadatka"))
                || window.Form.trayIcon.BalloonTipText == "" || window.Form.trayIcon.BalloonTipText.StartsWith("Početak"))
                wait();
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return File.ReadAllText(log(tasks[0]));
        }

        [Fact]
        public void WebDavRunUploadsTheFolderIntoANestedServerFolder()
        {
            string source = Source();
            File.WriteAllBytes(source + "/veliki.bin", new byte[16 << 20]);
            string other = Source();
            File.WriteAllText(other + "/a.txt", "Drugi");
            using (MainWindow window = new MainWindow("Webdav", Task(source, WebDav, "run/nested"), "Drugi", Task(other, WebDav, "drugi")))
            {
                // A double click starts one run; another task started meanwhile runs beside it
                // and, smaller, ends first.
                string log = Run(window, "Webdav", "Webdav", "Drugi");
                Assert.Single(log.Split('\n'), line => line.StartsWith("Početak zadatka: Webdav"));
                foreach (string file in new[] { "a.txt", "sub/b.txt", "sub/deeper/c.txt" })
                {
                    Assert.Contains(Path.GetFileName(file), log);
                    Assert.Equal(file.Substring(file.Length - 5, 1).ToUpper(), File.ReadAllText(Standins + "/webdav/run/nested/" + file));
                }
                Assert.DoesNotContain("Greška", log);
                Assert.Equal(16 << 20, new FileInfo(Standins + "/webdav/run/nested/veliki.bin").Length);
                Assert.Equal("Drugi", File.ReadAllText(Standins + "/webdav/drugi/a.txt"));
                File.Delete(source + "/veliki.bin");
                log = Run(window, "Webdav");
                Assert.DoesNotContain("Greška", log);
                Assert.Contains("c.txt", log);
            }
        }

        [Fact]
        public void ZipFtpRunStoresTheZippedFolderOnTheFtpServer()
        {
            Directory.CreateDirectory(Standins + "/ftp/zip");
            using (MainWindow window = new MainWindow("Zip", Task(Source(), "ZIPftp.localhost:2121", "zip")))
            {
                Assert.DoesNotContain("Greška", Run(window, "Zip"));
                string zip = Directory.GetFiles(Standins + "/ftp/zip").Single();
                Assert.EndsWith(".zip", zip);
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                    Assert.Equal(new[] { "a.txt", "sub/b.txt", "sub/deeper/c.txt" }, archive.Entries.Select(entry => entry.FullName.Replace('\\', '/')).OrderBy(name => name));
            }
        }

        [Fact]
        public void FailedRunIsLoggedAndMailedToTheAdministrator()
        {
            using (MainWindow window = new MainWindow("Pogresna", Task(Source(), WebDav, "x", "pogresna"), "Kratak", Task(Source(), "ftp", "x"), "FtpPogresna", Task(Source(), "ZIPftp.localhost:2121", "x", "pogresna")))
            {
                string[] tasks = { "Pogresna", "Kratak", "FtpPogresna" };
                foreach (string task in tasks)
                {
                    Assert.Contains("Greška: ", Run(window, task));
                    Assert.Equal("Greška prilikom backupa.", window.Form.trayIcon.BalloonTipText);
                }
                Assert.Equal(3, File.ReadAllLines(MainWindow.TasksFolder + "/Greska.txt").Count(line => line.StartsWith("Greška: ")));
                string[] mails = Directory.GetFiles(Standins + "/mail").Select(File.ReadAllText).Where(mail => tasks.Any(task => mail.Contains("attachment; filename=Log" + task + ".txt"))).ToArray();
                Assert.Equal(3, mails.Length);
                foreach (string mail in mails)
                {
                    Assert.Contains("From: notification@notify.example", mail);
                    Assert.Contains("To: system@notify.example", mail);
                    Assert.Contains("attachment; filename=Greska.txt", mail);
                }
            }
        }

        [Fact]
        public void RunArchivesTheOlderLogAfterTheFiveNewestArchives()
        {
            using (MainWindow window = new MainWindow("Arhiva", Task(Source(), WebDav, "arhiva")))
            {
                File.WriteAllText(MainWindow.TasksFolder + "/LogArhiva.txt", "stari log");
                for (int i = 0; i < 7; i++)
                {
                    File.WriteAllText(MainWindow.TasksFolder + "/LogARHIVA_" + i + ".txt", "arhiva " + i);
                    File.SetLastWriteTime(MainWindow.TasksFolder + "/LogARHIVA_" + i + ".txt", DateTime.Now.AddDays(i - 10));
                }
                Run(window, "Arhiva");
                // The pattern is upper-case, so on a case-sensitive file system it leaves out the
                // live log: the five newest earlier archives stay and the log is added to them.
                string[] archives = Directory.GetFiles(MainWindow.TasksFolder, "LogARHIVA_*.txt").Select(File.ReadAllText).ToArray();
                Assert.Equal(new[] { "arhiva 2", "arhiva 3", "arhiva 4", "arhiva 5", "arhiva 6", "stari log" }, archives.OrderBy(text => text));
                Assert.DoesNotContain("stari log", File.ReadAllText(MainWindow.TasksFolder + "/LogArhiva.txt"));
            }
        }
    }
}
