/*
 * Shows an export options dialog with three check boxes and reports the user's choice through the
 * public fields ExportBoundary, ExportPileVoidPoints, ExportBoundaryPoints and Cancelled. The
 * constructor builds the controls and then runs SetupExport. SetupExport locks the two boundary
 * options when Program.GetPointCloud returns false, then loads the fields into the boxes. OK
 * copies the boxes back into the fields and clears Cancelled, and callers read the fields after
 * the dialog closes.
 */
using System;
using System.Windows.Forms;
using BELMETO;

namespace PrileLin.Forms
{
    public partial class VolumeExportMenu : Form
    {
        public VolumeExportMenu()
        {
            InitializeComponent();
            // Removes the title-bar buttons so the dialog is normally left through OK or Cancel;
            // Cancelled stays true unless OK is pressed.
            ControlBox = false;

            SetupExport();
        }

        public void SetupExport()
        {
            // When this check fails, both boundary boxes are unchecked, disabled and greyed, and
            // clicking them shows the licence message; the pile/void box stays usable.
            if (!Program.GetPointCloud())
            {
                checkExportBoundary.Checked = false;
                checkExportBoundary.Enabled = false;
                checkExportBoundary.Click += delegate
                {
                    BELMETOMessageBox.Show(Program.Language.PrileLinLicence, Program.Language.InvalidLicence, MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                checkExportBoundary.ForeColor = System.Drawing.Color.LightGray;

                checkExportBoundaryPoints.Checked = false;
                checkExportBoundaryPoints.Enabled = false;
                checkExportBoundaryPoints.Click += delegate
                {
                    BELMETOMessageBox.Show(Program.Language.PrileLinLicence, Program.Language.InvalidLicence, MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                checkExportBoundaryPoints.ForeColor = System.Drawing.Color.LightGray;

                ToolTip tip = new ToolTip();
                tip.SetToolTip(checkExportBoundary, Program.Language.PrileLinLicence);
                tip.SetToolTip(checkExportBoundaryPoints, Program.Language.PrileLinLicence);
            }

            // When called from the constructor, the fields still hold their false defaults, so all
            // three boxes start unchecked.
            checkExportBoundary.Checked = ExportBoundary;
            checkExportPileVoidPoints.Checked = ExportPileVoidPoints;
            checkExportBoundaryPoints.Checked = ExportBoundaryPoints;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (checkExportBoundary.Checked)
                ExportBoundary = true;
            else
                ExportBoundary = false;

            if (checkExportPileVoidPoints.Checked)
                ExportPileVoidPoints = true;
            else
                ExportPileVoidPoints = false;

            if (checkExportBoundaryPoints.Checked)
                ExportBoundaryPoints = true;
            else
                ExportBoundaryPoints = false;

            // Only this handler clears Cancelled, so callers can test it to tell OK apart from any
            // other way of closing.
            Cancelled = false;

            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Cancelled = true;

            Close();
        }

        /// <summary>
        /// InitializeComponent attaches this handler to cancelButton.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Cancelled = true;

            Close();
        }
    }
}
