/*
 * Menu click handlers for the main client form that open master, annexure entry, report and
 * utility screens, plus a database backup. Most handlers call OpenForm with an access level, true
 * and a module value, and act only when it returns true. They then either build a form around the
 * shared mServices object and hand it to mServices.LoadAForm, or call a report method on
 * mServices.RepManager. The return-form and backup handlers first call mServices.CloseForms and go
 * on only when it returns true. The backup handler asks the remote connection for the backup as
 * one byte array and writes it to a file the user picks.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;


using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Abstraction;

namespace BrileNex.Apps0910.Forms
{
	internal partial class FrmEntprsClient : System.Windows.Forms.Form
	{
		/// <summary>
		/// The menu click only forwards to OpenMstParticForm, which holds the access check and form
		/// creation.
		/// </summary>
		private void ClickMniMstPartic(object sender, System.EventArgs e)
		{
			OpenMstParticForm();
		}
		
		private void OpenMstParticForm()
		{
			// Partic asks for Edit access; when OpenForm returns false no form is built and the
			// click does nothing.
			if (this.OpenForm(eAccessMngmnt.Edit,true,eModules.Partic))
			{
				Form mFormObj = new ITax0910.Forms.FrmMstPartic(mServices);
				mServices.LoadAForm(mFormObj);
			}
		}
		
		
		private void ClickMniMstAnxNotes(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Edit,true,eModules.AnxNotes))
			{
					Form mFormObj = new ITax0910.Forms.FrmMstAnxNotes(mServices);
					mServices.LoadAForm(mFormObj);						
			}		
		}

		private void ClickMniMstUserPara(object sender, System.EventArgs e)
		{
			// UserPara asks for View access, while the two master screens above ask for Edit.
			if (this.OpenForm(eAccessMngmnt.View,true,eModules.UserPara))
			{
				Form mFormObj = new ITax0910.Forms.FrmMstUserPara(mServices);
				mServices.LoadAForm(mFormObj);						
			}		
		}
		

		private void ClickMniAnxSalary(object sender, System.EventArgs e)
		{
			// Every annexure handler from here asks for Entry access for its own module before
			// building its form.
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.Salary))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxSalary(mServices);
				mServices.LoadAForm(mFormObj);						
			}		
		}

		private void ClickMniAnxSop(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.SOP))
			{
				// FrmAnxHp serves both SOP and OHP; the same module value is passed to OpenForm
				// and to the constructor, so the form is given the module it was opened for.
				Form mFormObj = new ITax0910.Forms.FrmAnxHp(mServices,eModules.SOP);
				mServices.LoadAForm(mFormObj);
			}		
		}


		private void ClickMniAnxOhp(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.OHP))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxHp(mServices,eModules.OHP);
				mServices.LoadAForm(mFormObj);						
			}		
		}

		private void ClickMniAnxBp(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.BP))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxBp(mServices);
				mServices.LoadAForm(mFormObj);						
			}		
		}

		private void ClickMniAnxBpSpecIncm(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.SpclI))
			{
				// FrmAnxBpSpecI takes an extra integer, here 1, alongside mServices.
				Form mFormObj = new ITax0910.Forms.FrmAnxBpSpecI(mServices,1);
				mServices.LoadAForm(mFormObj);						
			}		
		}

		private void ClickMniAnxBpPtnrBenf(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.Partnrs))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxBpPtnrBenf(mServices);
				mServices.LoadAForm(mFormObj);
					
			}		
		}

		private void ClickMniAnxBpSpf(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.SPF))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxBpSpf(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxBpPi(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.PersInc))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxBpPi(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxCgCurr(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.CurCG))
			{
				// FrmAnxCg also backs the NxtCG handler; this one passes 1 with CurCG, and the
				// next-year handler passes 2 with NxtCG.
				Form mFormObj = new ITax0910.Forms.FrmAnxCg(mServices,1);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxCgDmdIncm(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.DeemdI))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxCgDeemdI(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxCgNextYr(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.NxtCG))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxCg(mServices,2);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxIfos(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.IFOS))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxIfos(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxDuc6A(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.Duc6A))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxDuc6A( mServices );
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxUnAbsLoss(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.UnAbsLoss))
				{
				// The local is named formObject here but follows the same build-then-LoadAForm
				// path as the other handlers.
				Form formObject = new ITax0910.Forms.FrmAnxUnAbsLoss(mServices);
				mServices.LoadAForm(formObject);
			}		
		}

		private void ClickMniAnxTaxPd_AST(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.TaxPd_ASt))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxTaxPd_AST(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxMinorIncm(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.Minor))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxMinor(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxXmptIncm(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.XIncm))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxXmptIncm(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}
		

		private void ClickMniAnxXmpt_11(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.X_11))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxXmpt_11(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniAnxAopAgri(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.AopAgri))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxAopAgri(mServices);
				mServices.LoadAForm(mFormObj);
				
			}		
		}

		private void ClickMniAnxChllnNtry(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.ChllnEntry))
			{
				// FrmAnxChllnNtry is shared with the FBT challan handler, which passes 3 where
				// this one passes 2.
				Form mFormObj = new ITax0910.Forms.FrmAnxChllnNtry(mServices,2);
				mServices.LoadAForm(mFormObj);
					
			}		
			
		}


		private void ClickMniAnxDocXmptList(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.DocXmpts))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxDocsXmptList(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}


		private void ClickMniAnxAdvTxCal(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.AdvTx))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxAdvTxCal(mServices);
				mServices.LoadAForm(mFormObj);
			}		
				
		}

		private void ClickMniAnxCoDstrbtdProf(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.DeCoProf))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxCoDstrbtdProfit(mServices);
				mServices.LoadAForm(mFormObj);
			}		
						
		}

		
		private void ClickMniAnx_ItFa(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.Fa7BB))
			{
				// FrmAnxItFa is opened under module Fa7BB with the integer 1.
				Form mFormObj = new ITax0910.Forms.FrmAnxItFa(mServices,1);
				mServices.LoadAForm(mFormObj);
			}		
				
	
		}

		private void ClickMniAnxMiSpclRtIncm(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.SpecIRts))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxSpclIncm(mServices);
				mServices.LoadAForm(mFormObj);
			}		
						
	
		}

		private void ClickMniFbtEntries(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.FbtEntry))
			{
				// FrmAnxFringeBTax is opened with the integer 1 under the FbtEntry module.
				Form mFormObj = new ITax0910.Forms.FrmAnxFringeBTax(mServices,1);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniFbtRet(object sender, System.EventArgs e)
		{
			// CloseForms must return true before the access check runs. The access check uses the
			// FBT module, while the report call asks for IT_RetForm_8, so access and report use
			// different module values.
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FBT))
				{
					// RetForms prints the return form directly and loads no form through
					// LoadAForm.
					mServices.RepManager.RetForms(eModules.IT_RetForm_8);
				}		
			}
		}

		private void ClickMniFbtChllns(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.FBT_Chln))
			{
				Form mFormObj = new ITax0910.Forms.FrmAnxChllnNtry(mServices,3);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniFbtRetFiledReg(object sender, System.EventArgs e)
		{
			// Unlike the return-form handlers, this register report does not call CloseForms
			// first; it needs only PrintHandOver access for F_Filed_Reg.
			if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.F_Filed_Reg))
			{
				// FBT_RetFylgReg is called with the integer 1.
				this.mServices.RepManager.FBT_RetFylgReg(1);
			}		
		}

		
		private void ClickMniRepSofI(object sender, System.EventArgs e)
		{
			// The statement of income is produced straight from RepManager once PrintHandOver
			// access is granted, with no CloseForms call.
			if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.IncmStmnt))
			{
				mServices.RepManager.StmntOfIncome();
			}		
		}

		private void ClickMniRepOtherForms(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.OthrForm))
			{
				// These two report handlers open a selection form through LoadAForm instead of
				// calling RepManager directly.
				Form mFormObj = new ITax0910.Reports.FrmRepOtherForm(mServices);
				mServices.LoadAForm(mFormObj);						
			}		
		}

		private void ClickMniRepClyInfo(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.CplInfo))
			{
				Form mFormObj = new ITax0910.Reports.FrmRepClyInfo(mServices);
				mServices.LoadAForm(mFormObj);						
			}		
		}

		private void ClickMniRepRetFe1(object sender, System.EventArgs e)
		{
			// The return-form handlers share one pattern: CloseForms, then PrintHandOver access on
			// module FIELD_n, then RetForms with IT_RetForm_n. Here n is 1, and the pattern runs
			// through n = 7. If either check returns false nothing is printed.
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIELD))
				{
					mServices.RepManager.RetForms(eModules.IT_RetForm_1);
				}		
			}
		}

		private void ClickMniRepRetFe2(object sender, System.EventArgs e)
		{
			if (mServices.CloseForms())
			{
				// The module value is spelled FIEDL_2 here, unlike FIELD_3 to FIELD_7; it is the
				// value the access check uses for form 2.
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIEDL_2))
				{
					mServices.RepManager.RetForms(eModules.IT_RetForm_2);
				}		
			}
		}

		private void ClickMniRepRetFe3(object sender, System.EventArgs e)
		{
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIELD_3))
				{
					mServices.RepManager.RetForms(eModules.IT_RetForm_3);
				}		
			}
		}

		private void ClickMniRepRetFe4(object sender, System.EventArgs e)
		{
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIELD_4))
				{
					mServices.RepManager.RetForms(eModules.IT_RetForm_4);
				}		
			}
		}

		private void ClickMniRepRetFe5(object sender, System.EventArgs e)
		{
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIELD_5))
				{
					mServices.RepManager.RetForms(eModules.IT_RetForm_5);
				}		
			}
		}

		private void ClickMniRepRetFe6(object sender, System.EventArgs e)
		{
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIELD_6))
				{
					mServices.RepManager.RetForms(eModules.IT_RetForm_6);
				}		
			}
		}

		private void ClickMniRepRetFe7(object sender, System.EventArgs e)
		{
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIELD_7))
				{
					mServices.RepManager.RetForms(eModules.IT_RetForm_7);
				}		
			}
		}

		private void ClickMniRepRetF_Anx(object sender, System.EventArgs e)
		{
			if (mServices.CloseForms())
			{
				if (this.OpenForm(eAccessMngmnt.PrintHandOver,true,eModules.FIELD_Anx))
				{
					// The annexure report uses RetForms_Anx instead of RetForms, and passes
					// FIELD_Anx both to the access check and to the report call.
					mServices.RepManager.RetForms_Anx(eModules.FIELD_Anx);
				}		
			}
		}

		
		private void ClickMniUtlAppntmt(object sender, System.EventArgs e)
		{
			// The utility screens ask for Entry access for their own module, like the annexure
			// screens.
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.Appntmt))
			{
				Form mFormObj = new ITax0910.Forms.FrmUtlAppntmt(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniUtlLibrry(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.Libry))
			{
				Form mFormObj = new ITax0910.Forms.FrmUtlLibrary(mServices);
				mServices.LoadAForm(mFormObj);
			}		
					
		}

		private void ClickMniUtlInOut(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.InOut))
			{
				Form mFormObj = new ITax0910.Forms.FrmUtlInOut(mServices);
				mServices.LoadAForm(mFormObj);
			}		
					
		}


		private void ClickMniUtlOpMntnc(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.OpMntnc))
			{
				Form mFormObj = new ITax0910.Forms.FrmUtlOpMntnc(mServices);
				mServices.LoadAForm(mFormObj);
			}		
					
		}

		private void ClickMniUtlFileRevise(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.FRev))
			{
				// The FRev module opens FrmUtlCopyFileNo.
				Form mFormObj = new ITax0910.Forms.FrmUtlCopyFileNo(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniUtlMailLbl(object sender, System.EventArgs e)
		{
			if (this.OpenForm(eAccessMngmnt.Entry,true,eModules.MlLbl))
			{
				Form mFormObj = new ITax0910.Forms.FrmMlLblEml(mServices);
				mServices.LoadAForm(mFormObj);
			}		
		}

		private void ClickMniBackup(object sender, System.EventArgs e)
		{
			// Backup runs only after CloseForms returns true, and it makes no OpenForm access
			// check.
			if (mServices.CloseForms())
			{
				SaveFileDialog dialog = new SaveFileDialog();

				// ValidateNames and CheckPathExists make the dialog reject bad names and missing
				// folders before OK is accepted; DefaultExt adds ".bk" when the typed name has no
				// extension.
				dialog.ValidateNames = true;
				dialog.Title = "Save Backup File As :";
				dialog.DefaultExt = "bk";
				dialog.CheckPathExists = true;

				// Cancelling the save dialog ends the handler with nothing requested or written.
				if (dialog.ShowDialog().Equals(DialogResult.OK))
				{
					// A second OK/Cancel prompt warns that other users are blocked during backup;
					// Cancel stops here before the remote call.
					DialogResult dResult = MessageBox.Show("BACKUP takes some time . . . and \n\nOther USERS will not be able to Modify or Retrieve any Info during that time . . .",
						"About to Start BACKUP Procedure !!",
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Exclamation);

					if (dResult.Equals(DialogResult.OK))
					{
						// The stream is declared outside the try so the finally block can close it
						// on every path.
						Stream stream= null;
						try
						{
							Cursor.Current = Cursors.WaitCursor;
							BackupOptions bOptions = new BackupOptions();
							// The whole backup arrives as one in-memory byte array before any file
							// is opened, so a failing remote call throws before the target file is
							// created.
							byte[] bytes =  mServices.Connection.RemoteObject.Backup(bOptions);
							// FileMode.Create replaces any existing file at the chosen path.
							stream = new FileStream(dialog.FileName, FileMode.Create);
							stream.Write(bytes, 0, bytes.Length);
							stream.Flush();
							// The cursor is reset before the success message so the wait cursor is
							// not shown while the box is open.
							Cursor.Current = Cursors.Default;
							MessageBox.Show("BACKUP Done  &  File is copied on the specified Location  . . ."
								+ dialog.FileName,
								"BACKUP Successful !!",
								MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation);
						}
							
						catch (Exception exc)
						{
							// Errors from the remote call or the file write end up here; the
							// cursor is reset before DisplayException shows the error.
							Cursor.Current = Cursors.Default;
							this.mServices.DisplayException(exc);
						}
						finally
						{
							if (stream!=null)
							{
								// Errors from Close are swallowed so that they do not escape the
								// click handler from inside finally.
								try{stream.Close();}catch{}
							}
							// Resetting the cursor again here covers every exit from the try,
							// including the success path.
							Cursor.Current = Cursors.Default;
						}						
					}
				}
			}
		}

		private void Click_MniSingleFileBackup(object sender, System.EventArgs e)
		{
			// Single-file backup also needs CloseForms to return true, then opens FrmFileBackup
			// through LoadAForm with no OpenForm access check.
			if (mServices.CloseForms())
			{
				Form mFormObj = new FrmFileBackup(this.mServices);
				mServices.LoadAForm(mFormObj);
			}
		}
	}
}
