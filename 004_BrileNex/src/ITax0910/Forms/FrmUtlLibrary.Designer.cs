namespace BrileNex.ITax0910.Forms
{
    partial class FrmUtlLibrary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvLibrry = new System.Windows.Forms.DataGridView();
            this.dgvcBook_Cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPublished_Yr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBook_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPublished_By = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPurchase_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcStored_Place = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIssued_To = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcIssued_Dt_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLibrry)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(692, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // dgvLibrry
            // 
            this.dgvLibrry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLibrry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcBook_Cd,
            this.dgvcPublished_Yr,
            this.dgvcBook_Title,
            this.dgvcCategory,
            this.dgvcAuthor,
            this.dgvcPublished_By,
            this.dgvcSubject,
            this.dgvcCost,
            this.dgvcPurchase_Dt_Str,
            this.dgvcStored_Place,
            this.dgvcIssued_To,
            this.dgvcIssued_Dt_Str,
            this.dgvcRemarks});
            this.dgvLibrry.Location = new System.Drawing.Point(12, 12);
            this.dgvLibrry.Name = "dgvLibrry";
            this.dgvLibrry.RowHeadersWidth = 25;
            this.dgvLibrry.Size = new System.Drawing.Size(755, 386);
            this.dgvLibrry.TabIndex = 2;
            this.dgvLibrry.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
            this.dgvLibrry.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgvLibrry);
            this.dgvLibrry.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcBook_Cd
            // 
            this.dgvcBook_Cd.DataPropertyName = "Book_Cd";
            this.dgvcBook_Cd.Frozen = true;
            this.dgvcBook_Cd.HeaderText = "Book\u00A0Code";
            this.dgvcBook_Cd.Name = "dgvcBook_Cd";
            this.dgvcBook_Cd.Width = 80;
            // 
            // dgvcPublished_Yr
            // 
            this.dgvcPublished_Yr.DataPropertyName = "Published_Yr";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Format = "#";
            this.dgvcPublished_Yr.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcPublished_Yr.Frozen = true;
            this.dgvcPublished_Yr.HeaderText = "Year";
            this.dgvcPublished_Yr.Name = "dgvcPublished_Yr";
            this.dgvcPublished_Yr.Width = 50;
            // 
            // dgvcBook_Title
            // 
            this.dgvcBook_Title.DataPropertyName = "Book_Title";
            this.dgvcBook_Title.Frozen = true;
            this.dgvcBook_Title.HeaderText = "Book\u00A0Title";
            this.dgvcBook_Title.Name = "dgvcBook_Title";
            this.dgvcBook_Title.Width = 200;
            // 
            // dgvcCategory
            // 
            this.dgvcCategory.DataPropertyName = "Category";
            this.dgvcCategory.Frozen = true;
            this.dgvcCategory.HeaderText = "Category";
            this.dgvcCategory.Name = "dgvcCategory";
            this.dgvcCategory.Width = 80;
            // 
            // dgvcAuthor
            // 
            this.dgvcAuthor.DataPropertyName = "Author";
            this.dgvcAuthor.HeaderText = "Author";
            this.dgvcAuthor.Name = "dgvcAuthor";
            // 
            // dgvcPublished_By
            // 
            this.dgvcPublished_By.DataPropertyName = "Published_By";
            this.dgvcPublished_By.HeaderText = "Published\u00A0By";
            this.dgvcPublished_By.Name = "dgvcPublished_By";
            // 
            // dgvcSubject
            // 
            this.dgvcSubject.DataPropertyName = "Subject";
            this.dgvcSubject.HeaderText = "Subject";
            this.dgvcSubject.Name = "dgvcSubject";
            // 
            // dgvcCost
            // 
            this.dgvcCost.DataPropertyName = "Cost";
            this.dgvcCost.HeaderText = "Price";
            this.dgvcCost.Name = "dgvcCost";
            // 
            // dgvcPurchase_Dt_Str
            // 
            this.dgvcPurchase_Dt_Str.DataPropertyName = "Purchase_Dt_Str";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = "dd/mm/yyyy";
            this.dgvcPurchase_Dt_Str.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcPurchase_Dt_Str.HeaderText = "Purchase\u00A0Date";
            this.dgvcPurchase_Dt_Str.Name = "dgvcPurchase_Dt_Str";
            // 
            // dgvcStored_Place
            // 
            this.dgvcStored_Place.DataPropertyName = "Stored_Place";
            this.dgvcStored_Place.HeaderText = "Stored\u00A0Rack";
            this.dgvcStored_Place.Name = "dgvcStored_Place";
            // 
            // dgvcIssued_To
            // 
            this.dgvcIssued_To.DataPropertyName = "Issued_To";
            this.dgvcIssued_To.HeaderText = "Issued\u00A0To";
            this.dgvcIssued_To.Name = "dgvcIssued_To";
            // 
            // dgvcIssued_Dt_Str
            // 
            this.dgvcIssued_Dt_Str.DataPropertyName = "Issued_Dt_Str";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = "dd/mm/yyyy";
            this.dgvcIssued_Dt_Str.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcIssued_Dt_Str.HeaderText = "Issued\u00A0Date";
            this.dgvcIssued_Dt_Str.Name = "dgvcIssued_Dt_Str";
            // 
            // dgvcRemarks
            // 
            this.dgvcRemarks.DataPropertyName = "Remarks";
            this.dgvcRemarks.HeaderText = "Remarks";
            this.dgvcRemarks.Name = "dgvcRemarks";
            // 
            // FrmUtlLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.dgvLibrry);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmUtlLibrary";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Library  Maintenance";
            this.Shown += new System.EventHandler(this.ShownFrmMstLibrry);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLibrry)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvLibrry;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBook_Cd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPublished_Yr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBook_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAuthor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPublished_By;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPurchase_Dt_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcStored_Place;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcIssued_To;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcIssued_Dt_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcRemarks;
    }
}
