using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.eTds0910.Data;

namespace BrileNex.eTds0910.Forms
{
    /// <summary>
    /// Master help of the current client's deductees (or employees): ShowDialog(code) picks the
    /// deductee of that code or lets the user pick one; SelectedParty is null when none is picked.
    /// </summary>
    internal class FrmTds_DdcteeList : FrmTds_PickList
    {
        private Tds_MstDdctee[] mDdctees = new Tds_MstDdctee[0];

        /// <param name="pDdcteeOf">TdsDdctee_Of of the deductees listed (1 deductees, 2 employees)</param>
        /// <param name="pBothSalTds">true lists deductees and employees both</param>
        public FrmTds_DdcteeList(iClientInterface pClientInterface, int pDdcteeOf, bool pBothSalTds)
            : base(pDdcteeOf == 2 && !pBothSalTds ? " L i s t   o f   E m p l o y e e s" : " L i s t   o f   D e d u c t e e s",
                   new string[] { "Code", "N a m e", "PAN", "Address" }, new int[] { 80, 260, 100, 200 })
        {
            Tds_MstDdcteesInfo lInfo = new Tds_MstDdcteesInfo();
            lInfo.CustId = pClientInterface.ITax.CurrentClient.Cust_Id;
            lInfo.Dedctee_Of = pDdcteeOf;
            lInfo.BothSalTds = pBothSalTds;
            mDdctees = pClientInterface.Tds.TdsMstDdcteesRetrieve(lInfo) ?? new Tds_MstDdctee[0];
            List<ListViewItem> lLvis = new List<ListViewItem>();
            foreach (Tds_MstDdctee lDdctee in mDdctees) { lLvis.Add(lDdctee.Lvi()); }
            SetItems(lLvis);
        }

        public Tds_MstDdctee SelectedParty { get { return (Tds_MstDdctee)Picked; } }

        public void ShowDialog(string pDdcteeCd)
        {
            ShowPick(pDdcteeCd);
        }
    }
}
