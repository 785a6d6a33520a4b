/*
 * Wraps an array of Anx_BP_Othr rows, empty by default; HasData reports whether it holds any.
 */
using System;
using BrileNex.Apps0809.Data;

namespace BrileNex.ITax0809.Data
{
    [Serializable]
    public class BpOthrInfo
    {
        public Anx_BP_Othr[] BpOthrs = new Anx_BP_Othr[0];

        public bool HasData
        {
            get { return this.BpOthrs.Length > 0; }
        }
    }
}
