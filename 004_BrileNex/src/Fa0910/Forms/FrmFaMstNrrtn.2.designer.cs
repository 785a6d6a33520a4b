using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BrileNex.Apps0910.Library;
using BrileNex.Fa0910.Data;

namespace BrileNex.Fa0910.Forms
{
    partial class FrmFaMstNrrtn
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
            this.cbxMstSort = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvMstNrrtn = new System.Windows.Forms.DataGridView();
            this.lblMstNrrtn = new System.Windows.Forms.Label();
            this.dgvcNarration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMstNrrtn)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxMstSort
            // 
            this.cbxMstSort.BackColor = System.Drawing.SystemColors.Info;
            this.cbxMstSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbxMstSort.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxMstSort.Location = new System.Drawing.Point(651, 200);
            this.cbxMstSort.Name = "cbxMstSort";
            this.cbxMstSort.Size = new System.Drawing.Size(71, 15);
            this.cbxMstSort.TabIndex = 1;
            this.cbxMstSort.Text = "S O R T";
            this.cbxMstSort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxMstSort.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnSave.Location = new System.Drawing.Point(650, 326);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.ClickBtnSave);
            // 
            // dgvMstNrrtn
            // 
            this.dgvMstNrrtn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMstNrrtn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcNarration});
            this.dgvMstNrrtn.Location = new System.Drawing.Point(120, 31);
            this.dgvMstNrrtn.Name = "dgvMstNrrtn";
            this.dgvMstNrrtn.RowTemplate.Height = 40;
            this.dgvMstNrrtn.Size = new System.Drawing.Size(461, 395);
            this.dgvMstNrrtn.TabIndex = 3;
            this.dgvMstNrrtn.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.UsrDeletdRowDgv);
            this.dgvMstNrrtn.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
            // 
            // lblMstNrrtn
            // 
            this.lblMstNrrtn.BackColor = System.Drawing.Color.Tan;
            this.lblMstNrrtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMstNrrtn.Location = new System.Drawing.Point(120, 14);
            this.lblMstNrrtn.Name = "lblMstNrrtn";
            this.lblMstNrrtn.Size = new System.Drawing.Size(461, 15);
            this.lblMstNrrtn.TabIndex = 4;
            this.lblMstNrrtn.Text = "Default  Narrations";
            this.lblMstNrrtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvcNarration
            // 
            this.dgvcNarration.DataPropertyName = "Narration";
            this.dgvcNarration.HeaderText = "N a r r a t i o n s";
            this.dgvcNarration.MaxInputLength = 250;
            this.dgvcNarration.Name = "dgvcNarration";
            this.dgvcNarration.Width = 400;
            // 
            // FrmFaMstNrrtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.lblMstNrrtn);
            this.Controls.Add(this.dgvMstNrrtn);
            this.Controls.Add(this.cbxMstSort);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmFaMstNrrtn";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Narration  Master  Maintenance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.Shown += new System.EventHandler(this.ShownFrmMstNrrtn);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMstNrrtn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox cbxMstSort;
        private System.Windows.Forms.DataGridView dgvMstNrrtn;
        private System.Windows.Forms.Label lblMstNrrtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcNarration;
    }
}
