/*
 * Holds the words for each place group of an amount in crores, lacs, thousands and hundreds.
 * ToString joins the groups from crores down to the last two digits, each followed by its place
 * name.
 */
using System;
using System.Text;

namespace BrileNex.ITax0910.Library{
	class NumberInWords {
		internal string units = null;
		internal string tens = null;
		internal string unitstens = null;
		internal string hundreds = null;
		internal string thousands = null;
		internal string lacs = null;
		internal string crores = null;

		public string Units {
			get { return units; }
		}

		public string Tens{
			get { return tens; }
		}

		public string UnitsTens{
			get { return unitstens; }
		}

		public string Hundreds {
			get { return hundreds; }
		}

		public string Thousands	{
			get { return thousands; }
		}

		public string Lacs	{
			get { return lacs; }
		}

		public string Crores{
			get { return crores; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			StringGen(sb, crores, "Crore", "s");
			StringGen(sb, lacs, "Lac", "s");
			StringGen(sb, thousands, "Thousand", "");
			StringGen(sb, hundreds, "Hundred", "");
			StringGen(sb, unitstens, "", "");
			// Trim removes the space added before the first group and the trailing space left by
			// the empty place name of unitstens.
			return sb.ToString().Trim();
		}

		private void StringGen(StringBuilder sb, string value, string place, string plural)
		{
			// Null groups are skipped. The plural suffix is dropped only for exactly "One", so
			// lacs "Two" gives " Two Lacs" and lacs "One" gives " One Lac".
			if (value != null) {
				sb.Append(" " + value + " " + place + ((value.Equals("One") ? "" : plural)));
			}
		}

	}
}
