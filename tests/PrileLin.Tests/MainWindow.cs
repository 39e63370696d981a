using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrileLin;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PrileLin.Tests
{
    /// <summary>
    /// The program's main window, opened as the program opens it on a tasks folder that holds
    /// only the given task files. Message boxes that it opens are read and closed as a user
    /// closes them; other dialogs are handed to Answer.
    /// </summary>
    sealed class MainWindow : IDisposable
    {
        public static readonly string TasksFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Prilelin/Zadaci";

        public readonly Form1 Form;
        public readonly List<string> Messages = new List<string>();
        public Action<Form> Answer;

        public MainWindow(params string[] tasks)
        {
            if (Directory.Exists(TasksFolder))
                Directory.Delete(TasksFolder, true);
            Directory.CreateDirectory(TasksFolder);
            for (int i = 0; i < tasks.Length; i += 2)
                File.WriteAllText(TasksFolder + "/" + tasks[i] + ".zad", tasks[i + 1]);
            Form = Program.CreateMainWindow();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return Field<T>(Form, name);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks the named button, answering the dialogs that the click opens.
        /// </summary>
        public void Click(string button)
        {
            Click(Get<Button>(button));
        }

        public void Click(Button button)
        {
            bool answering = false;
            Timer watcher = new Timer { Interval = 50 };
            watcher.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null)
                    {
                        // Answered from the message loop, not inside Tick: Mono does not tick a
                        // timer again while its Tick runs, and the answer may open a message box.
                        if (!answering)
                        {
                            answering = true;
                            Form.BeginInvoke((Action)(() => { Answer(dialog); answering = false; }));
                        }
                        continue;
                    }
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.Close();
                }
            };
            watcher.Start();
            button.PerformClick();
            watcher.Dispose();
            Application.DoEvents();
        }

        /// <summary>
        /// The grid's rows as the user sees them: the shown column of each row.
        /// </summary>
        public string[] Rows()
        {
            return Get<DataGridView>("gridControl1").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["Naziv"].Value).ToArray();
        }

        /// <summary>
        /// Clicks the task's row in the grid.
        /// </summary>
        public void Pick(string task)
        {
            DataGridView grid = Get<DataGridView>("gridControl1");
            grid.CurrentCell = grid.Rows[Array.IndexOf(Rows(), task)].Cells["Naziv"];
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
