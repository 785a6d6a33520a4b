using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using abstraction.reporting;
using abstraction.reporting.engines;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Reports;

namespace BrileNex.Apps0910.Reports {

    /// <summary>A report written as XML.</summary>
    internal interface iXmlReport {
        void GenerateReport(iPage pReportPage);
    }

    /// <summary>
    /// Base of the XML returns: the writer they write into, the lookups of their values, and the
    /// closing of the document.
    /// </summary>
    internal abstract class aXmlReport : ReportEngine, iXmlReport {
        protected XmlWriter mWriter;

        protected aXmlReport(ReportOptionsBasic pOptions, XmlWriter pWriter) : base(new Hashtable()) {
            mWriter = pWriter;
        }

        /// <summary>The value under the key, or an empty string.</summary>
        protected string GetSafeDicValue(Dictionary<string, string> pDic, string pKey) {
            string lVal;
            return pDic != null && pDic.TryGetValue(pKey, out lVal) && lVal != null ? lVal.Trim() : string.Empty;
        }

        /// <summary>The amount under the key without digit grouping, or "0" when there is none.</summary>
        protected string GetSomeDicValue(Dictionary<string, string> pDic, string pKey) {
            string lVal = GetSafeDicValue(pDic, pKey).Replace(",", "");
            return lVal.Length == 0 ? "0" : lVal;
        }

        /// <summary>Closes every element still open and ends the document.</summary>
        protected void CloseRootNode() {
            mWriter.WriteEndDocument();
            mWriter.Flush();
        }
    }

    /// <summary>
    /// The "XML" engine: writes the return of the report's module (ITR-1 to ITR-6 or ITR-8) into the
    /// output file with the extension .xml.
    /// </summary>
    internal class XmlReportEngine : ReportEngine {

        internal static ReportEngine GetEngineInstance(Hashtable values) {
            return new XmlReportEngine(values);
        }

        public XmlReportEngine(Hashtable values) : base(values) { }

        public override void GenerateReport(iPage report) {
            base.GenerateReport(report);
            RoRetForms lOptions = mValues[ReportOptionsBasic.RO_OPTIONS] as RoRetForms;
            iTaxRLogic lLogic = (iTaxRLogic) mValues[ReportOptionsBasic.RLOGIC];
            if (lOptions == null) throw new NotSupportedException("XML output is made for returns only.");

            // The layouts write prefixed names ("ITRETURN:ITR") as they stand, which XmlTextWriter allows.
            using (XmlWriter lWriter = new XmlTextWriter(OutputFile("xml"), new UTF8Encoding(false)) { Formatting = Formatting.Indented }) {
                aXmlReport lXml;
                switch (lOptions.ReportModule) {
                    case eModules.IT_RetForm_1: lXml = new XmlRet1(lOptions, lWriter, lLogic); break;
                    case eModules.IT_RetForm_2: lXml = new XmlRet2(lOptions, lWriter, lLogic); break;
                    case eModules.IT_RetForm_3: lXml = new XmlRet3(lOptions, lWriter, lLogic); break;
                    case eModules.IT_RetForm_4: lXml = new XmlRet4(lOptions, lWriter, lLogic); break;
                    case eModules.IT_RetForm_5: lXml = new XmlRet5(lOptions, lWriter, lLogic); break;
                    case eModules.IT_RetForm_6: lXml = new XmlRet6(lOptions, lWriter, lLogic); break;
                    case eModules.IT_RetForm_8: lXml = new XmlRet8(lOptions, lWriter, lLogic); break;
                    default: throw new NotSupportedException("No XML layout for " + lOptions.ReportModule + ".");
                }
                lXml.GenerateReport(report);
            }
        }
    }
}
