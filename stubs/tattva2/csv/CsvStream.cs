// Stand-in for tattva2.csv.CsvStreamReader / iCsvStreamReader / CsvStreamWriter (the maker's framework, not
// available): records of a CSV stream as string arrays, by an iCsvConfig.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace tattva2.csv
{
	public interface iCsvStreamReader
	{
		/// <summary>The next record's fields; null at the end of the stream.</summary>
		string[] ReadRecord();
	}

	/// <summary>Reads records from a stream (the text is read at once; the stream is left open).</summary>
	public class CsvStreamReader : iCsvStreamReader
	{
		private readonly iCsvConfig mConfig;
		private readonly string mText;
		private int mPos;

		public CsvStreamReader(Stream pStream, iCsvConfig pConfig)
		{
			mConfig = pConfig;
			mText = new StreamReader(pStream, Encoding.UTF8, true).ReadToEnd();
		}

		public string[] ReadRecord()
		{
			if (mPos >= mText.Length) return null;
			List<string> lFields = new List<string>();
			StringBuilder lField = new StringBuilder();
			string lQuote = mConfig.Quote ?? String.Empty;
			bool lStart = true;
			while (mPos < mText.Length) {
				int lEnd;
				if (lStart && lQuote.Length > 0 && At(lQuote)) {
					mPos += lQuote.Length;
					while (true) {
						if (mPos >= mText.Length) throw new CsvException("A quoted field is not closed.");
						if (At(lQuote)) {
							mPos += lQuote.Length;
							if (!At(lQuote)) break;
							mPos += lQuote.Length;
							lField.Append(lQuote);
						} else {
							lField.Append(mText[mPos++]);
						}
					}
					lStart = false;
				} else if (At(mConfig.Separator)) {
					lFields.Add(Finish(lField));
					mPos += mConfig.Separator.Length;
					lStart = true;
				} else if ((lEnd = RecordEndLength()) > 0) {
					mPos += lEnd;
					break;
				} else {
					lField.Append(mText[mPos++]);
					lStart = false;
				}
			}
			lFields.Add(Finish(lField));
			return lFields.ToArray();
		}

		private bool At(string pText)
		{
			return !String.IsNullOrEmpty(pText) && String.CompareOrdinal(mText, mPos, pText, 0, pText.Length) == 0;
		}

		private int RecordEndLength()
		{
			string lEnd = mConfig.RecordEnd;
			if (lEnd == "\r\n" || lEnd == "\n" || lEnd == "\r") {
				if (At("\r\n")) return 2;
				return mText[mPos] == '\n' || mText[mPos] == '\r' ? 1 : 0;
			}
			return At(lEnd) ? lEnd.Length : 0;
		}

		private string Finish(StringBuilder pField)
		{
			string lValue = pField.ToString();
			pField.Length = 0;
			return mConfig.Trimming == Trimming.None ? lValue : lValue.Trim();
		}
	}

	/// <summary>Writes records to a stream (UTF-8, flushed after each record; the stream is left open).</summary>
	public class CsvStreamWriter
	{
		private readonly iCsvConfig mConfig;
		private readonly StreamWriter mWriter;

		public CsvStreamWriter(iCsvConfig pConfig, Stream pStream)
		{
			mConfig = pConfig;
			mWriter = new StreamWriter(pStream, new UTF8Encoding(false));
		}

		public void WriteRecord(string[] pValues)
		{
			string lQuote = mConfig.Quote ?? String.Empty;
			for (int i = 0; i < pValues.Length; i++) {
				if (i > 0) mWriter.Write(mConfig.Separator);
				string lValue = pValues[i] ?? String.Empty;
				if (lQuote.Length > 0 && (lValue.Contains(mConfig.Separator) || lValue.Contains(lQuote)
					|| lValue.IndexOfAny(new char[] { '\r', '\n' }) >= 0)) {
					lValue = lQuote + lValue.Replace(lQuote, lQuote + lQuote) + lQuote;
				}
				mWriter.Write(lValue);
			}
			mWriter.Write(mConfig.RecordEnd);
			mWriter.Flush();
		}
	}
}
