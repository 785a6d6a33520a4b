/*
 * Menu click handlers of the MDI parent form for TDS and TCS work, all routed through one gate,
 * OpenForm. Each handler passes an access area and a single module to OpenForm. OpenForm asks
 * mServices to close the open child forms, unlocks the previously held module, checks the user's
 * permission and locks the new module, and only a true result lets the handler continue. The
 * handler then either builds a child form from a report type and the quarter chosen in
 * mni_eTdsQrtrNo and hands it to mServices.LoadAForm, or calls a report method on
 * mServices.TdsRepManager directly. The quarter is always SelectedIndex + 1, so index 0 gives
 * quarter 1 and index 3 gives quarter 4.
 */
#region Using Directives

using System;
using System.Windows.Forms;


using BrileNex.Apps0809.UI;
using BrileNex.Apps0809.UIServices;

using BrileNex.Apps0910;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.DBManager;
using BrileNex.Apps0910.UIControls;

using BrileNex.eTds0910.Forms;


#endregion

namespace BrileNex.Apps0910.Forms
{
    /// <summary>
    /// MDI Parent Form for CyraVel-Enterprise
    /// </summary>
    internal partial class FrmEntprsClient
    {
        #region // TDS   FORM LOADS .. . . .

        // * E-TDS . . .

