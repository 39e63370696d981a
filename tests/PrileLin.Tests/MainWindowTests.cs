using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Xunit;

namespace PrileLin.Tests
{
    public class MainWindowTests
    {
        const string Daily = "Nocni backup\n/home/korisnik/dokumenti\nkorisnik\ntajna\nhttps://cloud.example/owncloud/remote.php/webdav\nbackup\nDnevno\n02:00\n";
        const string Weekly = "Nedeljni backup\n/home/korisnik/slike\nmarko\nlozinka\nhttps://files.example/owncloud/remote.php/webdav\nslike/2026\nIzabranim danima u nedelji\n03:30\nUtorak,Petak,\n";

        [Fact]
        public void OpensListingTheTasksAndShowsTheFocusedTask()
        {
            using (MainWindow window = new MainWindow("Dnevni", Daily, "Nedeljni", Weekly))
            {
                Assert.Equal(new[] { "Dnevni", "Nedeljni" }, window.Rows().OrderBy(name => name));
                Assert.Equal(window.Rows().Last(), window.Get<TextEdit>("textEdit1").Text);
                window.Pick(System.Array.IndexOf(window.Rows(), "Nedeljni"));
                Assert.Equal("Nedeljni", window.Get<TextEdit>("textEdit1").Text);
                Assert.Equal("Nedeljni backup", window.Get<MemoEdit>("memoEdit1").Text);
                Assert.Equal("/home/korisnik/slike", window.Get<ButtonEdit>("buttonEdit1").Text);
                Assert.Equal("marko", window.Get<TextEdit>("textEdit2").Text);
                Assert.Equal("lozinka", window.Get<TextEdit>("textEdit3").Text);
                Assert.Equal("files.example", window.Get<TextEdit>("textEdit4").Text);
                Assert.Equal("slike/2026", window.Get<TextEdit>("textEdit5").Text);
                Assert.Equal("Izabranim danima u nedelji", window.Get<ComboBoxEdit>("comboBoxEdit1").Text);
                Assert.Equal(LayoutVisibility.Always, window.Get<LayoutControlGroup>("layoutControlGroup5").Visibility);
                Assert.Equal("03:30", window.Get<TimeEdit>("timeEdit3").Text);
                Assert.Equal(new object[] { "Utorak", "Petak" }, window.Get<CheckedListBoxControl>("checkedListBoxControl1").CheckedItems.Cast<object>());
            }
        }
    }
}
