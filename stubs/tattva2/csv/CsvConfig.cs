// Stand-in for tattva2.csv.CsvConfig / iCsvConfig / Trimming (the maker's framework, not available): the layout
// of a CSV file.
using System;

namespace tattva2.csv
{
	/// <summary>Trimming of white space around fields.</summary>
	public enum Trimming
	{
		None,
		/// <summary>Both ends of each field.</summary>
		Both,
		/// <summary>Same as Both.</summary>
		Trim = Both
	}

	/// <summary>Layout of a CSV file.</summary>
	public interface iCsvConfig
	{
		/// <summary>Text between fields.</summary>
		string Separator { get; }
		/// <summary>Text enclosing a field that holds separators or line ends (empty: fields are never quoted).</summary>
		string Quote { get; }
		/// <summary>Text ending a record; any line end (CR LF, LF, CR) when it is a line end.</summary>
		string RecordEnd { get; }
		/// <summary>Whether the first record is a header to skip.</summary>
		bool HeaderRow { get; }
		Trimming Trimming { get; }
	}

	public class CsvConfig : iCsvConfig
	{
		/// <summary>Comma separated, double-quoted fields, one record a line, no header, no trimming.</summary>
		public CsvConfig() : this(",", "\"", Environment.NewLine) { }

		public CsvConfig(string pSeparator, string pQuote, string pRecordEnd)
		{
			Separator = pSeparator;
			Quote = pQuote ?? String.Empty;
			RecordEnd = pRecordEnd;
		}

		public string Separator { get; set; }
		public string Quote { get; set; }
		public string RecordEnd { get; set; }
		public bool HeaderRow { get; set; }
		public Trimming Trimming { get; set; }
	}
}
