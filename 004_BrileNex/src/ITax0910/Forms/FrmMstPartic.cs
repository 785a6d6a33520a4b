/*
 * Shows the stored particulars in an editable grid for the user to maintain, and saves the user's
 * edits and deletions. Items created earlier in the session come first in the grid and are
 * highlighted; they come from the data manager's new-items list, and the stored items are loaded
 * after them. Edits and deletions are collected in two lists as the grid raises events, and a save
 * sends both lists in one call. Unsaved changes are tracked by a flag that enables Save, and that
 * flag drives the save prompt when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Forms
{
	internal class FrmMstPartic : Form 
	{
		private System.ComponentModel.IContainer components = null;

		private Button btnSave;
		private CheckBox cbxMstPSort;
		private DataGridView dgvMstPartic;
		private DataGridViewComboBoxColumn dgvcModul_Categ;
		private DataGridViewTextBoxColumn dgvcPartic_Desc;

		bool mControlsChanged = false;
		bool mCloseThisForm = false;

		iClientInterface mClientInterface = null;
		iGuiITax         mDataMngr        = null;

		/// <summary>
		/// Stored items the user deleted, sent as the deletion set on save.
		/// </summary>
		List<Mst_Partic> mDeletedItems   = new List<Mst_Partic>();
		/// <summary>
		/// Items to write on save; starts with all of the session's new items, and grows as cells
		/// change.
		/// </summary>
		List<Mst_Partic> mModifiedItems  = new List<Mst_Partic>();

		System.ComponentModel.BindingList<Mst_Partic> mListItems = null ;
//-----/48> General Methods--------------------

		//-------------
		public FrmMstPartic(iClientInterface pClientInterface)
		{
			mClientInterface = pClientInterface;
			mDataMngr        = mClientInterface.ITax;

			InitializeComponent();

			CustomInitialize();
		}
		
		//------------
		void CustomInitialize()
		{
			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

			Utils_Gui.SetButtonProperties(this.btnSave	, Messages.Gui_ToolTip_BtnSave
											, false, ConstBttn.KlrSave, "btnSave"	, Cursors.Hand);
			
			ListControlItem.AssignListToDgvcCombo(dgvcModul_Categ, UtilsApp.StringPairs(CategPartic.sCategPartic
							,  CategPartic.iCategPartic, false));
			
			dgvMstPartic.AutoGenerateColumns = false;
		}

		
		/// <summary>
		/// Loads data on Shown rather than in the constructor, so a load failure can close the form
		/// after it has appeared.
		/// </summary>
		void ShownFrmMstPartic(object sender, EventArgs e)
		{
			RetrieveData ( );
			if (mCloseThisForm) { Close();}
		}

		void RetrieveData()
		{
			try
			{
				//1> Mst_Partic Info
				MstParticList mList = new MstParticList();

				//1.1> First items from list of new particulars created in session
				foreach (Mst_Partic i in mDataMngr.NewParticItemsList)
				{
					if (UtilsString.HasContent(i.Partic_Desc))
					{
						mList.Add(i);
					}
				}
				// Every session item is queued for saving, including ones with no description that
				// were left out of the grid.
				mModifiedItems.AddRange(mDataMngr.NewParticItemsList );

				//1.2> Then items from db.
				MstParticInfo mMstParaInfo = new MstParticInfo();
				mMstParaInfo = mDataMngr.MstParticRetrieve(mMstParaInfo);
				// Stored items are appended after the session items, so any rows with Row_Id -1
				// sit at the top of the grid.
				mList.AddRange( new List<Mst_Partic>(mMstParaInfo.MstPartic_Data) );

				//2> Set data source for datagrid
				mListItems = new BindingList<Mst_Partic>(mList);
				dgvMstPartic.DataSource = mListItems;
				Utils_Gui.KeepDgvNewRow(dgvMstPartic, mListItems);
				
				//3> Set the first row of the sinle added items to highlight from others
				foreach (DataGridViewRow r in dgvMstPartic.Rows)
				{
					Mst_Partic i = (Mst_Partic) r.DataBoundItem;
					if (i != null)
					{
						if (i.Row_Id == -1)
						{
							r.DefaultCellStyle.BackColor = Color.Aqua;
						}
						else 
						{
							break;
						}
					}
				}
				// Attached only after binding, so that loading the grid does not count as a user
				// change.
				dgvMstPartic.CellValueChanged += new DataGridViewCellEventHandler(this.ControlsChangedHandler);
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
				mCloseThisForm = true;
			}
		}

		//-------------
		bool ControlsChanged
		{
			get {return mControlsChanged;}
			set 
			{
				mControlsChanged = value;
				// Setting false does not disable Save again; only setting true changes the button.
				if (value == true)
				{
					btnSave.Enabled	     = true;
				}
			}
		}

		//------------
		private void ControlsChangedHandler(object pSender, EventArgs pEvent)
		{
			ControlsChanged = true;
		}

		//---------
		private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
		{
			UtilsErrors.DgvDataErrorEvent((DataGridView) sender, e);
		}

		//-------------
		void UsrDeletgRowDgv(object sender, DataGridViewRowCancelEventArgs e)
		{
			ControlsChanged = true;
			
			Mst_Partic mMstPartic = (Mst_Partic)e.Row.DataBoundItem;
			// Row_Id -1 marks an item that is not in the store yet, so there is nothing to delete
			// there. Dropping it from the modified list keeps it from being written.
			if (mMstPartic.Row_Id != -1)
			{
				mDeletedItems.Add(mMstPartic);
			}
			if (mModifiedItems.Contains(mMstPartic))
			{
				mModifiedItems.Remove(mMstPartic);
			}
		}

		//---------
		void CvcDgvMstPartic(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex -1 is the header row, which has no bound item.
			if (e.RowIndex != -1)
			{
				Mst_Partic mMstPartic = (Mst_Partic)dgvMstPartic.Rows[e.RowIndex].DataBoundItem;
				if (mModifiedItems.Contains(mMstPartic) == false)
				{
					mModifiedItems.Add(mMstPartic);
				}
			}
		}

//-----------------------------------------
		private void ClickBtnSave(object sender, EventArgs e)
		{
			DoSave(true);
		}

		//----------
		bool DoSave(bool bShowMsg)
		{
			bool bStatus = true;
			// With nothing queued, no call is made and the result is still true, so closing goes
			// ahead.
			if ( mModifiedItems.Count != 0 || mDeletedItems.Count != 0)
			{
				try
				{
					MstParticInfo mMstPartic = new MstParticInfo();
					mMstPartic.MstPartic_Del  = mDeletedItems.ToArray();
					mMstPartic.MstPartic_Data = mModifiedItems.ToArray();
					
					mDataMngr.MstParticSave(mMstPartic);

					MessageBox.Show("STANDARD PARTICULARS Module Saved . . ."
						, Messages.Gen_HdgModuleSaved
						, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					// Cleared before Close so that FrmClosing does not prompt again.
					ControlsChanged = false;
					//3.3>Remove this forms data from new items list in the data manager
					mDataMngr.NewParticItemsList.Clear() ;

					this.Close();
				}
				catch (Exception exc)
				{
					// A failed save returns false; FrmClosing uses that to keep the form open.
					bStatus = false;
					mClientInterface.DisplayException(exc);
				}
			}
			else
			{
				if (bShowMsg)
				{
					MessageBox.Show("No modifications to Save . . ."
						, "No Changes  !!"
						, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			return bStatus;
		}

		//---------
		private void FrmClosing(object sender, FormClosingEventArgs e)
		{
			if (ControlsChanged == true)
			{
				DialogResult usrInput = MessageBox.Show(
					 Messages.Gui_MsgSaveChanges
					, Messages.Gui_HdgSaveChanges
					, MessageBoxButtons.YesNo, MessageBoxIcon.Question
					, MessageBoxDefaultButton.Button1);
			                         
				if (usrInput.Equals(DialogResult.Yes))
				{ e.Cancel = ! DoSave(false);}
				else
				{this.Dispose(true);}
			}
		}

		//---------
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//---------
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.cbxMstPSort = new CheckBox();
			this.btnSave = new Button();
			this.dgvMstPartic = new DataGridView();
			this.dgvcModul_Categ = new DataGridViewComboBoxColumn();
			this.dgvcPartic_Desc = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvMstPartic)).BeginInit();
			this.SuspendLayout();
			// 
			// cbxMstPSort
			// 
			this.cbxMstPSort.BackColor = SystemColors.Info;
			this.cbxMstPSort.Cursor = Cursors.Hand;
			this.cbxMstPSort.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.cbxMstPSort.Location = new Point(660, 200);
			this.cbxMstPSort.Name = "cbxMstPSort";
			this.cbxMstPSort.Size = new Size(72, 15);
			this.cbxMstPSort.TabIndex = 3;
			this.cbxMstPSort.Text = "S O R T";
			this.cbxMstPSort.UseVisualStyleBackColor = false;
			// 
			// btnSave
			// 
			this.btnSave.ForeColor = SystemColors.ControlText;
			this.btnSave.Location = new Point(656, 376);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(72, 26);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new EventHandler(this.ClickBtnSave);
			// 
			// dgvMstPartic
			// 
			this.dgvMstPartic.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMstPartic.Columns.AddRange(new DataGridViewColumn[] {
				this.dgvcModul_Categ,
				this.dgvcPartic_Desc});
			this.dgvMstPartic.Location = new Point(16, 18);
			this.dgvMstPartic.Name = "dgvMstPartic";
			this.dgvMstPartic.Size = new Size(587, 404);
			this.dgvMstPartic.TabIndex = 4;
			this.dgvMstPartic.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.UsrDeletgRowDgv);
			this.dgvMstPartic.CellValueChanged += new DataGridViewCellEventHandler(this.CvcDgvMstPartic);
			this.dgvMstPartic.DataError += new DataGridViewDataErrorEventHandler(this.DataErrDgv);
			// 
			// dgvcModul_Categ
			// 
			this.dgvcModul_Categ.DataPropertyName = "Modul_Categ";
			dataGridViewCellStyle1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dgvcModul_Categ.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvcModul_Categ.HeaderText = "Module";
			this.dgvcModul_Categ.Name = "dgvcModul_Categ";
			this.dgvcModul_Categ.Resizable = DataGridViewTriState.True;
			this.dgvcModul_Categ.SortMode = DataGridViewColumnSortMode.Automatic;
			this.dgvcModul_Categ.Width = 125;
			// 
			// dgvcPartic_Desc
			// 
			this.dgvcPartic_Desc.DataPropertyName = "Partic_Desc";
			dataGridViewCellStyle2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dgvcPartic_Desc.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvcPartic_Desc.HeaderText = "Particulars  /  Scripts";
			this.dgvcPartic_Desc.Name = "dgvcPartic_Desc";
			this.dgvcPartic_Desc.Width = 400;
			// 
			// FrmMstPartic
			// 
			this.AutoScaleDimensions = new SizeF(7F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(779, 434);
			this.Controls.Add(this.dgvMstPartic);
			this.Controls.Add(this.cbxMstPSort);
			this.Controls.Add(this.btnSave);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new Size(787, 468);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(787, 468);
			this.Name = "FrmMstPartic";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Particular  Master  Maintenance";
			this.Shown += new EventHandler(this.ShownFrmMstPartic);
			this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgvMstPartic)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
