// Stand-in for abstraction.reporting.utilities of the outside library abstraction.reporting,
// written from the callers, plus the empty namespaces that some files import and use nothing from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace abstraction.reporting.utilities {

    public static class FormatHelper {
        /// <summary>Splits a text into lines of at most pWidth characters, breaking at spaces where it can; new lines are kept.</summary>
        public static List<string> TextSplitter(string pText, int pWidth) {
            List<string> lOut = new List<string>();
            if (pWidth < 1) pWidth = 1;
            foreach (string lPara in (pText ?? string.Empty).Replace("\r", "").Split('\n')) {
                string s = lPara;
                while (s.Length > pWidth) {
                    int lBrk = s.LastIndexOf(' ', pWidth);
                    if (lBrk <= 0) lBrk = pWidth;
                    lOut.Add(s.Substring(0, lBrk).TrimEnd());
                    s = s.Substring(lBrk).TrimStart(' ');
                }
                lOut.Add(s);
            }
            return lOut;
        }
    }

    /// <summary>Reading documents as text and writing text into RTF.</summary>
    public static class TextFiles {
        /// <summary>The text of a file: RTF is reduced to its text (\par = new line, \cell = tab, \page = form feed), other files read as they are.</summary>
        public static string ReadText(string pPath) {
            string s = File.ReadAllText(pPath, Encoding.Default);
            return s.StartsWith(@"{\rtf", StringComparison.Ordinal) ? RtfToText(s) : s.Replace("\r\n", "\n");
        }

        public static string RtfToText(string pRtf) {
            StringBuilder sb = new StringBuilder();
            Stack<bool> lSkip = new Stack<bool>();
            bool lSkipping = false;
            int i = 0, n = pRtf.Length;
            while (i < n) {
                char c = pRtf[i];
                if (c == '{') {
                    lSkip.Push(lSkipping);
                    int j = i + 1;
                    if (j < n && pRtf[j] == '\\') {
                        string w = Word(pRtf, j + 1);
                        if (w == "*" || w == "fonttbl" || w == "colortbl" || w == "stylesheet" || w == "info" || w == "header" || w == "footer" || w == "fldinst")
                            lSkipping = true;
                    }
                    i++;
                } else if (c == '}') {
                    lSkipping = lSkip.Count > 0 && lSkip.Pop();
                    i++;
                } else if (c == '\\') {
                    if (i + 1 < n && (pRtf[i + 1] == '\\' || pRtf[i + 1] == '{' || pRtf[i + 1] == '}')) {
                        if (!lSkipping) sb.Append(pRtf[i + 1]);
                        i += 2; continue;
                    }
                    if (i + 1 < n && pRtf[i + 1] == '\'') {
                        if (!lSkipping && i + 3 < n) sb.Append(Encoding.Default.GetString(new[] { Convert.ToByte(pRtf.Substring(i + 2, 2), 16) }));
                        i += 4; continue;
                    }
                    string w = Word(pRtf, i + 1);
                    i += 1 + w.Length;
                    string lNum = "";
                    while (i < n && (char.IsDigit(pRtf[i]) || (pRtf[i] == '-' && lNum.Length == 0))) lNum += pRtf[i++];
                    if (i < n && pRtf[i] == ' ') i++;
                    if (lSkipping) continue;
                    if (w == "par" || w == "line" || w == "row") sb.Append('\n');
                    else if (w == "tab" || w == "cell") sb.Append('\t');
                    else if (w == "page" || w == "sect") sb.Append("\n\f\n");
                    else if (w == "u" && lNum.Length > 0) {
                        sb.Append((char) (short) int.Parse(lNum));
                        if (i < n && pRtf[i] == '?') i++;
                    }
                } else {
                    if (!lSkipping && c != '\r' && c != '\n') sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }
        private static string Word(string s, int i) {
            int j = i;
            while (j < s.Length && char.IsLetter(s[j])) j++;
            if (j == i && i < s.Length) return s[i].ToString();
            return s.Substring(i, j - i);
        }

        /// <summary>The text with RTF's special characters escaped; characters above 127 as \uN?.</summary>
        public static string RtfEscape(string pText) {
            StringBuilder sb = new StringBuilder();
            foreach (char c in pText ?? string.Empty) {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\t') sb.Append(@"\tab ");
                else if (c > 127) sb.Append(@"\u").Append((int) (short) c).Append('?');
                else if (c >= 32) sb.Append(c);
            }
            return sb.ToString();
        }
    }
}

// Namespaces some files import and use nothing from: each gets one empty class so the import compiles.
namespace abstraction.reporting.pdfsharp { internal class Placeholder { } }
namespace abstraction.reporting.data { internal class Placeholder { } }
namespace abstraction.reporting.TxTextControlWrapper { internal class Placeholder { } }
namespace abstraction.reporting0607 { internal class Placeholder { } }
namespace Abstraction.Reporting { internal class Placeholder { } }
namespace tatvabase.librarybase2 { internal class Placeholder { } }
namespace Cubic.records { internal class Placeholder { } }
namespace InformationReportingLibrary.iTaxReporting { internal class Placeholder { } }
namespace BrileNex.abstraction_reporting { internal class Placeholder { } }
namespace BrileNex.Abstraction.Reporting { internal class Placeholder { } }
