namespace PrileLin
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit1 = new DevExpress.XtraEditors.TimeEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.timeEdit2 = new DevExpress.XtraEditors.TimeEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.timeEdit3 = new DevExpress.XtraEditors.TimeEdit();
            this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.layoutControlGroup2.SuspendLayout();
            this.layoutControlGroup3.SuspendLayout();
            this.layoutControlGroup4.SuspendLayout();
            this.layoutControlGroup5.SuspendLayout();
            this.flyoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(220, 446);
            this.gridControl1.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Naziv";
            this.gridColumn1.FieldName = "Naziv";
            this.gridColumn1.Visible = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Fajl";
            this.gridColumn2.FieldName = "Fajl";
            // 
            // labels
            // 
            this.label1.Location = new System.Drawing.Point(245, 15);
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Naziv:";
            this.label2.Location = new System.Drawing.Point(245, 43);
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "Opis:";
            this.label3.Location = new System.Drawing.Point(245, 101);
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Folder za backup:";
            this.label4.Location = new System.Drawing.Point(245, 129);
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "Korisnik:";
            this.label5.Location = new System.Drawing.Point(245, 157);
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "Lozinka:";
            this.label6.Location = new System.Drawing.Point(245, 185);
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "Server:";
            this.label7.Location = new System.Drawing.Point(245, 213);
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "Folder na serveru:";
            this.label8.Location = new System.Drawing.Point(245, 241);
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "Izvršavanje:";
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Size = new System.Drawing.Size(60, 20);
            this.label9.Text = "Datum:";
            this.label10.Location = new System.Drawing.Point(10, 53);
            this.label10.Size = new System.Drawing.Size(60, 20);
            this.label10.Text = "Vreme:";
            this.label11.Location = new System.Drawing.Point(10, 25);
            this.label11.Size = new System.Drawing.Size(60, 20);
            this.label11.Text = "Minuta:";
            this.label12.Location = new System.Drawing.Point(10, 25);
            this.label12.Size = new System.Drawing.Size(60, 20);
            this.label12.Text = "Vreme:";
            this.label13.Location = new System.Drawing.Point(10, 25);
            this.label13.Size = new System.Drawing.Size(60, 20);
            this.label13.Text = "Vreme:";
            this.label14.Location = new System.Drawing.Point(245, 25);
            this.label14.Size = new System.Drawing.Size(60, 20);
            this.label14.Text = "Dani:";
            this.label15.Location = new System.Drawing.Point(5, 8);
            this.label15.Size = new System.Drawing.Size(80, 20);
            this.label15.Text = "Novi naziv:";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(360, 12);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(380, 20);
            this.textEdit1.TabIndex = 1;
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(360, 40);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(380, 50);
            this.memoEdit1.TabIndex = 2;
            // 
            // buttonEdit1
            // 
            this.buttonEdit1.Location = new System.Drawing.Point(360, 98);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Size = new System.Drawing.Size(380, 20);
            this.buttonEdit1.TabIndex = 3;
            this.buttonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(360, 126);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(380, 20);
            this.textEdit2.TabIndex = 4;
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new System.Drawing.Point(360, 154);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(380, 20);
            this.textEdit3.TabIndex = 5;
            this.textEdit3.UseSystemPasswordChar = true;
            // 
            // textEdit4
            // 
            this.textEdit4.Location = new System.Drawing.Point(360, 182);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Size = new System.Drawing.Size(380, 20);
            this.textEdit4.TabIndex = 6;
            // 
            // textEdit5
            // 
            this.textEdit5.Location = new System.Drawing.Point(360, 210);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Size = new System.Drawing.Size(380, 20);
            this.textEdit5.TabIndex = 7;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Items.AddRange(new object[] {
            "Jednom",
            "Nakon isteka vremena (minuta)",
            "Dnevno",
            "Izabranim danima u nedelji"});
            this.comboBoxEdit1.Location = new System.Drawing.Point(360, 238);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Size = new System.Drawing.Size(380, 21);
            this.comboBoxEdit1.TabIndex = 8;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Controls.Add(this.label9);
            this.layoutControlGroup2.Controls.Add(this.dateEdit1);
            this.layoutControlGroup2.Controls.Add(this.label10);
            this.layoutControlGroup2.Controls.Add(this.timeEdit1);
            this.layoutControlGroup2.Location = new System.Drawing.Point(245, 270);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(495, 152);
            this.layoutControlGroup2.Text = "Jednom";
            this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.dateEdit1.Location = new System.Drawing.Point(75, 22);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(150, 20);
            this.timeEdit1.Location = new System.Drawing.Point(75, 50);
            this.timeEdit1.Name = "timeEdit1";
            this.timeEdit1.Size = new System.Drawing.Size(150, 20);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Controls.Add(this.label11);
            this.layoutControlGroup3.Controls.Add(this.textEdit6);
            this.layoutControlGroup3.Location = new System.Drawing.Point(245, 270);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(495, 152);
            this.layoutControlGroup3.Text = "Nakon isteka vremena";
            this.layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.textEdit6.Location = new System.Drawing.Point(75, 22);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Size = new System.Drawing.Size(150, 20);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Controls.Add(this.label12);
            this.layoutControlGroup4.Controls.Add(this.timeEdit2);
            this.layoutControlGroup4.Location = new System.Drawing.Point(245, 270);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(495, 152);
            this.layoutControlGroup4.Text = "Dnevno";
            this.layoutControlGroup4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.timeEdit2.Location = new System.Drawing.Point(75, 22);
            this.timeEdit2.Name = "timeEdit2";
            this.timeEdit2.Size = new System.Drawing.Size(150, 20);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Controls.Add(this.label13);
            this.layoutControlGroup5.Controls.Add(this.timeEdit3);
            this.layoutControlGroup5.Controls.Add(this.label14);
            this.layoutControlGroup5.Controls.Add(this.checkedListBoxControl1);
            this.layoutControlGroup5.Location = new System.Drawing.Point(245, 270);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(495, 152);
            this.layoutControlGroup5.Text = "Izabranim danima u nedelji";
            this.layoutControlGroup5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.timeEdit3.Location = new System.Drawing.Point(75, 22);
            this.timeEdit3.Name = "timeEdit3";
            this.timeEdit3.Size = new System.Drawing.Size(150, 20);
            this.checkedListBoxControl1.Items.AddRange(new object[] {
            "Ponedeljak",
            "Utorak",
            "Sreda",
            "Četvrtak",
            "Petak",
            "Subota",
            "Nedelja"});
            this.checkedListBoxControl1.Location = new System.Drawing.Point(300, 22);
            this.checkedListBoxControl1.Name = "checkedListBoxControl1";
            this.checkedListBoxControl1.Size = new System.Drawing.Size(150, 122);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(245, 430);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(80, 28);
            this.simpleButton3.TabIndex = 9;
            this.simpleButton3.Text = "Novi";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(335, 430);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(80, 28);
            this.simpleButton5.TabIndex = 10;
            this.simpleButton5.Text = "Kopiraj";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click_1);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(570, 430);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(80, 28);
            this.simpleButton1.TabIndex = 11;
            this.simpleButton1.Text = "Snimi";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(660, 430);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(80, 28);
            this.simpleButton4.TabIndex = 12;
            this.simpleButton4.Text = "Pokreni";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click_1);
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.label15);
            this.flyoutPanel1.Controls.Add(this.textEdit7);
            this.flyoutPanel1.Controls.Add(this.simpleButton6);
            this.flyoutPanel1.Controls.Add(this.simpleButton7);
            this.flyoutPanel1.Location = new System.Drawing.Point(245, 355);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Size = new System.Drawing.Size(300, 68);
            this.textEdit7.Location = new System.Drawing.Point(90, 5);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Size = new System.Drawing.Size(200, 20);
            this.simpleButton6.Location = new System.Drawing.Point(130, 35);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(75, 24);
            this.simpleButton6.Text = "OK";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.simpleButton7.Location = new System.Drawing.Point(215, 35);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(75, 24);
            this.simpleButton7.Text = "Otkaži";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(752, 470);
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.buttonEdit1);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.textEdit4);
            this.Controls.Add(this.textEdit5);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.layoutControlGroup2);
            this.Controls.Add(this.layoutControlGroup3);
            this.Controls.Add(this.layoutControlGroup4);
            this.Controls.Add(this.layoutControlGroup5);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Prilelin - zadaci za backup";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.layoutControlGroup2.ResumeLayout(false);
            this.layoutControlGroup3.ResumeLayout(false);
            this.layoutControlGroup4.ResumeLayout(false);
            this.layoutControlGroup5.ResumeLayout(false);
            this.flyoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TimeEdit timeEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.TimeEdit timeEdit2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.TimeEdit timeEdit3;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
