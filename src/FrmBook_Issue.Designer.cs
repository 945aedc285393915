using System;
using System.Drawing;
using System.Windows.Forms;

namespace LIBRARYPANEL
{
    partial class FrmBook_Issue
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private GroupBox groupBox1;
        private DateTimePicker dtpReturnDate;
        private DateTimePicker dtpIssueDate;
        private ComboBox cboBookName;
        private ComboBox cboCetegory;
        private ComboBox cboSudentName;
        private ComboBox cboClass;
        private TextBox txtIssueID;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private DataGridView dgv;
        private GroupBox groupBox3;
        private Button btnExit;
        private Button btnDelete;
        private Button btnIssue;
        private TextBox txtIR_ID;
        private ErrorProvider errorProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.dtpReturnDate = new DateTimePicker();
            this.dtpIssueDate = new DateTimePicker();
            this.cboBookName = new ComboBox();
            this.cboCetegory = new ComboBox();
            this.cboSudentName = new ComboBox();
            this.cboClass = new ComboBox();
            this.txtIssueID = new TextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.dgv = new DataGridView();
            this.groupBox3 = new GroupBox();
            this.btnExit = new Button();
            this.btnDelete = new Button();
            this.btnIssue = new Button();
            this.txtIR_ID = new TextBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgv).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.Maroon;
            this.label1.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(493, 58);
            this.label1.TabIndex = 0;
            this.label1.Text = "Book Issue/Receive";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpReturnDate);
            this.groupBox1.Controls.Add(this.dtpIssueDate);
            this.groupBox1.Controls.Add(this.cboBookName);
            this.groupBox1.Controls.Add(this.cboCetegory);
            this.groupBox1.Controls.Add(this.cboSudentName);
            this.groupBox1.Controls.Add(this.cboClass);
            this.groupBox1.Controls.Add(this.txtIssueID);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(5, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(488, 228);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // dtpReturnDate
            // 
            this.dtpReturnDate.CustomFormat = "dd-MM-yyyy";
            this.dtpReturnDate.Format = DateTimePickerFormat.Custom;
            this.dtpReturnDate.Location = new Point(169, 197);
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.Size = new Size(239, 20);
            this.dtpReturnDate.TabIndex = 6;
            // 
            // dtpIssueDate
            // 
            this.dtpIssueDate.CustomFormat = "dd-MM-yyyy";
            this.dtpIssueDate.Enabled = false;
            this.dtpIssueDate.Format = DateTimePickerFormat.Custom;
            this.dtpIssueDate.Location = new Point(169, 168);
            this.dtpIssueDate.Name = "dtpIssueDate";
            this.dtpIssueDate.Size = new Size(239, 20);
            this.dtpIssueDate.TabIndex = 5;
            // 
            // cboBookName
            // 
            this.cboBookName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBookName.FormattingEnabled = true;
            this.cboBookName.Location = new Point(169, 136);
            this.cboBookName.Name = "cboBookName";
            this.cboBookName.Size = new Size(239, 21);
            this.cboBookName.TabIndex = 4;
            // 
            // cboCetegory
            // 
            this.cboCetegory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCetegory.FormattingEnabled = true;
            this.cboCetegory.Location = new Point(169, 107);
            this.cboCetegory.Name = "cboCetegory";
            this.cboCetegory.Size = new Size(239, 21);
            this.cboCetegory.TabIndex = 3;
            this.cboCetegory.SelectedIndexChanged += new EventHandler(this.cboCetegory_SelectedIndexChanged);
            // 
            // cboSudentName
            // 
            this.cboSudentName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSudentName.FormattingEnabled = true;
            this.cboSudentName.Location = new Point(169, 80);
            this.cboSudentName.Name = "cboSudentName";
            this.cboSudentName.Size = new Size(239, 21);
            this.cboSudentName.TabIndex = 2;
            // 
            // cboClass
            // 
            this.cboClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboClass.FormattingEnabled = true;
            this.cboClass.Location = new Point(169, 49);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new Size(239, 21);
            this.cboClass.TabIndex = 1;
            this.cboClass.SelectedIndexChanged += new EventHandler(this.cboClass_SelectedIndexChanged);
            // 
            // txtIssueID
            // 
            this.txtIssueID.Enabled = false;
            this.txtIssueID.Location = new Point(169, 21);
            this.txtIssueID.Name = "txtIssueID";
            this.txtIssueID.Size = new Size(239, 20);
            this.txtIssueID.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.BackColor = Color.DimGray;
            this.label8.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(40, 51);
            this.label8.Name = "label8";
            this.label8.Size = new Size(111, 20);
            this.label8.TabIndex = 6;
            this.label8.Text = "Class :";
            // 
            // label7
            // 
            this.label7.BackColor = Color.DimGray;
            this.label7.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(40, 82);
            this.label7.Name = "label7";
            this.label7.Size = new Size(111, 18);
            this.label7.TabIndex = 5;
            this.label7.Text = "Student Name :";
            // 
            // label6
            // 
            this.label6.BackColor = Color.DimGray;
            this.label6.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(40, 109);
            this.label6.Name = "label6";
            this.label6.Size = new Size(111, 19);
            this.label6.TabIndex = 4;
            this.label6.Text = "Category :";
            // 
            // label5
            // 
            this.label5.BackColor = Color.DimGray;
            this.label5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(40, 138);
            this.label5.Name = "label5";
            this.label5.Size = new Size(111, 19);
            this.label5.TabIndex = 3;
            this.label5.Text = "Book Name :";
            // 
            // label4
            // 
            this.label4.BackColor = Color.DimGray;
            this.label4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(40, 168);
            this.label4.Name = "label4";
            this.label4.Size = new Size(111, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "Issue Date :";
            // 
            // label3
            // 
            this.label3.BackColor = Color.DimGray;
            this.label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(40, 197);
            this.label3.Name = "label3";
            this.label3.Size = new Size(111, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Return Date :";
            // 
            // label2
            // 
            this.label2.BackColor = Color.DimGray;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(40, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(111, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Issue ID :";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new Point(4, 369);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.Size = new Size(493, 179);
            this.dgv.TabIndex = 2;
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnExit);
            this.groupBox3.Controls.Add(this.btnDelete);
            this.groupBox3.Controls.Add(this.btnIssue);
            this.groupBox3.Location = new Point(5, 299);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(492, 65);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.DimGray;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.Location = new Point(291, 17);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(76, 36);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.DimGray;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(193, 17);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(79, 36);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnIssue
            // 
            this.btnIssue.BackColor = Color.DimGray;
            this.btnIssue.FlatStyle = FlatStyle.Flat;
            this.btnIssue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnIssue.ForeColor = Color.White;
            this.btnIssue.Location = new Point(96, 17);
            this.btnIssue.Name = "btnIssue";
            this.btnIssue.Size = new Size(78, 36);
            this.btnIssue.TabIndex = 0;
            this.btnIssue.Text = "Issue";
            this.btnIssue.UseVisualStyleBackColor = false;
            this.btnIssue.Click += new EventHandler(this.btnIssue_Click);
            // 
            // txtIR_ID
            // 
            this.txtIR_ID.Enabled = false;
            this.txtIR_ID.Location = new Point(729, 184);
            this.txtIR_ID.Name = "txtIR_ID";
            this.txtIR_ID.Size = new Size(32, 20);
            this.txtIR_ID.TabIndex = 16;
            this.txtIR_ID.Text = "0";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmBook_Issue
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkGray;
            this.ClientSize = new Size(502, 552);
            this.Controls.Add(this.txtIR_ID);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBook_Issue";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BOOK ISSUE/RECEIVE";
            this.Load += new EventHandler(this.FrmBook_Issue_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgv).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
