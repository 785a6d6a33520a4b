/*
 * Lets the user edit user parameters in a property grid and saves them back through the data
 * manager. On Shown, the tab pages are cycled and the parameters are loaded. They are wrapped in a
 * type descriptor keyed by parameter code, using the "UP" entry of MasterParams, and shown in the
 * grid. A property change marks the form dirty and enables Save. A save first copies three
 * parameters into the client's properties and then writes all parameters through the data manager.
 * Closing with unsaved changes asks whether to save, and a failed save cancels the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Forms;

using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;

namespace BrileNex.ITax0910.Forms
{
	internal class FrmMstUserPara : Form 
	{
		private System.ComponentModel.IContainer components = null;

		private TabPage tpUsrPara;
		private TabControl tabControl;
		private Label lblUserPara;
		private PropertyGrid pgUserPara;
		protected internal Button btnSave;

		bool mCloseThisForm       = false;
		bool mControlsChanged     = false;

		iClientInterface mClientInterface = null;
		iGuiITax         mDataMngr        = null;

		/// <summary>
		/// Every retrieved parameter; DoSave sends all of them, not only the changed ones.
		/// </summary>
		List<UserParam>  mParamUsr   = new List<UserParam>();

	//-----/48> General Methods--------------------

		//-------------
		public FrmMstUserPara(iClientInterface pClientInterface)
		{
			mClientInterface = pClientInterface;
			mDataMngr        = mClientInterface.ITax;

			InitializeComponent();

			CustomInitialize();
		}
		
		//------------
		void CustomInitialize()
		{
			this.SuspendLayout();

			Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

			Utils_Gui.SetButtonProperties(this.btnSave	, Messages.Gui_ToolTip_BtnSave
											, false, ConstBttn.KlrSave, "btnSave"	, Cursors.Hand);
		
			Utils_Gui.SetTabPgKlr(new TabPage[]{this.tpUsrPara}
								,ConstantsGui.KlrScrn_DE ,"");

			this.ResumeLayout(false);
		}

		//-------------
		void RetrieveData()
		{
			try
			{
				UserParamInfo mParaUsrInfo  = new UserParamInfo();
				mParaUsrInfo = mDataMngr.UserParamRetrieve(mParaUsrInfo);

				mParamUsr.AddRange( mParaUsrInfo.UserPrm);

				Dictionary<string, UserParam> mDict  = new Dictionary<string, UserParam>();

				foreach (UserParam i in mParaUsrInfo.UserPrm)
				{
					// Keyed by P_Fix_Cd; if two parameters share a code, the later one replaces
					// the earlier.
					mDict[i.P_Fix_Cd] = i;
				}

				this.pgUserPara.SelectedObject 
					= new UserParamTypeDesc(MasterParams.Instance["UP"], mDict);

				//X> This events handlers should be attached only after all the
				//	 the datagrid data sources are properly attached to the datagrids
				pgUserPara.PropertyValueChanged   +=new PropertyValueChangedEventHandler(this.ControlsChangedHandler);
				ControlsChanged = false;
				btnSave.Enabled = false ;
			}
			catch (Exception exc)
			{
				mClientInterface.DisplayException(exc);
				mCloseThisForm = true;
			}
		}

		//---------------------
		void ShownFrmAnxUserP(object sender, EventArgs e)
		{
			Utils_Gui.CycleThroughTabPages(tabControl);
			
			RetrieveData ( );
			if (mCloseThisForm) { Close();}
			// Reset after loading, so the form starts with no pending changes.
			ControlsChanged = false;
		}

		//-------------
		bool ControlsChanged
		{
			get 
			{ return mControlsChanged;}
			set 
			{
				mControlsChanged = value;
			}
		}

		//------------
		private void ControlsChangedHandler(object pSender, EventArgs pEvent)
		{
			ControlsChanged = true;
			btnSave.Enabled	     = true;
		}

		private void ClickBtnSave(object sender, EventArgs e)
		{
			DoSave();
		}

		//----------
		bool DoSave()
		{
			bool       bStatus = true;
			// With no change the method returns true without saving, which lets the form close.
			if ( ControlsChanged)
			{
				try
				{
					UserParamInfo mParaUsrInfo  = new UserParamInfo();
					mParaUsrInfo.UserPrm = mParamUsr.ToArray();
					UserParams mParams = new UserParams();
					mParams.AddRange(mParaUsrInfo.UserPrm);

					//-----
					mClientInterface.Props.EscapeKey         = mParams.GetByPFixCd("UpCly_Ky_Esc").U_Value.Equals("Y");
					mClientInterface.Props.RepoZoomPc        = Convert.ToInt32(mParams.GetByPFixCd("UpCly_RepoZoomPc").U_Value);
					mClientInterface.Props.RepoFont          = mParams.GetByPFixCd("UpCly_RepoFont").U_Value;

					mDataMngr.UserParamSave(mParaUsrInfo);

					MessageBox.Show("USER PARAMETER Module  Saved . . ."
						, Messages.Gen_HdgModuleSaved
						, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					// Cleared before Close so that FrmClosing does not ask again.
					ControlsChanged = false;
					this.Close();
				}
				catch (Exception exc)
				{
					bStatus = false;
					mClientInterface.DisplayException(exc);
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
				{ e.Cancel = ! DoSave();}
				else
				{Dispose(true);}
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
			this.tabControl = new TabControl();
			this.tpUsrPara = new TabPage();
			this.pgUserPara = new PropertyGrid();
			this.lblUserPara = new Label();
			this.btnSave = new Button();
			this.tabControl.SuspendLayout();
			this.tpUsrPara.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Appearance = TabAppearance.Buttons;
			this.tabControl.Controls.Add(this.tpUsrPara);
			this.tabControl.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.HotTrack = true;
			this.tabControl.Location = new Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new Size(773, 427);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			// 
			// tpUsrPara
			// 
			this.tpUsrPara.BorderStyle = BorderStyle.FixedSingle;
			this.tpUsrPara.Controls.Add(this.pgUserPara);
			this.tpUsrPara.Controls.Add(this.lblUserPara);
			this.tpUsrPara.Controls.Add(this.btnSave);
			this.tpUsrPara.Location = new Point(4, 25);
			this.tpUsrPara.Name = "tpUsrPara";
			this.tpUsrPara.Size = new Size(765, 398);
			this.tpUsrPara.TabIndex = 0;
			this.tpUsrPara.Text = "Parameters";
			this.tpUsrPara.ToolTipText = "Set Various Default Options";
			this.tpUsrPara.UseVisualStyleBackColor = true;
			// 
			// pgUserPara
			// 
			this.pgUserPara.Font = new Font("Andale Mono", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pgUserPara.Location = new Point(19, 24);
			this.pgUserPara.Name = "pgUserPara";
			this.pgUserPara.PropertySort = PropertySort.Categorized;
			this.pgUserPara.Size = new Size(639, 369);
			this.pgUserPara.TabIndex = 4;
			this.pgUserPara.ToolbarVisible = false;
			// 
			// lblUserPara
			// 
			this.lblUserPara.BackColor = Color.Tan;
			this.lblUserPara.Location = new Point(18, 6);
			this.lblUserPara.Name = "lblUserPara";
			this.lblUserPara.Size = new Size(640, 17);
			this.lblUserPara.TabIndex = 3;
			this.lblUserPara.Text = "Set  various   S/w  Options  as  per  Firm's  Policy";
			this.lblUserPara.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnSave
			// 
			this.btnSave.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Location = new Point(676, 345);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(72, 37);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save ";
			this.btnSave.Click += new EventHandler(this.ClickBtnSave);
			// 
			// FrmMstUserPara
			// 
			this.AutoScaleDimensions = new SizeF(7F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Gray;
			this.ClientSize = new Size(779, 434);
			this.Controls.Add(this.tabControl);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new Size(787, 468);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(787, 468);
			this.Name = "FrmMstUserPara";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = " User  Parameters  Maintenance";
			this.Shown += new EventHandler(this.ShownFrmAnxUserP);
			this.FormClosing += new FormClosingEventHandler(this.FrmClosing);
			this.tabControl.ResumeLayout(false);
			this.tpUsrPara.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
