using System.Windows.Forms;

namespace BrileNex.Billg0910.Forms
{
    partial class FrmMstBylCatgory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button btnSave;
        private DataGridView dgvMstBylCatgory;
        private DataGridViewTextBoxColumn dgvcCatgory_Code;
        private DataGridViewTextBoxColumn dgvcCatgory_Desc;
        private System.Windows.Forms.Label lblMstBylCatgory;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvMstBylCatgory = new System.Windows.Forms.DataGridView();
            this.dgvcCatgory_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcCatgory_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMstBylCatgory = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMstBylCatgory)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(684, 395);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // dgvMstBylCatgory
            // 
            this.dgvMstBylCatgory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMstBylCatgory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcCatgory_Code,
            this.dgvcCatgory_Desc});
            this.dgvMstBylCatgory.Location = new System.Drawing.Point(119, 30);
            this.dgvMstBylCatgory.Name = "dgvMstBylCatgory";
            this.dgvMstBylCatgory.Size = new System.Drawing.Size(536, 390);
            this.dgvMstBylCatgory.TabIndex = 3;
            this.dgvMstBylCatgory.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgv);
            this.dgvMstBylCatgory.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.UsrDeletdRowDgv);
            this.dgvMstBylCatgory.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // dgvcCatgory_Code
            // 
            this.dgvcCatgory_Code.DataPropertyName = "Catgory_Code";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvcCatgory_Code.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcCatgory_Code.HeaderText = "Short-Code";
            this.dgvcCatgory_Code.MaxInputLength = 6;
            this.dgvcCatgory_Code.Name = "dgvcCatgory_Code";
            this.dgvcCatgory_Code.Width = 75;
            // 
            // dgvcCatgory_Desc
            // 
            this.dgvcCatgory_Desc.DataPropertyName = "Catgory_Desc";
            this.dgvcCatgory_Desc.HeaderText = "Category Description";
            this.dgvcCatgory_Desc.MaxInputLength = 50;
            this.dgvcCatgory_Desc.Name = "dgvcCatgory_Desc";
            this.dgvcCatgory_Desc.Width = 400;
            // 
            // lblMstBylCatgory
            // 
            this.lblMstBylCatgory.BackColor = System.Drawing.Color.Tan;
            this.lblMstBylCatgory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMstBylCatgory.Location = new System.Drawing.Point(119, 13);
            this.lblMstBylCatgory.Name = "lblMstBylCatgory";
            this.lblMstBylCatgory.Size = new System.Drawing.Size(536, 15);
            this.lblMstBylCatgory.TabIndex = 4;
            this.lblMstBylCatgory.Text = "Billing  Categories";
            this.lblMstBylCatgory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmMstBylCatgory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Cyan;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.lblMstBylCatgory);
            this.Controls.Add(this.dgvMstBylCatgory);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmMstBylCatgory";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Master  Maintenance  of  Billing  Categories";
            this.Shown += new System.EventHandler(this.ShownFrmMstCateg);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMstBylCatgory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
