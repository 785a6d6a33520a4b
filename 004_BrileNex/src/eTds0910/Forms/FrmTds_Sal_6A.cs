/*
 * Shows a plain dialog that edits a salary record's Chapter VIA rows directly in the BindingList
 * the caller passes in, with no revision states or totals. The grid is bound to that list and its
 * section combo is filled from the master parameters. The handler the caller supplies is attached
 * to both cell changes and row deletions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.eTds0910.Forms
{
	internal class FrmTds_Sal_6A : Form
	{
		// ============================================================
		//	Instance Declarations
		// ============================================================
		private DataGridView dgvSalOthrs;
		private DataGridViewTextBoxColumn dgvcSO_O_Desc;
		private DataGridViewComboBoxColumn dgvcSO_Ded_Sectn;
		private DataGridViewTextBoxColumn dgvcSO_O_Amt;

		private Tds_Sal_Mn mMain = null;
		/// <summary>
		/// The caller's list. The grid adds and removes rows in it directly.
		/// </summary>
		private BindingList<Tds_Sal_Othr> mblSalOthr = null;

		private IContainer components = null;
		// ============================================================
		#region CONSTRCNTR & DESTRCNTR/ Dispose
		public FrmTds_Sal_6A(Tds_Sal_Mn pMain, BindingList<Tds_Sal_Othr> pOthr, EventHandler pControlsChanged)
		{
			this.mMain = pMain;
			this.mblSalOthr = pOthr;

			// The controls must exist before PostInitialisation binds the grid.
			InitializeComponent();
			PostInitialisation();

			// One EventHandler fits both grid events, because their argument types derive from
			// EventArgs. This lets the caller track changes through a single handler.
			this.dgvSalOthrs.CellValueChanged += new DataGridViewCellEventHandler(pControlsChanged);
			this.dgvSalOthrs.UserDeletedRow += new DataGridViewRowEventHandler(pControlsChanged);
		}

		private void PostInitialisation()
		{
			this.Text = this.mMain.De_Name + " : (VIA entries)";
			this.dgvSalOthrs.AutoGenerateColumns = false;
			this.dgvSalOthrs.DataSource = this.mblSalOthr;
			Utils_Gui.KeepDgvNewRow(this.dgvSalOthrs, this.mblSalOthr);

			var alLstIds = new List<String>();
			var alLstDesc = new List<String>();
			// Same lookup as in the revision dialog: each parameter found under the prefix with
			// length prefix + 3 supplies a combo text and the fixed code stored in P_Fix_Cd.
			foreach (Parameter pTemp in ((ParamColl)MasterParams.Instance)["eTds6A-", "eTds6A-".Length + 3])
			{
				alLstDesc.Add(pTemp.P_Sections.PadRight(6) + " - " + pTemp.P_Items);
				alLstIds.Add(pTemp.P_Fix_Cd);
			}
			ListControlItem.AssignListToDgvcCombo(dgvcSO_Ded_Sectn, UtilsApp.StringPairs(alLstDesc.ToArray(), alLstIds.ToArray(), true));
		}
		// ============================================================
		private void FrmClsg_SalOthrs(Object sender, FormClosingEventArgs e)
		{
			// Commits any cell still being edited so the value reaches the caller's list before
			// the dialog closes.
			dgvSalOthrs.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
		}
		// ============================================================
		private void DataErrDgv(Object sender, DataGridViewDataErrorEventArgs e)
		{
			UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
		}

		// ============================================================
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion CONSTRCNTR & DESTRCNTR/ Dispose

		// ============================================================
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			DataGridViewCellStyle styleColHeaders = new DataGridViewCellStyle();
			DataGridViewCellStyle styleRowHeaders = new DataGridViewCellStyle();
			DataGridViewCellStyle styleDesc = new DataGridViewCellStyle();
			DataGridViewCellStyle styleSectn = new DataGridViewCellStyle();
			DataGridViewCellStyle styleAmt = new DataGridViewCellStyle();
			this.dgvSalOthrs = new DataGridView();
			this.dgvcSO_O_Desc = new DataGridViewTextBoxColumn();
			this.dgvcSO_Ded_Sectn = new DataGridViewComboBoxColumn();
			this.dgvcSO_O_Amt = new DataGridViewTextBoxColumn();
			((ISupportInitialize)(this.dgvSalOthrs)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvSalOthrs
			// 
			this.dgvSalOthrs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			styleColHeaders.Alignment = DataGridViewContentAlignment.MiddleLeft;
			styleColHeaders.BackColor = SystemColors.Control;
			styleColHeaders.Font = new Font("Andale Mono", 9F, FontStyle.Bold);
			styleColHeaders.ForeColor = SystemColors.WindowText;
			styleColHeaders.SelectionBackColor = SystemColors.Highlight;
			styleColHeaders.SelectionForeColor = SystemColors.HighlightText;
			styleColHeaders.WrapMode = DataGridViewTriState.True;
			this.dgvSalOthrs.ColumnHeadersDefaultCellStyle = styleColHeaders;
			this.dgvSalOthrs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSalOthrs.Columns.AddRange(new DataGridViewColumn[] {
				this.dgvcSO_O_Desc,
				this.dgvcSO_Ded_Sectn,
				this.dgvcSO_O_Amt});
			this.dgvSalOthrs.Location = new Point(11, 13);
			this.dgvSalOthrs.Name = "dgvSalOthrs";
			styleRowHeaders.Alignment = DataGridViewContentAlignment.MiddleLeft;
			styleRowHeaders.BackColor = SystemColors.Control;
			styleRowHeaders.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			styleRowHeaders.ForeColor = SystemColors.WindowText;
			styleRowHeaders.SelectionBackColor = SystemColors.Highlight;
			styleRowHeaders.SelectionForeColor = SystemColors.HighlightText;
			styleRowHeaders.WrapMode = DataGridViewTriState.True;
			this.dgvSalOthrs.RowHeadersDefaultCellStyle = styleRowHeaders;
			this.dgvSalOthrs.RowHeadersWidth = 25;
			this.dgvSalOthrs.RowTemplate.Height = 18;
			this.dgvSalOthrs.Size = new Size(547, 282);
			this.dgvSalOthrs.TabIndex = 8;
			// 
			// dgvcSO_O_Desc
			// 
			this.dgvcSO_O_Desc.DataPropertyName = "O_Desc";
			styleDesc.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dgvcSO_O_Desc.DefaultCellStyle = styleDesc;
			this.dgvcSO_O_Desc.HeaderText = "P a r t i c u l a r s";
			this.dgvcSO_O_Desc.MaxInputLength = 30;
			this.dgvcSO_O_Desc.Name = "dgvcSO_O_Desc";
			this.dgvcSO_O_Desc.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvcSO_O_Desc.Width = 330;
			// 
			// dgvcSO_Ded_Sectn
			// 
			this.dgvcSO_Ded_Sectn.DataPropertyName = "P_Fix_Cd";
			styleSectn.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dgvcSO_Ded_Sectn.DefaultCellStyle = styleSectn;
			this.dgvcSO_Ded_Sectn.DisplayStyleForCurrentCellOnly = true;
			this.dgvcSO_Ded_Sectn.DropDownWidth = 250;
			this.dgvcSO_Ded_Sectn.HeaderText = "Sections";
			this.dgvcSO_Ded_Sectn.Name = "dgvcSO_Ded_Sectn";
			this.dgvcSO_Ded_Sectn.ToolTipText = "Select section for Deduction under Chapter VIA . . .";
			// 
			// dgvcSO_O_Amt
			// 
			this.dgvcSO_O_Amt.DataPropertyName = "O_Amt";
			styleAmt.Alignment = DataGridViewContentAlignment.MiddleRight;
			styleAmt.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			styleAmt.Format = "N0";
			styleAmt.NullValue = null;
			this.dgvcSO_O_Amt.DefaultCellStyle = styleAmt;
			this.dgvcSO_O_Amt.HeaderText = "Amount";
			this.dgvcSO_O_Amt.MaxInputLength = 15;
			this.dgvcSO_O_Amt.Name = "dgvcSO_O_Amt";
			this.dgvcSO_O_Amt.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvcSO_O_Amt.Width = 90;
			// 
			// FrmTds_Sal_6A
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(567, 308);
			this.Controls.Add(this.dgvSalOthrs);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTds_Sal_6A";
			this.FormClosing += new FormClosingEventHandler(this.FrmClsg_SalOthrs);
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(this.dgvSalOthrs)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
