/*
 * Shows a dialog for revising the Chapter VIA deduction rows of one salary record. It binds the
 * caller's list of Tds_Sal_Othr rows to a grid through a BindingList, so adding or removing rows
 * in the grid changes that list directly. Every row carries a RevisionState that the handlers move
 * between create, change, delete-mark and restore, colouring the row to match. Deleting an
 * existing row does not remove it; the row stays in the list marked as deleted, and Shift+Delete
 * brings it back. After each change, two totals (80C-type codes and all other codes) are
 * recomputed and coloured against the totals stored on the main record. The grid can only be
 * edited when the main record itself is in the Create state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.eTds0910.Forms
{
	internal class FrmTds_Sal_6A_Rev : Form
	{
		// ============================================================
		//	Instance Declarations
		// ============================================================
		public Boolean mControlsChanged = false;


		private DataGridView dgvSalOthrs;
		private DataGridViewTextBoxColumn dgvcSO_O_Desc;
		private DataGridViewComboBoxColumn dgvcSO_Ded_Sectn;
		private DataGridViewTextBoxColumn dgvcSO_O_Amt;

		private TextBox tbTotal80C;
		private TextBox tbTotalOth;

		private Label lblTotal80C;
		private Label lblTotalOther;


		private iClientInterface mClientInterface = null;
		private Tds_Sal_Mn mMain = null;
		/// <summary>
		/// The caller's own list. Rows added or removed through the grid land in it, because the
		/// BindingList below wraps this list instead of copying it.
		/// </summary>
		private List<Tds_Sal_Othr> mSalOthr = null;
		private BindingList<Tds_Sal_Othr> mblWrkgNtrys = null;

		private IContainer components = null;

		/// <summary>
		/// Row and total-box colours by state: yellow for a manual change, blue for an automatic
		/// change, coral for a delete mark, green for a new row or a total that went from zero to a
		/// value.
		/// </summary>
		private static readonly System.Drawing.Color Klr_ModifyManl = System.Drawing.Color.LightYellow;
		private static readonly System.Drawing.Color Klr_ModifyAuto = System.Drawing.Color.LightBlue;
		private static readonly System.Drawing.Color Klr_Delete = System.Drawing.Color.LightCoral;
		private static readonly System.Drawing.Color Klr_Add = System.Drawing.Color.LightGreen;
		// ============================================================
		#region CONSTRCNTR & DESTRCNTR/ Dispose
		public FrmTds_Sal_6A_Rev(iClientInterface pClientInterface, Tds_Sal_Mn pMain, List<Tds_Sal_Othr> pOthr)
		{
			this.mClientInterface = pClientInterface;
			this.mMain = pMain;
			this.mSalOthr = pOthr;
			// Wrapping the list means the caller sees every add and removal without any copy-back
			// step.
			this.mblWrkgNtrys = new BindingList<Tds_Sal_Othr>(this.mSalOthr);

			// The controls must exist before CustomInitialize binds the grid and fills the combo
			// column.
			InitializeComponent();
			CustomInitialize();

			// Handlers on the same event run in subscription order, so the changed flag is set
			// before the row state and totals are updated.
			dgvSalOthrs.CellValueChanged += new DataGridViewCellEventHandler(ControlsChangedHandler);
			dgvSalOthrs.CellValueChanged += new DataGridViewCellEventHandler(dgvSal_CellValueChanged);
		}

		private void CustomInitialize()
		{
			this.SuspendLayout();

			this.Text = this.mMain.De_Name + " : (VIA entries)";
			this.dgvSalOthrs.AutoGenerateColumns = false;

			this.dgvSalOthrs.DataSource = this.mblWrkgNtrys;
			Utils_Gui.KeepDgvNewRow(this.dgvSalOthrs, this.mblWrkgNtrys);
			// Every row later added through the grid gets the Create state. Subscribed after the grid
			// is bound, so it follows the grid's own handler (Mono's grid has the row of an item added
			// only then).
			this.mblWrkgNtrys.ListChanged += new ListChangedEventHandler(mblWrkgNtrys_ListChanged);

			var alLstIds = new List<String>();
			var alLstDesc = new List<String>();
			// The master parameter collection is read with the prefix and a length of prefix
			// length + 3. Each parameter supplies a display text and its fixed code. For example,
			// section "80C" is padded to six characters and becomes "80C    - " followed by its
			// items.
			foreach (Parameter pTemp in ((ParamColl)MasterParams.Instance)["eTds6A-", "eTds6A-".Length + 3])
			{
				alLstDesc.Add(pTemp.P_Sections.PadRight(6) + " - " + pTemp.P_Items);
				alLstIds.Add(pTemp.P_Fix_Cd);
			}
			// The combo column shows the description but stores the fixed code in P_Fix_Cd.
			// ResetTbTotals groups rows by that code.
			ListControlItem.AssignListToDgvcCombo(dgvcSO_Ded_Sectn, UtilsApp.StringPairs(alLstDesc.ToArray(), alLstIds.ToArray(), true));

			// Totals and their colours are filled in once before any edit, so the boxes start out
			// compared with the main record.
			ResetTbTotals();

			// Any state of the main record other than Create leaves the rows view-only: no edits,
			// no added rows and no deleted rows.
			if (!(mMain.RevisionState == Tds_Sal_Vo.Create))
			{
				this.dgvSalOthrs.ReadOnly = true;
				this.dgvSalOthrs.AllowUserToAddRows = false;
				this.dgvSalOthrs.AllowUserToDeleteRows = false;
			}

			this.ResumeLayout(false);
		}

		// ============================================================
		private void mblWrkgNtrys_ListChanged(Object sender, ListChangedEventArgs e)
		{
			// The new row sits at e.NewIndex both in the list and in the grid. It is tagged Create
			// so later cell edits skip the changed-versus-unchanged check.
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// new row added
				Tds_Sal_Othr tTemp = this.mblWrkgNtrys[e.NewIndex];
				tTemp.RevisionState = Tds_Sal_Vo.Create;

				dgvSalOthrs.Rows[e.NewIndex].DefaultCellStyle.BackColor = Klr_Add;
			}

			// After a removal, the grid row now at the removed index is reset to white.
			if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				dgvSalOthrs.Rows[e.NewIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
			}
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
		#region Handle Controls-Changed & Other
		private Boolean ControlsChanged
		{
			set
			{
				this.mControlsChanged = value;
			}
			get
			{
				return (this.mControlsChanged);
			}

		}

		// ============================================================
		private void ControlsChangedHandler(Object pSender, EventArgs pEvent)
		{
			// Takes plain EventArgs so the same method can be attached to the grid's cell events.
			this.ControlsChanged = true;
		}

		// ============================================================
		private void FrmClsg_SalOthrs(Object sender, FormClosingEventArgs e)
		{
			// Commits a cell still in edit mode so its value reaches the bound row before the
			// caller reads the list.
			dgvSalOthrs.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
		}
		// ============================================================
		private void DataErrDgv(Object sender, DataGridViewDataErrorEventArgs e)
		{
			// Grid conversion errors, such as text typed into the amount column, are passed to the
			// shared error handler.
			UtilsErrors.DgvDataErrorEvent((DataGridView)sender, e);
		}

		// ============================================================
		private void UsrDeletgRowDgv(Object sender, DataGridViewRowCancelEventArgs e)
		{
			// Only rows in the Create state are really removed, and only they set the changed
			// flag. For the listed existing states the deletion is cancelled and the row stays in
			// the list as a read-only coral delete mark. NoChange and Retrieve both become
			// Retrieve, manual states become DeleteManl, and automatic states become DeleteAuto.
			// Any state not listed lets the removal go ahead without setting the flag.
			Boolean HasSetControlsChanged = false;
			DataGridViewRow dr = e.Row;
			if ((dr != null) && (dr.DataBoundItem != null) && (dr.DataBoundItem is Tds_Sal_Othr))
			{
				Tds_Sal_Othr tTemp = (Tds_Sal_Othr)e.Row.DataBoundItem;
				switch (tTemp.RevisionState)
				{
					case Tds_Sal_Vo.Create:
						HasSetControlsChanged = true;
						break;

					case Tds_Sal_Vo.NoChange:
					case Tds_Sal_Vo.Retrieve:
						e.Cancel = true;
						tTemp.RevisionState = Tds_Sal_Vo.Retrieve;
						dr.ReadOnly = true;
						dr.DefaultCellStyle.BackColor = Klr_Delete;
						break;

					case Tds_Sal_Vo.ModifyManl:
					case Tds_Sal_Vo.DeleteManl:
						e.Cancel = true;
						tTemp.RevisionState = Tds_Sal_Vo.DeleteManl;
						dr.ReadOnly = true;
						dr.DefaultCellStyle.BackColor = Klr_Delete;
						break;

					case Tds_Sal_Vo.ModifyAuto:
					case Tds_Sal_Vo.DeleteAuto:
						e.Cancel = true;
						tTemp.RevisionState = Tds_Sal_Vo.DeleteAuto;
						dr.ReadOnly = true;
						dr.DefaultCellStyle.BackColor = Klr_Delete;
						break;
				}

				if (HasSetControlsChanged)
					this.ControlsChanged = true;
			}
		}
		// ============================================================
		private void dgvSal_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
		{
			// Updates the edited row's state and then recomputes the totals.
			DataGridView dGridView = (DataGridView)sender;
			Int32 rowIndex = e.RowIndex;
			Int32 colIndex = e.ColumnIndex;

			// Header cells report an index of -1 and are ignored, but the totals below are still
			// recomputed.
			if ((rowIndex >= 0) && (colIndex >= 0) && (rowIndex < dGridView.Rows.Count))
			{
				DataGridViewRow dRow = dGridView.Rows[rowIndex];

				//---------------------------------------------
				if ((dRow.DataBoundItem != null) && (dRow.DataBoundItem is Tds_Sal_Othr))
				{
					Tds_Sal_Othr tRow = (Tds_Sal_Othr)dRow.DataBoundItem;

					// Rows in the Create state stay Create whatever is edited. Any other row
					// becomes ModifyManl if HasChangedManual reports a change, or returns to
					// NoChange with the default colour if it does not. So editing a value back to
					// its stored value clears the mark.
					if (!(tRow.RevisionState == Tds_Sal_Vo.Create))
					{
						if (tRow.HasChangedManual())
						{
							tRow.RevisionState = Tds_Sal_Vo.ModifyManl;
							dRow.DefaultCellStyle.BackColor = Klr_ModifyManl;
						}
						else
						{
							tRow.RevisionState = Tds_Sal_Vo.NoChange;
							dRow.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
						}
					}
				}

			}

			ResetTbTotals();
		}

		// ============================================================
		private void ResetTbTotals()
		{
			// Every row in the list is summed except rows marked deleted (auto or by hand), which
			// stay in the list. Example: an "e:061…" row of 50000 and an "e:062_80CCD" row of 10000
			// give 80C = 60000, and any other code of 20000 gives Others = 20000.
			Double _SalOthrs80C = 0.0;
			Double _SalOthrsOth = 0.0;

			foreach (Tds_Sal_Othr tOthr in mblWrkgNtrys)
			{
				if ((tOthr.RevisionState == Tds_Sal_Vo.DeleteAuto) || (tOthr.RevisionState == Tds_Sal_Vo.DeleteManl))
					continue;
				if ((tOthr.P_Fix_Cd.StartsWith("e:061")) || (tOthr.P_Fix_Cd == "e:062_80CCC") || (tOthr.P_Fix_Cd == "e:062_80CCD"))
				{
					_SalOthrs80C += tOthr.O_Amt;
				}
				else
				{
					_SalOthrsOth += tOthr.O_Amt;
				}
			}

			this.tbTotal80C.Text = _SalOthrs80C.ToString();
			this.tbTotalOth.Text = _SalOthrsOth.ToString();

			// Compares the new sums with the totals held on the main record.
			CompareTotal(this.tbTotal80C, this.mMain.SalOthrTotal80C, _SalOthrs80C);
			CompareTotal(this.tbTotalOth, this.mMain.SalOthrTotalOth, _SalOthrsOth);
		}

		// ============================================================
		private void CompareTotal(TextBox tbTotal, Double pOldValue, Double pNewValue)
		{
			// Worked example: old 0 and new 5000 gives green; old 40000 and new 0 gives coral; old
			// 40000 and new 45000 gives yellow; old and new equal, or both zero, clears the
			// colour.
			if ((pOldValue == 0.0) && (pNewValue == 0.0))
			{
				tbTotal.BackColor = System.Drawing.Color.Empty;
			}
			else if ((pOldValue == 0.0) && (pNewValue > 0.0))
			{
				tbTotal.BackColor = Klr_Add;
			}
			else if ((pOldValue != 0.0) && (pNewValue == 0.0))
			{
				tbTotal.BackColor = Klr_Delete;
			}
			else if (pOldValue != pNewValue)
			{
				tbTotal.BackColor = Klr_ModifyManl;
			}
			else if (pOldValue == pNewValue)
			{
				tbTotal.BackColor = System.Drawing.Color.Empty;
			}
		}
		// ============================================================
		private void ShowCurrList()
		{
			// Runs from Shown, once the grid has its rows, so states carried in from the caller's
			// list are coloured. NoChange rows keep the default colour. Rows in Retrieve or either
			// delete state are also made read-only.
			foreach (DataGridViewRow dr in dgvSalOthrs.Rows)
			{
				Tds_Sal_Othr tSalOthr = (Tds_Sal_Othr)dr.DataBoundItem;
				// Rows with no bound item, such as the grid's new-row line, are skipped.
				if (tSalOthr != null)
				{
					switch (tSalOthr.RevisionState)
					{
						case Tds_Sal_Vo.Create:
							dr.DefaultCellStyle.BackColor = Klr_Add;
							break;

						case Tds_Sal_Vo.Retrieve:
						case Tds_Sal_Vo.DeleteAuto:
						case Tds_Sal_Vo.DeleteManl:
							dr.ReadOnly = true;
							dr.DefaultCellStyle.BackColor = Klr_Delete;
							break;

						case Tds_Sal_Vo.ModifyAuto:
							dr.DefaultCellStyle.BackColor = Klr_ModifyAuto;
							break;

						case Tds_Sal_Vo.ModifyManl:
							dr.DefaultCellStyle.BackColor = Klr_ModifyManl;
							break;
					}
				}
			}
		}
		#endregion Handle Controls-Changed & Other
		// ============================================================
		private void FrmTds_Rev_Shown(object sender, EventArgs e)
		{
			ShowCurrList();
		}

		// ============================================================
		private void dgvSal6A_KeyDown(Object sender, KeyEventArgs e)
		{
			// Shift+Delete on the current row undoes a delete mark set by UsrDeletgRowDgv.
			// Retrieve goes back to NoChange, DeleteManl to ModifyManl and DeleteAuto to
			// ModifyAuto, and the row becomes editable again. SuppressKeyPress stops the key from
			// acting any further.
			if (!e.Handled)
			{
				var dgv = (DataGridView)sender;
				DataGridViewRow dr = dgv.CurrentRow;
				if (dr != null)
				{
					Tds_Sal_Othr tRow = (Tds_Sal_Othr)dr.DataBoundItem;
					if (tRow != null)
					{
						if ((e.Shift) && (e.KeyCode == Keys.Delete))
						{
							Utils_Gui.WARNLOGGER.Debug("6A RevState: " + tRow.RevisionState);
							switch (tRow.RevisionState)
							{
								case Tds_Sal_Vo.Retrieve:
									tRow.RevisionState = Tds_Sal_Vo.NoChange;
									dr.DefaultCellStyle.BackColor = System.Drawing.Color.White;
									dr.ReadOnly = false;
									e.SuppressKeyPress = true;
									break;

								case Tds_Sal_Vo.DeleteManl:
									tRow.RevisionState = Tds_Sal_Vo.ModifyManl;
									dr.DefaultCellStyle.BackColor = Klr_ModifyManl;
									dr.ReadOnly = false;
									e.SuppressKeyPress = true;
									break;

								case Tds_Sal_Vo.DeleteAuto:
									tRow.RevisionState = Tds_Sal_Vo.ModifyAuto;
									dr.DefaultCellStyle.BackColor = Klr_ModifyAuto;
									dr.ReadOnly = false;
									e.SuppressKeyPress = true;
									break;
							}

							// The flag is set for any Shift+Delete on a bound row, even when the
							// row carried no delete mark.
							this.ControlsChanged = true;
						}
					}
				}
			}
		}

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
			this.tbTotal80C = new TextBox();
			this.tbTotalOth = new TextBox();
			this.lblTotal80C = new Label();
			this.lblTotalOther = new Label();
			((ISupportInitialize)(this.dgvSalOthrs)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvSalOthrs
			// 
			this.dgvSalOthrs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			styleColHeaders.Alignment = DataGridViewContentAlignment.MiddleLeft;
			styleColHeaders.BackColor = SystemColors.Control;
			styleColHeaders.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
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
			styleRowHeaders.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			styleRowHeaders.ForeColor = SystemColors.WindowText;
			styleRowHeaders.SelectionBackColor = SystemColors.Highlight;
			styleRowHeaders.SelectionForeColor = SystemColors.HighlightText;
			styleRowHeaders.WrapMode = DataGridViewTriState.True;
			this.dgvSalOthrs.RowHeadersDefaultCellStyle = styleRowHeaders;
			this.dgvSalOthrs.RowHeadersWidth = 25;
			this.dgvSalOthrs.RowTemplate.Height = 18;
			this.dgvSalOthrs.Size = new Size(547, 257);
			this.dgvSalOthrs.TabIndex = 8;
			this.dgvSalOthrs.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
			this.dgvSalOthrs.KeyDown += new KeyEventHandler(this.dgvSal6A_KeyDown);
			// 
			// dgvcSO_O_Desc
			// 
			this.dgvcSO_O_Desc.DataPropertyName = "O_Desc";
			styleDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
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
			styleSectn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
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
			styleAmt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			styleAmt.Format = "N0";
			styleAmt.NullValue = null;
			this.dgvcSO_O_Amt.DefaultCellStyle = styleAmt;
			this.dgvcSO_O_Amt.HeaderText = "Amount";
			this.dgvcSO_O_Amt.MaxInputLength = 15;
			this.dgvcSO_O_Amt.Name = "dgvcSO_O_Amt";
			this.dgvcSO_O_Amt.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvcSO_O_Amt.Width = 90;
			// 
			// tbTotal80C
			// 
			this.tbTotal80C.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.tbTotal80C.Location = new Point(138, 276);
			this.tbTotal80C.Name = "tbTotal80C";
			this.tbTotal80C.ReadOnly = true;
			this.tbTotal80C.Size = new Size(100, 20);
			this.tbTotal80C.TabIndex = 9;
			this.tbTotal80C.TextAlign = HorizontalAlignment.Right;
			// 
			// tbTotalOth
			// 
			this.tbTotalOth.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.tbTotalOth.Location = new Point(455, 276);
			this.tbTotalOth.Name = "tbTotalOth";
			this.tbTotalOth.ReadOnly = true;
			this.tbTotalOth.Size = new Size(100, 20);
			this.tbTotalOth.TabIndex = 9;
			this.tbTotalOth.TextAlign = HorizontalAlignment.Right;
			// 
			// lblTotal80C
			// 
			this.lblTotal80C.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblTotal80C.AutoSize = true;
			this.lblTotal80C.Location = new Point(54, 279);
			this.lblTotal80C.Name = "lblTotal80C";
			this.lblTotal80C.Size = new Size(53, 13);
			this.lblTotal80C.TabIndex = 10;
			this.lblTotal80C.Text = "Total 80C";
			// 
			// lblTotalOther
			// 
			this.lblTotalOther.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblTotalOther.AutoSize = true;
			this.lblTotalOther.Location = new Point(365, 279);
			this.lblTotalOther.Name = "lblTotalOther";
			this.lblTotalOther.Size = new Size(65, 13);
			this.lblTotalOther.TabIndex = 10;
			this.lblTotalOther.Text = "Total Others";
			// 
			// FrmTds_Sal_6A_Rev
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(567, 308);
			this.Controls.Add(this.lblTotalOther);
			this.Controls.Add(this.lblTotal80C);
			this.Controls.Add(this.tbTotalOth);
			this.Controls.Add(this.tbTotal80C);
			this.Controls.Add(this.dgvSalOthrs);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTds_Sal_6A_Rev";
			this.FormClosing += new FormClosingEventHandler(this.FrmClsg_SalOthrs);
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Shown += new EventHandler(this.FrmTds_Rev_Shown);
			((ISupportInitialize)(this.dgvSalOthrs)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
