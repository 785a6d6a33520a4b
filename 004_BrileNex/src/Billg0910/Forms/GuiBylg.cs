/*
 * Client-side billing access layer that stamps the current session key onto each request and
 * forwards it to a remote billing service for companies, categories, particulars, bills, receipts,
 * bank accounts and debit/credit notes. The remote service reference is only assigned when the
 * connection raises its Connected event, so no method here may be called before that event has
 * fired. Most methods write the key onto the caller's own object, while the max-number and
 * bank-account lookups build a fresh request instead.
 */
using System;
using System.Data;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Billg0910.Data;

namespace BrileNex.Billg0910.Forms
{
  internal class GuiBylg : iGuiBylg
  {
    /// <summary>
    /// Supplies both the connection whose remote object is used and the access info holding the
    /// session key.
    /// </summary>
    iClientInterface mServices = null;
    /// <summary>
    /// Null until Connection_Connected runs; every forwarding method dereferences it.
    /// </summary>
    iSrvcBylg mBylg = null;
    public GuiBylg(iClientInterface pServices)
    {
      mServices = pServices;
      // Each later Connected event runs the handler again and replaces the service reference with
      // the connection's current remote object.
      mServices.Connection.Connected += new EventHandler(Connection_Connected);
    }

    void Connection_Connected(object sender, EventArgs e)
    {
      // A direct cast, so a remote object that does not implement iSrvcBylg raises
      // InvalidCastException inside the event handler.
      mBylg = (iSrvcBylg)mServices.Connection.RemoteObject;
    }

    #region Billing Company
    public MstBylCoInfo MstBylCoRetrieve(MstBylCoInfo pInfo)
    {
      // The key is read at call time, so a changed session is picked up; the caller's object keeps
      // the key after the call returns.
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.MstBylCoRetrieve(pInfo);
   }
    public MstBylCoInfo MstBylCoSave(MstBylCoInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.MstBylCoSave(pInfo);
    }
    public MstBylCoInfo MstBylCoDelete(MstBylCoInfo pInfo)
    {
       pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
       return mBylg.MstBylCoDelete(pInfo);
    }

    #endregion Billing Company

    #region Billing Categories
    public MstCategInfo MstBylCatgryRetrieve(MstCategInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.MstBylCatgryRetrieve(pInfo);
    }
    public MstCategInfo MstBylCatgrySave(MstCategInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.MstBylCatgrySave(pInfo);
    }

    #endregion Billing Categories

    #region BILLING PARTICULARS

    /// <summary>
    /// Retrieves the billing particular
    /// </summary>
    public MstBParticInfo MstBylParticRetrieve(MstBParticInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.MstBylParticRetrieve(pInfo);
    }
    /// <summary>
    /// Saves the changes to a billing particular
    /// </summary>
    public MstBParticInfo MstBylParticSave(MstBParticInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.MstBylParticSave(pInfo);
    }

    #endregion  BILLING PARTICULARS

    #region Billing
    /// <summary>
    /// Retrieves a Billing based on its key info
    /// </summary>
    public BillInfo BillRetrieve(BillInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.BillRetrieve(pInfo);
    }
    /// <summary>
    /// Saves a Billing.
    /// </summary>
    public BillInfo BillSave(BillInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.BillSave(pInfo);
    }
    /// <summary>
    /// Deletes a Billing
    /// </summary>
    public BillInfo BillDelete(BillInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.BillDelete(pInfo);
    }
    /// <summary>
    /// Gets the maximum billing number based on the given criteria
    /// </summary>
    public int BillMaxNo(MaxBillNoOpts pOptions)
    {

      // Only the company counter, financial year and serial are copied, so any other fields of
      // pOptions are not sent and the caller's object is left without a session key.
      MaxBillNoOpts MXBLLG = new MaxBillNoOpts(pOptions.CoCtr,
       pOptions.BylFinYr, pOptions.BylSerial);

      MXBLLG.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.BillMaxNo(MXBLLG);
    }

    #endregion

    #region Official Receipt
    public RcptInfo RcptRetrieve(RcptInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.RcptRetrieve(pInfo);
    }

    public RcptInfo RcptSave(RcptInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      
      return mBylg.RcptSave(pInfo);
    }

    public int RcptMaxNo(MaxRcptNoOpts pOptions)
    {
      // Same copying as BillMaxNo, but the receipt request carries only the company counter and
      // receipt financial year.
      MaxRcptNoOpts MXRCPT = new MaxRcptNoOpts(pOptions.CoCtr, pOptions.RcptFinYr);
      MXRCPT.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.RcptMaxNo(MXRCPT);
    }

    public DataTable BankAccounts(int pYearCN, long pCoCtr)
    {
      // A receipt info object serves only to carry the company counter, year and session key for
      // the bank account query.
      RcptInfo BKACNT = new RcptInfo();
      BKACNT.CoCtr = pCoCtr;
      BKACNT.YearCN = pYearCN;
      BKACNT.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.BankAccounts(BKACNT);
    }

    #endregion

    #region Debit/Credit Note Service
    public AdjInfo AdjRetrieve(AdjInfo pInfo)
    {
      // Debit/credit notes follow the same stamp-and-forward pattern as receipts.
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.AdjRetrieve(pInfo);
    }

    public AdjInfo AdjSave(AdjInfo pInfo)
    {
      pInfo.SessionKey = mServices.AccessMgmt.Info.SessionKey;
      return mBylg.AdjSave(pInfo);
    }

    #endregion
  }
}
