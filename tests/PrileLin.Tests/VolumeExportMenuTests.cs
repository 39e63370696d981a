/*
 * Tests for the volume export dialog: each test opens a live form, reaches its private controls by
 * name through MainWindow.Field, clicks one of its buttons and checks the public result flags and
 * visibility the dialog exposes afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using PrileLin.Forms;
using PrileLin.Properties;
using Xunit;

namespace PrileLin.Tests
{
    public class VolumeExportMenuTests
    {
        static VolumeExportMenu Open()
        {
            // Calling Show and then DoEvents lets queued window messages run before any assertion
            // reads control state.
            VolumeExportMenu menu = new VolumeExportMenu();
            menu.Show();
            Application.DoEvents();
            return menu;
        }

        [Fact]
        public void WithoutTheLicenceOnlyPileVoidPointsCanBeChosenAndOkRecordsIt()
        {
            using (VolumeExportMenu menu = Open())
            {
                Assert.Equal(Settings.Default.BackgroundColor, menu.BackColor);
                // Both boundary options are expected to start unchecked, disabled and drawn light
                // grey.
                foreach (string name in new[] { "checkExportBoundary", "checkExportBoundaryPoints" })
                {
                    CheckBox option = MainWindow.Field<CheckBox>(menu, name);
                    Assert.False(option.Checked);
                    Assert.False(option.Enabled);
                    Assert.Equal(Color.LightGray, option.ForeColor);
                }
                CheckBox pileVoid = MainWindow.Field<CheckBox>(menu, "checkExportPileVoidPoints");
                Assert.True(pileVoid.Enabled);
                // Only the pile void option is ticked, so after the export click its flag alone
                // should be true and the form hidden.
                pileVoid.Checked = true;
                MainWindow.Field<Button>(menu, "buttonExport").PerformClick();
                Assert.False(menu.Cancelled);
                Assert.True(menu.ExportPileVoidPoints);
                Assert.False(menu.ExportBoundary);
                Assert.False(menu.ExportBoundaryPoints);
                Assert.False(menu.Visible);
            }
        }

        [Fact]
        public void CancelSetsCancelled()
        {
            using (VolumeExportMenu menu = Open())
            {
                // The cancel button sets Cancelled and hides the form.
                MainWindow.Field<Button>(menu, "cancelButton").PerformClick();
                Assert.True(menu.Cancelled);
                Assert.False(menu.Visible);
            }
        }
    }
}
