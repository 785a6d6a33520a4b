using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Master help of the banks: ShowDialog(bsrCode) picks the bank of that BSR code or lets the
    /// user pick one; SelectedBank is null when none is picked.
    /// </summary>
    internal class FrmTds_BankList : FrmTds_PickList
    {
        public FrmTds_BankList(iClientInterface pClientInterface)
            : base(" L i s t   o f   B a n k s", new string[] { "BSR Code", "B a n k", "Branch", "City", "MICR" },
                   new int[] { 80, 220, 150, 110, 80 })
        {
            Tds_MstBankInfo lInfo = pClientInterface.Tds.TdsMstBankRetrieve(new Tds_MstBankInfo());
            List<ListViewItem> lLvis = new List<ListViewItem>();
            if (lInfo != null && lInfo.MstBnk_Data != null)
            {
                foreach (Tds_MstBank lBank in lInfo.MstBnk_Data) { lLvis.Add(lBank.Lvi()); }
            }
            SetItems(lLvis);
        }

        public Tds_MstBank SelectedBank { get { return (Tds_MstBank)Picked; } }

        public void ShowDialog(string pBsrCd)
        {
            ShowPick(pBsrCd);
        }
    }
}
