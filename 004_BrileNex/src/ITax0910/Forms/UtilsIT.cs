using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrileNex.ITax0910.Forms
{
    /// <summary>Handler of NewPrmCtrl.ValidateData; setting Cancel keeps the entries from being taken.</summary>
    internal delegate void NewPrmCtrlEventHandler(NewPrmCtrlEventArgs pEvent);

    /// <summary>Helpers shared by the income-tax screens.</summary>
    internal static class UtilsIT
    {
        /// <summary>
        /// After an edit of pColumn, queues the typed text as a new particular of pCategory
        /// (iGuiITax.AddNewParticItem) and adds it to pList so that later edits suggest it.
        /// </summary>
        public static void AddAutoCompleteItem(iGuiITax pDataMngr, DataGridView pDgv, DataGridViewCellEventArgs e,
            DataGridViewColumn pColumn, List<string> pList, int pCategory)
        {
            if (pColumn == null || e.RowIndex < 0 || e.ColumnIndex != pColumn.Index) return;
            string lText = Convert.ToString(pDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (pDataMngr.AddNewParticItem(lText, pCategory, pList.ToArray()))
            {
                pList.Add(lText);
            }
        }
    }
}
