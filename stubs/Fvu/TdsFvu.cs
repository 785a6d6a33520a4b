// Stands in for NSDL's TDS/TCS File Validation Utility (FVU, a Java program run through
// Tds\Fvu\CsTdsFvu.bat). FrmTds_TxtFvu starts it with seven arguments: the return's text file,
// an error file, the .fvu to write, "0", the FVU version, "1" and "". It checks the text file's
// records (caret-separated, line number in field 0, record type in field 1) and their counts, and
// then writes, beside the text file, either <name>err.html listing the errors (and the error file)
// or the .fvu (the records as validated, same layout) and <name>.html with the statistics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace TdsFvu
{
	static class Program
	{
		private static readonly Regex sTan = new Regex("^[A-Z]{4}[0-9]{5}[A-Z]$");
		private static readonly Regex sPan = new Regex("^([A-Z]{5}[0-9]{4}[A-Z]|PANNOTAVBL|PANAPPLIED|PANINVALID)$");

		static int Main(string[] args)
		{
			if (args.Length < 3 || !File.Exists(args[0])) {
				Console.Error.WriteLine("usage: TdsFvu <text file> <error file> <fvu file> ...  (text file not found)");
				return 2;
			}
			string lTxt = Path.GetFullPath(args[0]);
			string lBase = Path.Combine(Path.GetDirectoryName(lTxt), Path.GetFileNameWithoutExtension(lTxt));
			string lVersion = args.Length > 4 ? args[4] : "";

			List<string[]> lRecs = new List<string[]>();
			foreach (string lLine in File.ReadAllText(lTxt).Split('\n')) {
				string l = lLine.TrimEnd('\r');
				if (l.Length > 0) lRecs.Add(l.Split('^'));
			}
			List<string> lErrs = new List<string>();
			Dictionary<string, int> lCounts = new Dictionary<string, int>();
			Check(lRecs, lErrs, lCounts);

			if (lErrs.Count > 0) {
				File.WriteAllText(args[1], string.Join(Environment.NewLine, lErrs.ToArray()));
				WriteHtml(lBase + "err.html", "File Validation Errors", lTxt, lVersion, lErrs, null);
				Console.WriteLine("Validation failed: " + lErrs.Count + " error(s)");
				return 1;
			}
			StringBuilder lFvu = new StringBuilder();
			foreach (string[] lRec in lRecs) lFvu.Append(string.Join("^", lRec)).Append('\n');
			File.WriteAllText(args[2], lFvu.ToString());
			WriteHtml(lBase + ".html", "File Validation Statistics", lTxt, lVersion, null, lCounts);
			Console.WriteLine("File validated: " + lRecs.Count + " record(s)");
			return 0;
		}

		/// <summary>
		/// Line numbers run from 1; the file header (FH) gives the number of batches (field 8), each
		/// batch header (BH) its challans (field 3) and salary records (field 48, when present), each
		/// challan (CD) its deductees (field 4), each salary record (SD) its section 16 (field 14) and
		/// chapter VI-A (field 20) records.
		/// </summary>
		private static void Check(List<string[]> pRecs, List<string> pErrs, Dictionary<string, int> pCounts)
		{
			if (pRecs.Count == 0 || Field(pRecs[0], 1) != "FH") {
				pErrs.Add("Line 1: the file must begin with the file header (FH)");
				return;
			}
			for (int i = 0; i < pRecs.Count; i++) {
				if (Field(pRecs[i], 0) != (i + 1).ToString()) pErrs.Add("Line " + (i + 1) + ": line number is '" + Field(pRecs[i], 0) + "'");
				string lType = Field(pRecs[i], 1);
				int lSoFar;
				pCounts.TryGetValue(lType, out lSoFar);
				pCounts[lType] = lSoFar + 1;
			}
			int lPos = 1;
			int lBatches = Count(pRecs[0], 8, 1, pErrs);
			for (int b = 0; b < lBatches; b++) {
				string[] lBh = Next(pRecs, ref lPos, "BH", pErrs);
				if (lBh == null) return;
				if (!sTan.IsMatch(Field(lBh, 12))) pErrs.Add("Line " + lPos + ": TAN of the deductor '" + Field(lBh, 12) + "' is not valid");
				int lChllns = Count(lBh, 3, lPos, pErrs);
				for (int c = 0; c < lChllns; c++) {
					string[] lCd = Next(pRecs, ref lPos, "CD", pErrs);
					if (lCd == null) return;
					int lDdctees = Count(lCd, 4, lPos, pErrs);
					for (int d = 0; d < lDdctees; d++) {
						string[] lDd = Next(pRecs, ref lPos, "DD", pErrs);
						if (lDd == null) return;
						if (!sPan.IsMatch(Field(lDd, 9))) pErrs.Add("Line " + lPos + ": PAN of '" + Field(lDd, 12) + "' is not valid: '" + Field(lDd, 9) + "'");
					}
				}
				int lSalry = lPos < pRecs.Count && Field(pRecs[lPos], 1) == "SD" ? Count(lBh, 48, lPos, pErrs) : 0;
				for (int s = 0; s < lSalry; s++) {
					string[] lSd = Next(pRecs, ref lPos, "SD", pErrs);
					if (lSd == null) return;
					int l16 = Count(lSd, 14, lPos, pErrs), l6A = Count(lSd, 20, lPos, pErrs);
					for (int k = 0; k < l16; k++) if (Next(pRecs, ref lPos, "S16", pErrs) == null) return;
					for (int k = 0; k < l6A; k++) if (Next(pRecs, ref lPos, "C6A", pErrs) == null) return;
				}
			}
			if (lPos < pRecs.Count) pErrs.Add("Line " + (lPos + 1) + ": record '" + Field(pRecs[lPos], 1) + "' is not counted in any header");
		}

		private static string Field(string[] pRec, int pIdx)
		{
			return pIdx < pRec.Length ? pRec[pIdx].Trim() : "";
		}

		private static int Count(string[] pRec, int pIdx, int pLine, List<string> pErrs)
		{
			int lCount;
			// a correction statement leaves the counts of what it does not correct blank
			if (Field(pRec, pIdx).Length == 0) return 0;
			if (int.TryParse(Field(pRec, pIdx), out lCount) && lCount >= 0) return lCount;
			pErrs.Add("Line " + pLine + ": count in field " + (pIdx + 1) + " of " + Field(pRec, 1) + " is '" + Field(pRec, pIdx) + "'");
			return 0;
		}

		/// <summary>The next record, which must be of type pType; null (with an error) when it is not.</summary>
		private static string[] Next(List<string[]> pRecs, ref int pPos, string pType, List<string> pErrs)
		{
			if (pPos >= pRecs.Count || Field(pRecs[pPos], 1) != pType) {
				pErrs.Add("Line " + (pPos + 1) + ": " + pType + " record expected, found '" + (pPos < pRecs.Count ? Field(pRecs[pPos], 1) : "end of file") + "'");
				return null;
			}
			return pRecs[pPos++];
		}

		private static void WriteHtml(string pFile, string pTitle, string pTxt, string pVersion, List<string> pErrs, Dictionary<string, int> pCounts)
		{
			StringBuilder lHtml = new StringBuilder();
			lHtml.Append("<html><head><title>").Append(pTitle).Append("</title></head><body>");
			lHtml.Append("<h3>").Append(pTitle).Append("</h3><p>File: ").Append(Esc(Path.GetFileName(pTxt)))
				 .Append("<br/>FVU version: ").Append(Esc(pVersion)).Append("<br/>Validated on: ").Append(DateTime.Now.ToString("dd/MM/yyyy HH:mm")).Append("</p>");
			lHtml.Append("<table border=\"1\" cellpadding=\"3\">");
			if (pErrs != null) {
				lHtml.Append("<tr><th>#</th><th>Error</th></tr>");
				for (int i = 0; i < pErrs.Count; i++) lHtml.Append("<tr><td>").Append(i + 1).Append("</td><td>").Append(Esc(pErrs[i])).Append("</td></tr>");
			} else {
				lHtml.Append("<tr><th>Record</th><th>Count</th></tr>");
				foreach (KeyValuePair<string, int> lPair in pCounts)
					lHtml.Append("<tr><td>").Append(Esc(lPair.Key)).Append("</td><td>").Append(lPair.Value).Append("</td></tr>");
			}
			lHtml.Append("</table></body></html>");
			File.WriteAllText(pFile, lHtml.ToString());
		}

		private static string Esc(string p)
		{
			return p.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}
	}
}
