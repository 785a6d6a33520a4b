/*
 * Builds a printable label sheet from the clients in a RoLabelg options object. Each client's
 * correspondence address goes into a cell of a three-column report table. In normal mode two
 * clients share each row, in columns 1 and 2, and a page break follows every eighth row. With
 * Envelope set, each client goes alone into column 2 of a fresh table on its own page.
 * PutAddrsInCell picks the residence or business address, and ValPlusSpace joins its parts.
 */
using System;
using abstraction.reporting;
using BrileNex.Apps0910.Reports;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.ITax0910.Data;

namespace BrileNex.ITax0910.Reports
{
    class RepLabelg : iTaxRLogic
    {
        /// <summary>
        /// Typed reference to the options passed to the base constructor, so ClientsColl and
        /// Envelope can be read directly.
        /// </summary>
        private RoLabelg mRepoOptions = null;

        internal RepLabelg(RoLabelg pOptions)
            : base(pOptions)
        {
            mRepoOptions = pOptions;
        }

        public override void DefineLogic()
        {
            ConstructLabels();
        }

        /// <summary>
        /// The current row and its blank starting values, shared across loop iterations. In
        /// envelope mode rr is replaced by the second table's row, so later steps in the same
        /// iteration act on that row.
        /// </summary>
        iRow rr;
        private string[] rValues;

        internal void ConstructLabels()
        {
            // Three columns sized 1, 36 and 36. Column 0 only ever receives blank text, so
            // addresses land in columns 1 and 2.
            iTable aTable = ConstructDefinedTable(report, 77,
                new int[] { 1, 36, 36 },
                new RHAlignment[3]);

            BrileNex.ITax0910.Data.Mst_Cly_Off[] aPersonColl = mRepoOptions.ClientsColl.ToArray();
            int numCols = aPersonColl.Length;

            int ctr;
            // Steps two clients at a time. ctr+1 is bounds-checked because an odd count leaves one
            // client in the last row; with five clients ctr takes 0, 2 and 4, and the row for 4
            // fills one cell.
            for (ctr = 0; ctr < numCols; ctr += 2)
            {
                BrileNex.ITax0910.Data.Mst_Cly_Off aCurrRecp = aPersonColl[ctr];
                rValues = new string[] { "", "", "" };

                rr = AddRowToTable(rValues, aTable);
                if (!mRepoOptions.Envelope)
                {
                    PutAddrsInCell(rr[1], aCurrRecp);
                    if (ctr + 1 < numCols)
                    {
                        PutAddrsInCell(rr[2], aPersonColl[ctr + 1]);
                    }
                }
                else
                {
                    // Envelope mode uses only column 2 and gives each client its own table and
                    // page. Client ctr goes here, client ctr+1 goes after a page break, and
                    // another break is added only if a client ctr+2 follows.
                    PutAddrsInCell(rr[2], aCurrRecp);
                    if (ctr + 1 < numCols)
                    {
                        report.AddPageBreak();
                        aTable = ConstructDefinedTable(report, 77,
                            new int[] { 1, 36, 36 },
                            new RHAlignment[3]);
                        rr = AddRowToTable(rValues, aTable);
                        PutAddrsInCell(rr[2], aPersonColl[ctr + 1]);
                        if (ctr + 2 < numCols)
                        {
                            report.AddPageBreak();
                            aTable = ConstructDefinedTable(report, 77,
                            new int[] { 1, 36, 36 },
                            new RHAlignment[3]);
                        }
                    }
                }

                for (int ctr1 = 0; ctr1 < 8; ctr1++)
                {
                    rr[0].Text = @" ";
                }

                // A row holds two clients, so (ctr+2)%16==0 means 16 clients in eight rows have
                // been placed. The break is skipped when those are the last clients. With 40
                // clients, breaks follow ctr 14 and 30.
                if (!mRepoOptions.Envelope && ((ctr + 2) % 16 == 0) && (ctr + 2 != numCols))
                {
                    report.AddPageBreak();
                }
            }
        }
        
        private void PutAddrsInCell(iCell cll,BrileNex.ITax0910.Data.Mst_Cly_Off pCurrRecp)
        {
            String lValue = String.Empty;
            int lAddrs = pCurrRecp.ClyPersonal.Corr_Addrs;
            // The name is set first and its first text run made bold, and then the address string
            // is assigned to the same cell.
            cll.Text = pCurrRecp.FullName;
            ((iContent)cll.Para.Texts[0]).TextStyle = RTextStyle.Bold;
            // Any Corr_Addrs value other than Residence, including unknown ones, falls through the
            // default label to the business (Off_) fields.
            switch (lAddrs)
            {
                case (int)eCorresAddrs.Residence:
                    lValue = (ValPlusSpace(pCurrRecp.ClyPersonal.Res_Addrs)
                        + ValPlusSpace(pCurrRecp.ClyPersonal.Res_Area)
                        + ValPlusSpace(pCurrRecp.ClyPersonal.Res_City)
                        + ValPlusSpace(pCurrRecp.ClyPersonal.Res_Pin));
                    break;
                case (int)eCorresAddrs.Business:
                default:
                    lValue = (ValPlusSpace(pCurrRecp.Off_Addrs)
                        + ValPlusSpace(pCurrRecp.Off_Area)
                        + ValPlusSpace(pCurrRecp.Off_City)
                        + ValPlusSpace(pCurrRecp.Off_Pin));
                    break;
            }
            cll.Text = lValue;
        }
        private string ValPlusSpace(string pVal)
        {
            string lVal = string.Empty;

            // Parts without content add nothing, and each present part ends with one space, so
            // "A", "", "B", "C" give "A B C ".
            if (Apps0910.Library.UtilsString.HasContent(pVal))
            {
                lVal = pVal + " ";
            }
            return lVal;
        }
    }
}
