using System.Windows.Forms;
using PrileLin.Controls;
using PrileLin.Properties;

namespace PrileLin.Forms
{
    partial class VolumeExportMenu
    {
        public bool ExportBoundary;
        public bool ExportPileVoidPoints;
        public bool ExportBoundaryPoints;
        public bool Cancelled = true;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonExport = new BELMETOButton();
            this.checkExportBoundaryPoints = new BELMETOCheckBox();
            this.checkExportPileVoidPoints = new BELMETOCheckBox();
            this.checkExportBoundary = new BELMETOCheckBox();
            this.panel1 = new System.Windows.Forms.GroupBox();
            this.cancelButton = new BELMETOButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonExport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonExport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.Location = new System.Drawing.Point(30, 134);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 24);
            this.buttonExport.TabIndex = 0;
            this.buttonExport.Text = "OK";
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // checkExportBoundaryPoints
            // 
            this.checkExportBoundaryPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.checkExportBoundaryPoints.Checked = false;
            this.checkExportBoundaryPoints.Location = new System.Drawing.Point(15, 45);
            this.checkExportBoundaryPoints.Name = "checkExportBoundaryPoints";
            this.checkExportBoundaryPoints.Size = new System.Drawing.Size(133, 15);
            this.checkExportBoundaryPoints.TabIndex = 2;
            this.checkExportBoundaryPoints.Text = "Export Boundary Points";
            this.checkExportBoundaryPoints.UseVisualStyleBackColor = true;
            //
            // checkExportPileVoidPoints
            // 
            this.checkExportPileVoidPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.checkExportPileVoidPoints.Checked = false;
            this.checkExportPileVoidPoints.Location = new System.Drawing.Point(15, 75);
            this.checkExportPileVoidPoints.Name = "checkExportPileVoidPoints";
            this.checkExportPileVoidPoints.Size = new System.Drawing.Size(133, 17);
            this.checkExportPileVoidPoints.TabIndex = 1;
            this.checkExportPileVoidPoints.Text = "Export Pile/Void Points";
            this.checkExportPileVoidPoints.UseVisualStyleBackColor = true;
            // 
            // checkExportBoundary
            // 
            this.checkExportBoundary.BackColor = System.Drawing.Color.White;
            this.checkExportBoundary.Checked = false;
            this.checkExportBoundary.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkExportBoundary.Location = new System.Drawing.Point(15, 15);
            this.checkExportBoundary.Name = "checkExportBoundary";
            this.checkExportBoundary.Size = new System.Drawing.Size(123, 17);
            this.checkExportBoundary.TabIndex = 0;
            this.checkExportBoundary.Text = "Export Boundary";
            this.checkExportBoundary.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkExportBoundaryPoints);
            this.panel1.Controls.Add(this.checkExportPileVoidPoints);
            this.panel1.Controls.Add(this.checkExportBoundary);
            this.panel1.Location = new System.Drawing.Point(15, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(209, 109);
            this.panel1.TabIndex = 2;
            this.panel1.TabStop = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cancelButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Location = new System.Drawing.Point(137, 134);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 24);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // VolumeExportMenu
            // 
            this.AcceptButton = this.buttonExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Settings.Default.BackgroundColor;
            this.ClientSize = new System.Drawing.Size(239, 170);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonExport);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::PrileLin.Properties.Settings.Default, "BackgroundColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "VolumeExportMenu";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Export";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private BELMETOButton buttonExport;
        private BELMETOCheckBox checkExportBoundary;
        private BELMETOCheckBox checkExportPileVoidPoints;
        private BELMETOCheckBox checkExportBoundaryPoints;
        private GroupBox panel1;
        private BELMETOButton cancelButton;
    }
}
