/*
 * Filters and numbers the rows entered in a NewPrmCtrl grid when its data is validated. The rows
 * to keep are left in the event's CurrFinal list, and the amount-summing paths also put their
 * total in the current Parameter's P_Amount. NewPrmCtrlEventArgs is built from a control,
 * snapshots its current rows, and carries cancel state and a message back to the caller.
 * NewPrmCtrlHelper<T> supplies the generic path, which drops zero-amount rows and stamps fix code,
 * counter and sections on each kept row through AssignValuesToParamObject. The three subclasses
 * switch on the parameter's P_Fix_Cd and send chosen codes to their own filters, falling back to
 * the generic path for any other code.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using log4net;

#endregion

namespace BrileNex.ITax0910.Forms
{
    /// <summary>
    /// Event data handed to a validate handler. The Cancel flag inherited from CancelEventArgs,
    /// together with CancelMessage, lets a handler reject the data with text to show. CurrFinal
    /// carries the rows the handler decided to keep.
    /// </summary>
    internal class NewPrmCtrlEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Control whose rows and current parameter the accessors read; Npc, CurrData and Param all
        /// go through it.
        /// </summary>
        private NewPrmCtrl mNpc = null;
        /// <summary>
        /// Holds the snapshot taken in the constructor until a helper replaces it with the list it
        /// built.
        /// </summary>
        private IList mCurrFinal = null;
        /// <summary>
        /// Stays null unless a handler cancels; the helpers below set it only together with Cancel
        /// = true.
        /// </summary>
        private string mCancelMsg = null;

        /// <summary>
        /// The constructor calls pNpc.CurrData() at once, so a null control throws here rather than
        /// later.
        /// </summary>
        public NewPrmCtrlEventArgs(NewPrmCtrl pNpc)
        {
            mNpc = pNpc;
            // ArrayList copies the element references into a new list, so later changes to the
            // control's list do not alter this snapshot, although the row objects themselves are
            // shared. The cast requires CurrData() to return an ICollection.
            mCurrFinal = new ArrayList((ICollection)pNpc.CurrData());
        }

        /// <summary>
        /// Helpers use this to reach the control's typed rows and its SectionsColumnVisible flag.
        /// </summary>
        public NewPrmCtrl Npc
        {
            get { return mNpc; }
        }

        // convenience. NPC handles this
        public List<T> CurrData<T>()
        {
            // Read live from the control on each call, so it reflects the grid and not any
            // filtering a helper has already stored in CurrFinal.
            return mNpc.CurrData<T>();
        }

        /// <summary>
        /// Parameter must be a class for the helpers' assignments to P_Amount through this getter
        /// to compile, so those writes change the control's CurrentParam object itself.
        /// </summary>
        public Parameter Param
        {
            get { return mNpc.CurrentParam; }
        }

        /// <summary>
        /// Accepts any IList, which is why helpers can store a plain List&lt;T&gt; or typed
        /// collections such as D6aCollection and BpOthrColl here.
        /// </summary>
        public IList CurrFinal
        {
            get { return mCurrFinal; }
            set { mCurrFinal = value; }
        }

        /// <summary>
        /// Text for the caller to show when Cancel is set; helpers build it with line breaks
        /// between the problem and the advice.
        /// </summary>
        public string CancelMessage
        {
            get { return mCancelMsg; }
            set { mCancelMsg = value; }
        }
    }


    // Helper class 1
    internal class NewPrmCtrlHelper<T> where T : iParameterObject
    {
        /// <summary>
        /// Read by the generic filter only; the any-item filters in the subclasses do not consult
        /// it.
        /// </summary>
        public bool IgnoreAmountZero
        {
            get { return mIgnoreAmountZero; }
            set { mIgnoreAmountZero = value; }
        }

        /// <summary>
        /// Entry point for the generic path, with row numbering starting at 1. The subclasses
        /// override this overload to route by fix code.
        /// </summary>
        public virtual void HandleValidateDataEvent(NewPrmCtrlEventArgs pEvent)
        {
            int lCtr = 1;
            HandleValidateDataEvent(pEvent, lCtr);
        }

        /// <summary>
        /// pCtr is a value parameter, so the numbering advanced inside SaveIfNotZero is not seen by
        /// whoever called this overload.
        /// </summary>
        public virtual void HandleValidateDataEvent(NewPrmCtrlEventArgs pEvent, int pCtr)
        {
            SaveIfNotZero(pEvent, ref pCtr);
        }

        /// <summary>
        /// Lets subclasses run the generic filter with numbering from 1. The counter the private
        /// overload returns is stored locally and then unused.
        /// </summary>
        protected void SaveIfNotZero(NewPrmCtrlEventArgs pEvent)
        {
            int lCtr = 1;
            lCtr = SaveIfNotZero(pEvent, ref lCtr);
        }

        /// <summary>
        /// Walks the control's live rows, keeps those passing the zero test, stamps each one and
        /// returns the counter after the last kept row. Example with IgnoreAmountZero true and
        /// amounts 100, 0 and 250: two rows are kept in grid order and Param.P_Amount becomes 350.
        /// With no rows, CurrFinal becomes an empty list and P_Amount is reset to 0.
        /// </summary>
        private int SaveIfNotZero(NewPrmCtrlEventArgs pEvent, ref int lCtr)
        {
            double lAmount = 0;
            var lFinal = new List<T>();

            foreach (T lNewDatum in pEvent.Npc.CurrData<T>())
            {
                // With IgnoreAmountZero false the first test is already true, so the amount is
                // never examined and every row is kept.
                if (!IgnoreAmountZero || lNewDatum.P_Amount != 0)
                {
                    AssignValuesToParamObject(pEvent, ref lCtr, lNewDatum);
                    // Summed after AssignValuesToParamObject, which leaves P_Amount untouched, so
                    // each kept row contributes its entered amount.
                    lAmount += lNewDatum.P_Amount;

                    lFinal.Add(lNewDatum);
                    lCtr++;
                }
            }

            // info needed for F8
            pEvent.CurrFinal = lFinal;
            // Overwrites rather than adds to the previous value, so the parameter carries only the
            // sum of the rows kept in this pass.
            pEvent.Param.P_Amount = lAmount;

            return lCtr;
        }

        /// <summary>
        /// Stamps one kept row. It copies the parameter's fix code unless the grid is a fixed one,
        /// and assigns the counter to P_Ctr, moving it on through the ref parameter. It copies
        /// sections only when the control shows that column. It neither filters nor changes
        /// P_Amount.
        /// </summary>
        protected void AssignValuesToParamObject(NewPrmCtrlEventArgs pEvent, ref int pCtr, T pNewDatum)
        {
            // For a fixed data grid the row keeps the P_Fix_Cd it already has.
            if (!pEvent.Param.IsFixedDataGrid)
            {
                pNewDatum.P_Fix_Cd = pEvent.Param.P_Fix_Cd;
            }

            // Post-increment: the row receives the counter's value before the increment, and the
            // caller's variable moves on by one.
            pNewDatum.P_Ctr = pCtr++;

            // When the sections column is hidden, the row keeps whatever P_Sections it already
            // held.
            if (pEvent.Npc.SectionsColumnVisible)
            {
                pNewDatum.P_Sections = pEvent.Param.P_Sections;
            }
        }

        /// <summary>
        /// True by default, so zero-amount rows are dropped unless a caller turns this off.
        /// </summary>
        private bool mIgnoreAmountZero = true;
    }


    // Helper class 2
    internal class NpcDucHelper : NewPrmCtrlHelper<Anx_D6a_Mn>
    {
        /// <summary>
        /// Only the two listed fix codes use the any-item test. Every other code goes to the
        /// generic zero-amount filter, which still honours IgnoreAmountZero.
        /// </summary>
        public override void HandleValidateDataEvent(NewPrmCtrlEventArgs pEvent)
        {
            switch (pEvent.Param.P_Fix_Cd)
            {
                case "062_88E":
                case "062_80P":
                    SaveIfAnyItemNotZero(pEvent);
                    break;

                default:
                    base.HandleValidateDataEvent(pEvent);
                    break;
            }
        }


        /// <summary>
        /// Starts numbering at 1 for the any-item filter; the final counter is not passed back.
        /// </summary>
        protected void SaveIfAnyItemNotZero(NewPrmCtrlEventArgs pEvent)
        {
            int lCtr = 1;
            SaveIfAnyItemNotZero(pEvent, ref lCtr);
        }


        /// <summary>
        /// Works like the generic filter, but keeps a row when either amount field is non-zero or
        /// D_Date1 holds a date according to UtilsDate.HasDate. IgnoreAmountZero is ignored here. A
        /// row with both amounts at 0 but a date is therefore kept, and its P_Amount still adds to
        /// the total.
        /// </summary>
        protected void SaveIfAnyItemNotZero(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            double lAmount = 0;
            // D6aCollection is used in place of a List, and CurrFinal accepts it as an IList.
            var lFinal = new D6aCollection();

            foreach (Anx_D6a_Mn lNewDatum in pEvent.Npc.CurrData<Anx_D6a_Mn>())
            {
                if (lNewDatum.D_Amt1 != 0 || lNewDatum.D_Amt2 != 0 ||
                    UtilsDate.HasDate(lNewDatum.D_Date1))
                {
                    AssignValuesToParamObject(pEvent, ref pCtr, lNewDatum);
                    lAmount += lNewDatum.P_Amount;

                    lFinal.Add(lNewDatum);
                    pCtr++;
                }
            }

            // info needed for F8
            pEvent.CurrFinal = lFinal;
            // Replaced by the sum over the kept rows, as in the generic path; with nothing kept it
            // becomes 0.
            pEvent.Param.P_Amount = lAmount;
        }
    }


    // Helper class 3
    internal class NpcSalaryHelper : NewPrmCtrlHelper<Anx_Sal_Othr>
    {
        /// <summary>
        /// Instance field, so each helper gets its own logger named after the declaring type's
        /// short name.
        /// </summary>
        private ILog sLogger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);


        /// <summary>
        /// Each listed fix code goes to a handler for a single-row grid. The counter starts at 1
        /// and is not read after the call. The first seven handlers keep the row when its received
        /// amount is above 0; the remaining seven keep it when the wrapper reports it is not empty.
        /// None of them sets Param.P_Amount. The 01DdnOthers code and any unlisted code use the
        /// generic zero filter.
        /// </summary>
        public override void HandleValidateDataEvent(NewPrmCtrlEventArgs pEvent)
        {
            int lCtr = 1;

            switch (pEvent.Param.P_Fix_Cd)
            {
                case "01_Mn_HRA":
                    SaveHra(pEvent, ref lCtr);
                    break;

                case "01_Mn_Gratuity":
                    SaveGrat(pEvent, ref lCtr);
                    break;

                case "01_Mn_VolRtrmnt":
                    SaveVolRtrmnt(pEvent, ref lCtr);
                    break;

                case "01_Mn_LvEncshmnt":
                    SaveLvEncsh(pEvent, ref lCtr);
                    break;

                case "01_Mn_ConvncAllwc":
                    SaveConvync(pEvent, ref lCtr);
                    break;

                case "01_Mn_CmmtdPnsn":
                    SaveCmtdPnsn(pEvent, ref lCtr);
                    break;

                case "01_Mn_Rtrncmnt":
                    SaveRtrnchmt(pEvent, ref lCtr);
                    break;

                case "01PrkRFQ":
                    SaveRfq(pEvent, ref lCtr);
                    break;

                case "01PrkCraG":
                    SaveCra_G(pEvent, ref lCtr);
                    break;

                case "01PrkCraO":
                    SaveCra_O(pEvent, ref lCtr);
                    break;

                case "01PrkCraL":
                    SaveCra_L(pEvent, ref lCtr);
                    break;

                case "01PrkCraH":
                    SaveCra_H(pEvent, ref lCtr);
                    break;

                case "01PrkEF":
                    SaveEducFaclty(pEvent, ref lCtr);
                    break;

                case "01PrkMC":
                    SaveMCar(pEvent, ref lCtr);
                    break;

                case "01DdnOthers":
                default:
                    SaveIfNotZero(pEvent);
                    break;
            }
        }


        /// <summary>
        /// Handles only the single-row case: with zero rows or more than one row, CurrFinal ends up
        /// empty and nothing is cancelled. A row whose HraReceived is 0 or less is likewise dropped
        /// without cancelling, which matches the message's advice to feed 0 to proceed.
        /// </summary>
        private void SaveHra(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();

            sLogger.Debug("validating hra");
            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lHra = new SalaryHra(lPrmObject[0]);

                // save only if income exists
                if (lHra.HraReceived > 0)
                {
                    // Invalid data is still stamped and kept in CurrFinal. The only difference
                    // from the valid branch is that Cancel is set and CancelMessage is filled.
                    if (lHra.IsValid)
                    {
                        sLogger.Debug("hra is valid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lHra.RowData);
                        lFinal.Add(lHra.RowData);
                    }
                    else
                    {
                        sLogger.Debug("hra is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lHra.RowData);
                        lFinal.Add(lHra.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  HRA  Informations are Not Filled  !!" + "\n\nFill fully,  else feed HRA as  '0'  &  Proceed . . .";
                    }
                }
            }

            // Assigned on every path, so a dropped or missing row leaves CurrFinal as an empty
            // list rather than the constructor's snapshot.
            pEvent.CurrFinal = lFinal;
        }


        /// <summary>
        /// Follows the same single-row pattern as SaveHra, gated on GratReceived above 0 and
        /// validated by the SalaryGratuity wrapper.
        /// </summary>
        private void SaveGrat(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lGrat = new SalaryGratuity(lPrmObject[0]);

                // save only if income exists
                if (lGrat.GratReceived > 0)
                {
                    // As with HRA, an invalid gratuity row is kept and stamped while the event is
                    // cancelled.
                    if (lGrat.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lGrat.RowData);
                        lFinal.Add(lGrat.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Gratuity is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lGrat.RowData);
                        lFinal.Add(lGrat.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  GRATUITY  Informations are Not Filled  !!" + "\n\nFill fully,  else feed GRATUITY as  '0'  &  Proceed . . .";
                    }
                }
            }

            pEvent.CurrFinal = lFinal;
        }


        /// <summary>
        /// Follows the same single-row pattern, gated on VR_Rcvd above 0 and validated by
        /// SalaryVolRtrmnt.
        /// </summary>
        private void SaveVolRtrmnt(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lVolRtrmnt = new SalaryVolRtrmnt(lPrmObject[0]);

                // save only if income exists
                if (lVolRtrmnt.VR_Rcvd > 0)
                {
                    if (lVolRtrmnt.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lVolRtrmnt.RowData);
                        lFinal.Add(lVolRtrmnt.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Vr is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lVolRtrmnt.RowData);
                        lFinal.Add(lVolRtrmnt.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  VR  Informations are Not Filled  !!" + "\n\nFill fully,  else feed VR as  '0'  &  Proceed . . .";
                    }
                }
            }

            pEvent.CurrFinal = lFinal;
        }


        /// <summary>
        /// Follows the same single-row pattern gated on LvE_Rcvd above 0. Here lFinal holds the
        /// control's rows and lNew the kept row, the reverse of the local names in the sibling
        /// methods.
        /// </summary>
        private void SaveLvEncsh(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lFinal = pEvent.CurrData<Anx_Sal_Othr>();
            var lNew = new List<Anx_Sal_Othr>();

            if (lFinal.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lLvE = new SalaryLvEncshmnt(lFinal[0]);

                // save only if income exists
                if (lLvE.LvE_Rcvd > 0)
                {
                    if (lLvE.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lLvE.RowData);
                        lNew.Add(lLvE.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Lv.E is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lLvE.RowData);
                        lNew.Add(lLvE.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  LEAVE ENCASHMENT  Informations are Not Filled  !!" + "\n\nFill fully,  else feed LEAVE ENCASHMENT as  '0'  &  Proceed . . .";
                    }
                }
            }

            pEvent.CurrFinal = lNew;
        }


        /// <summary>
        /// Follows the same single-row pattern, gated on Convyc_Rcvd above 0 and validated by
        /// SalaryConvync.
        /// </summary>
        private void SaveConvync(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lConvyc = new SalaryConvync(lPrmObject[0]);

                // save only if income exists
                if (lConvyc.Convyc_Rcvd > 0)
                {
                    if (lConvyc.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lConvyc.RowData);
                        lFinal.Add(lConvyc.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Convc. is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lConvyc.RowData);
                        lFinal.Add(lConvyc.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  CONVEYANCE  Informations are Not Filled  !!" + "\n\nFill fully,  else feed CONVEYANCE as  '0'  &  Proceed . . .";
                    }
                }
            }

            pEvent.CurrFinal = lFinal;
        }


        /// <summary>
        /// Follows the same single-row pattern, gated on CP_Rcvd above 0 and validated by
        /// SalaryCmmtdPnsn.
        /// </summary>
        private void SaveCmtdPnsn(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lCmtdPnsn = new SalaryCmmtdPnsn(lPrmObject[0]);

                // save only if income exists
                if (lCmtdPnsn.CP_Rcvd > 0)
                {
                    if (lCmtdPnsn.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lCmtdPnsn.RowData);
                        lFinal.Add(lCmtdPnsn.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Commuted Pension. is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lCmtdPnsn.RowData);
                        lFinal.Add(lCmtdPnsn.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  COMMUTED PENSION  Informations are Not Filled  !!" + "\n\nFill fully,  else feed COMMUTED PENSION as  '0'  &  Proceed . . .";
                    }
                }
            }

            pEvent.CurrFinal = lFinal;
        }


        /// <summary>
        /// Follows the same single-row pattern, gated on RtrncmntRcvd above 0 and validated by
        /// SalaryRtrnchmnt.
        /// </summary>
        private void SaveRtrnchmt(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lRetchmt = new SalaryRtrnchmnt(lPrmObject[0]);

                // save only if income exists
                if (lRetchmt.RtrncmntRcvd > 0)
                {
                    if (lRetchmt.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lRetchmt.RowData);
                        lFinal.Add(lRetchmt.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Retrenchment is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lRetchmt.RowData);
                        lFinal.Add(lRetchmt.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  RETRENCHMENT  Informations are Not Filled  !!" + "\n\nFill fully,  else feed RETRENCHMENT as  '0'  &  Proceed . . .";
                    }
                }
            }

            pEvent.CurrFinal = lFinal;
        }

        /// <summary>
        /// Second pattern: the row is kept when the SalaryRfq wrapper is not empty, instead of
        /// testing a received amount. CurrFinal is assigned before filling; because it holds the
        /// same list object, the row added later still shows in it.
        /// </summary>
        private void SaveRfq(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();
            pEvent.CurrFinal = lFinal;

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lRFQ = new SalaryRfq(lPrmObject[0]);

                // An empty row is dropped silently, leaving CurrFinal empty without cancelling.
                if (!lRFQ.IsEmpty)
                {
                    if (lRFQ.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lRFQ.RowData);
                        lFinal.Add(lRFQ.RowData);
                    }
                    else
                    {
                        sLogger.Debug("RFQ is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lRFQ.RowData);
                        lFinal.Add(lRFQ.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  RFQ  Informations are Not Filled  !!" + "\n\nFill fully,  else feed RFQ as  '0'  &  Proceed . . .";
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as SaveRfq using the SalaryCra_G wrapper. The G, O, L and H variants share
        /// one cancel message and differ only in wrapper type and log text.
        /// </summary>
        private void SaveCra_G(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();
            pEvent.CurrFinal = lFinal;

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lCra_g = new SalaryCra_G(lPrmObject[0]);

                if (!lCra_g.IsEmpty)
                {
                    if (lCra_g.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_g.RowData);
                        lFinal.Add(lCra_g.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Cra-G is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_g.RowData);
                        lFinal.Add(lCra_g.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  RENTAL ACCOMMODATION  Informations are Not Filled  !!" + "\n\nFill fully,  else feed RENTAL ACCOMMODATION as  '0'  &  Proceed . . .";
                    }
                }
            }
        }

        /// <summary>
        /// Follows the SaveRfq pattern with the SalaryCra_O wrapper.
        /// </summary>
        private void SaveCra_O(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();
            pEvent.CurrFinal = lFinal;

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lCra_o = new SalaryCra_O(lPrmObject[0]);

                if (!lCra_o.IsEmpty)
                {
                    if (lCra_o.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_o.RowData);
                        lFinal.Add(lCra_o.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Cra-O is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_o.RowData);
                        lFinal.Add(lCra_o.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  RENTAL ACCOMMODATION  Informations are Not Filled  !!" + "\n\nFill fully,  else feed RENTAL ACCOMMODATION as  '0'  &  Proceed . . .";
                    }
                }
            }
        }

        /// <summary>
        /// Follows the SaveRfq pattern with the SalaryCra_L wrapper.
        /// </summary>
        private void SaveCra_L(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();
            pEvent.CurrFinal = lFinal;

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lCra_l = new SalaryCra_L(lPrmObject[0]);

                if (!lCra_l.IsEmpty)
                {
                    if (lCra_l.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_l.RowData);
                        lFinal.Add(lCra_l.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Cra-L is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_l.RowData);
                        lFinal.Add(lCra_l.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  RENTAL ACCOMMODATION  Informations are Not Filled  !!" + "\n\nFill fully,  else feed RENTAL ACCOMMODATION as  '0'  &  Proceed . . .";
                    }
                }
            }
        }

        /// <summary>
        /// Follows the SaveRfq pattern with the SalaryCra_H wrapper.
        /// </summary>
        private void SaveCra_H(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();
            pEvent.CurrFinal = lFinal;

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lCra_h = new SalaryCra_H(lPrmObject[0]);

                if (!lCra_h.IsEmpty)
                {
                    if (lCra_h.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_h.RowData);
                        lFinal.Add(lCra_h.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Cra-H is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lCra_h.RowData);
                        lFinal.Add(lCra_h.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  RENTAL ACCOMMODATION  Informations are Not Filled  !!" + "\n\nFill fully,  else feed RENTAL ACCOMMODATION as  '0'  &  Proceed . . .";
                    }
                }
            }
        }

        /// <summary>
        /// Follows the SaveRfq pattern with the SalaryEduFacility wrapper; an empty row leaves
        /// CurrFinal empty.
        /// </summary>
        private void SaveEducFaclty(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();
            pEvent.CurrFinal = lFinal;

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lEducFlty = new SalaryEduFacility(lPrmObject[0]);

                if (!lEducFlty.IsEmpty)
                {
                    if (lEducFlty.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lEducFlty.RowData);
                        lFinal.Add(lEducFlty.RowData);
                    }
                    else
                    {
                        sLogger.Debug("Educ.F is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lEducFlty.RowData);
                        lFinal.Add(lEducFlty.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  EDUCATIONAL FACILITY  Informations are Not Filled  !!" + "\n\nFill fully,  else feed EDUCATIONAL FACILITY as  '0'  &  Proceed . . .";
                    }
                }
            }
        }

        /// <summary>
        /// Follows the SaveRfq pattern with the SalaryMCar wrapper. Since the counter starts at 1
        /// and only one row can be kept, that row gets P_Ctr 1.
        /// </summary>
        private void SaveMCar(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            List<Anx_Sal_Othr> lPrmObject = pEvent.CurrData<Anx_Sal_Othr>();
            var lFinal = new List<Anx_Sal_Othr>();
            pEvent.CurrFinal = lFinal;

            if (lPrmObject.Count == 1)
            {
                // we cast the basic base param to its actual intance
                var lMCar = new SalaryMCar(lPrmObject[0]);

                if (!lMCar.IsEmpty)
                {
                    if (lMCar.IsValid)
                    {
                        AssignValuesToParamObject(pEvent, ref pCtr, lMCar.RowData);
                        lFinal.Add(lMCar.RowData);
                    }
                    else
                    {
                        sLogger.Debug("M Car is invalid");
                        AssignValuesToParamObject(pEvent, ref pCtr, lMCar.RowData);
                        lFinal.Add(lMCar.RowData);

                        pEvent.Cancel = true;
                        pEvent.CancelMessage = "Some  MOTOR CAR  Informations are Not Filled  !!" + "\n\nFill fully,  else feed MOTOR CAR as  '0'  &  Proceed . . .";
                    }
                }
            }
        }
    }


    // Helper class 4
    internal class NpcBpHelper : NewPrmCtrlHelper<Anx_BP_Othr>
    {
        /// <summary>
        /// Only the one listed fix code uses the any-item filter; any other code takes the generic
        /// path, which IgnoreAmountZero still governs.
        /// </summary>
        public override void HandleValidateDataEvent(NewPrmCtrlEventArgs pEvent)
        {
            switch (pEvent.Param.P_Fix_Cd)
            {
                case "0319_Ded_35AC":
                    SaveIfAnyItemNotZero(pEvent);
                    break;

                default:
                    base.HandleValidateDataEvent(pEvent);
                    break;
            }
        }


        /// <summary>
        /// Starts numbering at 1; the counter after filtering is not passed back.
        /// </summary>
        protected void SaveIfAnyItemNotZero(NewPrmCtrlEventArgs pEvent)
        {
            int lCtr = 1;
            SaveIfAnyItemNotZero(pEvent, ref lCtr);
        }


        /// <summary>
        /// Keeps a row when O_Amt1 or O_Amt2 is non-zero, regardless of IgnoreAmountZero, and sums
        /// P_Amount over the kept rows. A row with both amounts at 0 is dropped even if its
        /// P_Amount is non-zero. Kept rows are gathered in a BpOthrColl in grid order.
        /// </summary>
        protected void SaveIfAnyItemNotZero(NewPrmCtrlEventArgs pEvent, ref int pCtr)
        {
            double lAmount = 0;
            var lFinal = new BpOthrColl();

            foreach (Anx_BP_Othr lNewDatum in pEvent.Npc.CurrData<Anx_BP_Othr>())
            {
                if (lNewDatum.O_Amt1 != 0 || lNewDatum.O_Amt2 != 0)
                {
                    AssignValuesToParamObject(pEvent, ref pCtr, lNewDatum);
                    lAmount += lNewDatum.P_Amount;

                    lFinal.Add(lNewDatum);
                    pCtr++;
                }
            }

            // info needed for F8
            pEvent.CurrFinal = lFinal;
            // Replaced by the sum over the kept rows; with nothing kept it becomes 0.
            pEvent.Param.P_Amount = lAmount;
        }
    }
}
