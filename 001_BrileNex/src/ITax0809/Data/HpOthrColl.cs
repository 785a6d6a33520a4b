/*
 * List of Anx_Hp_Othr rows whose string indexer returns a new list holding the rows with a
 * matching P_Fix_Cd, in their current order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tattva2.sql;
using tattva2.forms;
using tattva2.csv;
using BrileNex.Apps0809.Data;
using BrileNex.Apps0809.Library;

namespace BrileNex.ITax0809.Data
{
    public class HpOthrColl : List<Anx_Hp_Othr>
    {
        public HpOthrColl() : base()
        {
        }

        public HpOthrColl(IEnumerable<Anx_Hp_Othr> pItems) : base(pItems)
        {
        }

        public HpOthrColl this[string pFixCd]
        {
            get
            {
                HpOthrColl lItems = new HpOthrColl();
                foreach (Anx_Hp_Othr lHpO in this)
                {
                    // Equals is called on the row's code, so a row with a null P_Fix_Cd throws,
                    // while a null pFixCd matches nothing; no match gives an empty list.
                    if (lHpO.P_Fix_Cd.Equals(pFixCd))
                    {
                        lItems.Add(lHpO);
                    }
                }
                return lItems;
            }
        }
    }
}