        private void ClickMni_eTds26q_TxtFvuRvsd(object sender, EventArgs e)
        {
            // OpenForm must return true before anything is built. If permission is refused, the
            // lock fails, or the child forms do not close, the screen is left as it was.
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_TFV }))
            {
                // The last argument is true here and in every handler whose name ends in
                // TxtFvuRvsd, and false in the plain TxtFvu handlers. The quarter comes from the
                // menu selector; if nothing is selected there, SelectedIndex is -1 and quarter 0
                // is passed.
                Form frmTds_TxtFvu = new FrmTds_TxtFvu(this.mServices,
                    (int)eTdsReport.ETDS_26Q, this.mni_eTdsQrtrNo.SelectedIndex + 1, true);
                // The handler keeps no reference to the new form once LoadAForm has it, so from
                // here on mServices is the only holder of the child.
                this.mServices.LoadAForm(frmTds_TxtFvu);
            }//   if (this.OpenForm(..
        }//   Function...

        private void ClickMni_Tds26q_F27A(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_F27A }))
            {
                // Report handlers like this one build no form: TdsRepManager receives the report
                // type and quarter and produces the output itself, after the same OpenForm gate.
                this.mServices.TdsRepManager.Tds_F27A((int)eTdsReport.ETDS_26Q, this.mni_eTdsQrtrNo.SelectedIndex + 1);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tds26q_Ret(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_RET }))
            {
                this.mServices.TdsRepManager.Tds_Ret26Q((int)eTdsReport.ETDS_26Q, this.mni_eTdsQrtrNo.SelectedIndex + 1);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tds26q_F16a(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_F16A }))
            {
                // The Form 16A screen takes only the report type and never reads the quarter
                // selector, unlike the text-file and return handlers.
                Form frmTds_F16a = new FrmTds_F16a(this.mServices, (int)eTdsReport.ETDS_26Q);
                this.mServices.LoadAForm(frmTds_F16a);
            }//   if (this.OpenForm(..
        }//   Function...

        // * E-TCS . . .

        private void ClickMni_Tcs27eq_BylPay(object sender, EventArgs e)
        {
            // In this group the entry handlers (payments, computation, challans) gate on MNI_TDS.
            // The revised-challan, text-file, return and form handlers further down gate on
            // MNI_REPORT.
            if (this.OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTCS_27EQ_BYL }))
            {
                Form frmTds_BPentry = new FrmTds_BPentry(this.mServices, (int)eTdsReport.ETCS_27EQ);
                mServices.LoadAForm(frmTds_BPentry);
            }//   if ( this.OpenForm( ..
        }//    Function. . .

        private void ClickMni_Tcs27eq_Compute(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTCS_27EQ_CMPT }))
            {
                // The compute screen gets the report type only, so changing the quarter selector
                // has no effect on what it receives.
                Form frmTds_Calcu = new FrmTds_Calcu(this.mServices, (int)eTdsReport.ETCS_27EQ);
                this.mServices.LoadAForm(frmTds_Calcu);
            }//   if ( this.OpenForm( 
        }//    Function...

        private void ClickMni_Tcs27eq_ChllnGenrtn(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTCS_27EQ_CHN }))
            {
                // Among the 27EQ handlers, the quarter is passed only to challan entry, revised
                // challan, the text-file handlers, Form 27A and the return. The payment,
                // computation, challan-working, advance, adjustment and form screens omit it.
                Form frmTdsChllnWrkng = new FrmTds_ChllnWrkg(this.mServices, (int)eTdsReport.ETCS_27EQ);
                this.mServices.LoadAForm(frmTdsChllnWrkng);
            }//    if ( this.OpenForm(  
        }//    Function. . .

        private void ClickMni_Tcs27eq_ChllnAdv(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTCS_27EQ_ADVN }))
            {
                Form frmTdschllnAdv = new FrmTds_ChllnAdv(this.mServices, (int)eTdsReport.ETDS_26Q, (int)eTdsReport.ETDS_27EQ);
                this.mServices.LoadAForm(frmTdschllnAdv);
            }//   if ( this.OpenForm(
        }//   Function. . .

        private void ClickMni_Tcs27eq_ChllnBylAdj(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTCS_27EQ_BYL_ADJ }))
            {
                Form frmTds_BpChllnAdj = new FrmTds_BpChllnAdj(this.mServices, (int)eTdsReport.ETCS_27EQ);
                mServices.LoadAForm(frmTds_BpChllnAdj);
            }//   if ( this.OpenForm( .. 
        }//   Function. . .

        private void ClickMni_Tcs27eq_ChllnDe(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTCS_27EQ_CHN_DE }))
            {
                Form frmTdsChln = new FrmTds_ChllnRaw(this.mServices,
                   (int)eTdsReport.ETDS_27EQ, this.mni_eTdsQrtrNo.SelectedIndex + 1,
                   (int)eTdsReport.ETDS_27Q, (int)eTdsReport.ETDS_27Q);
                this.mServices.LoadAForm(frmTdsChln);
            }//    if ( this.OpenForm( .. 
        }//   Function. . .

        private void ClickMni_Tds27eq_RvsdChllnDe(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_27EQ_RCHN }))
            {
                // The revised challan screen receives a report type and the quarter. The 24Q and
                // 27Q handlers below construct it the same way with their own report type.
                Form frmTdsChllnRev = new FrmTds_ChllnRev(this.mServices,
                   (int)eTdsReport.ETDS_27EQ, this.mni_eTdsQrtrNo.SelectedIndex + 1);
                this.mServices.LoadAForm(frmTdsChllnRev);
            }// if ( this.OpenForm( .. 
        }//   Function...

        private void ClickMni_Tcs27eq_TxtFvu(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTCS_27EQ_TFV }))
            {
                // Plain text-file generation for 27EQ passes false as the last argument, in
                // contrast to the revised handler that follows it.
                Form frmTds_TxtFvu = new FrmTds_TxtFvu(this.mServices,
                    (int)eTdsReport.ETDS_27EQ, this.mni_eTdsQrtrNo.SelectedIndex + 1, false);
                this.mServices.LoadAForm(frmTds_TxtFvu);
            }//   if (this.OpenForm(..
        }//   Function...

        private void ClickMni_eTds27eq_TxtFvuRvsd(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_TFV }))
            {
                Form frmTds_TxtFvu = new FrmTds_TxtFvu(this.mServices,
                    (int)eTdsReport.ETDS_27EQ, this.mni_eTdsQrtrNo.SelectedIndex + 1, true);
                this.mServices.LoadAForm(frmTds_TxtFvu);
            }//   if (this.OpenForm(..
        }//   Function...

        private void ClickMni_Tcs27eq_F27A(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_F27A }))
            {
                this.mServices.TdsRepManager.Tds_F27A((int)eTdsReport.ETDS_27EQ, this.mni_eTdsQrtrNo.SelectedIndex + 1);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tcs27eq_Ret(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTCS_27EQ_RET }))
            {
                // The 27EQ return uses its own TdsRepManager method, just as 26Q and 24Q call
                // Tds_Ret26Q and Tds_Ret24Q.
                this.mServices.TdsRepManager.Tds_Ret27EQ((int)eTdsReport.ETDS_27EQ, this.mni_eTdsQrtrNo.SelectedIndex + 1);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tcs27eq_F27D(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_F16A }))
            {
                Form frmTds_F16a = new FrmTds_F16a(this.mServices, (int)eTdsReport.ETDS_27EQ);
                this.mServices.LoadAForm(frmTds_F16a);
            }//   if (this.OpenForm(..
        }//   Function...

        // * TDS 24Q . . .

        private void ClickMni_Tds24q_ChllnDe(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTDS_24Q_CDE }))
            {
                Form frmTdsChln = new FrmTds_ChllnRaw(this.mServices,
                    (int)eTdsReport.ETDS_24Q, this.mni_eTdsQrtrNo.SelectedIndex + 1,
                    (int)eTdsReport.ETCS_26Q, (int)eTdsReport.ETDS_27QD);
                this.mServices.LoadAForm(frmTdsChln);
            }//    if ( (this.OpenFor..
        }//   Function. . .

        private void ClickMni_Tds24q_RvsdChllnDe(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_RCHN }))
            {
                Form frmTdsChllnRev = new FrmTds_ChllnRev(this.mServices,
                   (int)eTdsReport.ETDS_24Q, this.mni_eTdsQrtrNo.SelectedIndex + 1);
                this.mServices.LoadAForm(frmTdsChllnRev);
            }//    if (this.OpenForm(..
        }//   Function...

        private void ClickMni_Tds24q_TxtFvu(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_24Q_TFV }))
            {
                Form frmTds_TxtFvu = new FrmTds_TxtFvu(this.mServices,
                    (int)eTdsReport.ETDS_24Q, this.mni_eTdsQrtrNo.SelectedIndex + 1, false);
                this.mServices.LoadAForm(frmTds_TxtFvu);
            }//   if (this.OpenForm(..
        }//   Function...

        private void mni_eTds24Q_TxtFvuRvsd_Click(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_RCHN }))
            {
                Form frmTds_TxtFvu = new FrmTds_TxtFvu(this.mServices,
                    (int)eTdsReport.ETDS_24Q, this.mni_eTdsQrtrNo.SelectedIndex + 1, true);
                this.mServices.LoadAForm(frmTds_TxtFvu);
            }//   if (this.OpenForm(..
        }//   Function...

        private void ClickMni_Tds24q_F27A(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_24Q_F27A }))
            {
                // 24Q calls the Tds_F27A_Sal variant of the Form 27A report, while the 26Q, 27EQ
                // and 27Q handlers call Tds_F27A.
                this.mServices.TdsRepManager.Tds_F27A_Sal((int)eTdsReport.ETDS_24Q, this.mni_eTdsQrtrNo.SelectedIndex + 1);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tds24q_Ret(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_24Q_RET }))
            {
                this.mServices.TdsRepManager.Tds_Ret24Q(1, this.mni_eTdsQrtrNo.SelectedIndex + 1);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tds24q_F16(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_24Q_F16 }))
            {
                Form frmTds_F16 = new FrmTds_F16(this.mServices,
                    (int)eTdsReport.ETCS_26Q, (int)eTdsReport.ETDS_27QD);
                this.mServices.LoadAForm(frmTds_F16);
            }//   if (this.OpenForm(..
        }//   Function...

        // * TDS 27Q . . .

        private void ClickMni_Tds27q_ChllnDe(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_TDS, true, new eModules[] { eModules.eTDS_27Q_CDE }))
            {
                Form frmTdsChln = new FrmTds_ChllnRaw(this.mServices,
                   (int)eTdsReport.ETDS_27Q, this.mni_eTdsQrtrNo.SelectedIndex + 1,
                   (int)eTdsReport.ETDS_27QD, (int)eTdsReport.ETCS_27Q);
                this.mServices.LoadAForm(frmTdsChln);
            }//   if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tds27q_RvsdChllnDe(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_27Q_RCHN }))
            {
                Form frmTdsChllnRev = new FrmTds_ChllnRev(this.mServices,
                   (int)eTdsReport.ETDS_27Q, this.mni_eTdsQrtrNo.SelectedIndex + 1);
                this.mServices.LoadAForm(frmTdsChllnRev);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tds27q_TxtFvu(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_27Q_TFV }))
            {
                Form frmTds_TxtFvu = new FrmTds_TxtFvu(this.mServices,
                    (int)eTdsReport.ETDS_27Q, this.mni_eTdsQrtrNo.SelectedIndex + 1, false);
                this.mServices.LoadAForm(frmTds_TxtFvu);
            }//   if (this.OpenForm(..
        }//   Function...

        private void ClickMni_eTds27q_TxtFvuRvsd(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_TFV }))
            {
                Form frmTds_TxtFvu = new FrmTds_TxtFvu(this.mServices,
                    (int)eTdsReport.ETDS_27Q, this.mni_eTdsQrtrNo.SelectedIndex + 1, true);
                this.mServices.LoadAForm(frmTds_TxtFvu);
            }//   if (this.OpenForm(..
        }//   Function...

        private void ClickMni_Tds27q_F27A(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_26Q_F27A }))
            {
                this.mServices.TdsRepManager.Tds_F27A((int)eTdsReport.ETDS_27Q, this.mni_eTdsQrtrNo.SelectedIndex + 1);
            }//    if (this.OpenFor..
        }//   Function...

        private void ClickMni_Tds27q_Ret(object sender, EventArgs e)
        {
            if (this.OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eCTDS_27Q_RET }))
            {
                System.Windows.Forms.MessageBox.Show("To be Implemented ...");
            }//    if (this.OpenFor..
        }//   Function...

        #endregion

        #region // REPIRT  FORM LOADS .. . . .

        /// <summary>
        /// Register reports take neither a report type nor a quarter; once the gate passes,
        /// TdsRepManager is called with no arguments and builds the report itself.
        /// </summary>
        private void ClickMni_TdsRepChllnReg(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_CHN_REG }))
            {
                this.mServices.TdsRepManager.TdsChllnReg();
            }//   if ( OpenForm(
        }//   Function...

        private void ClickMni_TdsRepChllnDdcteeReg(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_CHN_DDCTEE_REG }))
            {
                this.mServices.TdsRepManager.TdsChllnDdcteeReg();
            }//   if ( OpenForm(.. 
        }//   Function...

        private void ClickMni_TdsRepSmmryReg(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_SMMRY }))
            {
                this.mServices.TdsRepManager.TdsSummryReg();
            }//   if ( OpenForm(..
        }//   Function...

        private void ClickMni_TdsRepDdctdNotPd(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_DDCTD_NOT_PD }))
            {
                this.mServices.TdsRepManager.TdsDdctdNotPd();
            }//   if ( OpenForm(..
        }//   Function...

        private void ClickMni_TdsRep16aReg(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_16AREG }))
            {
                this.mServices.TdsRepManager.Tds_16aReg();
            }//   if ( OpenForm(..
        }//   Function...

        private void ClickMni_TdsRepDisallw40aReg(object sender, EventArgs e)
        {
            if (OpenForm(eAccessMngmnt.MNI_REPORT, true, new eModules[] { eModules.eTDS_40AREG }))
            {
                this.mServices.TdsRepManager.Tds_40aReg();
            }//   if ( OpenForm(..
        }//   Function...

        #endregion

        /// <summary>
        /// Returns true only when CloseForms succeeds, Permit gives Allow and LockModule returns
        /// true; every other path returns false. Callers treat false as the signal to do nothing
        /// further, since any message to the user has already been shown here.
        /// </summary>
        private bool OpenForm(eAccessMngmnt AccsMngmt, bool ClrCurForm, params eModules[] pModules)
        {
            // Starts false so that every early exit and every denied or failed branch reports
            // failure without a separate assignment.
            bool ParentLoad = false;

            // Closing comes first. If CloseForms returns false, the method returns before
            // UnlockModule, so the module locked for the current screen stays locked and no
            // permission check or message follows.
            if (this.mServices.CloseForms() == false)
            {
                return ParentLoad;
            }//    if (this.mServices.CloseForms() == false..

            // The previous module is released before the permission check. A denied or failed
            // request therefore ends with the old module unlocked and no new one locked.
            this.mServices.AccessMgmt.UnlockModule();

            // The Permit result chooses the branch. Any value other than the three handled cases
            // falls out of the switch and returns false with no message.
            switch (this.mServices.Permit(AccsMngmt))
            {
                case ePermission.Allow:
                    try
                    {
                        // The lock result is the only way to reach true. A false from LockModule
                        // returns false silently, because this branch shows no message.
                        if (this.mServices.AccessMgmt.LockModule(pModules) == true)
                        {
                            ParentLoad = true;
                        }//   if ( this.mServices.AccessMgmt.LockModule( 
                    }//    try..
                    catch (Exception exp)
                    {
                        // An exception from LockModule is shown through DisplayException instead
                        // of reaching the menu click handler, and ParentLoad stays false.
                        this.mServices.DisplayException(exp);
                    }//    catch..
                    break;

                case ePermission.NotPermitted:
                    // The message names the logged-in staff member and only the first entry of
                    // pModules, so any caller must pass at least one module; every caller here
                    // passes exactly one.
                    MessageBox.Show("'" + this.mServices.AccessMgmt.Info.Staff.Staff_Nm +
                        "' DOES NOT HAVE ADEQUATE RIGHTS FOR SELECTED MODULE  [" + pModules[0] +
                        "]" + "\n\nPlease Contact your ADMINISTRATOR for Assigning the same . . .",
                        " INADEQUATE RIGHTS  ! ! !",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case ePermission.NotLoggedIn:
                    // With no logged-in user the person is told to log in, and nothing is locked
                    // because the Allow branch never ran.
                    MessageBox.Show("Please LOGIN  &  Come Back   . . .", " UNIDENTIFIED  USER  ! ! !",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }//   switch..

            return ParentLoad;
        }//   Function...

        /// <summary>
        /// Disposes the components container only on an explicit Dispose (disposing true) and only
        /// when it exists. base.Dispose runs in both cases so the form's own resources are still
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }//    Forms..
}//    BrileNex.Apps0910.Forms..
