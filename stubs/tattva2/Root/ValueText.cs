// Part of the tattva2 stand-in (the maker's framework, not available): text <-> value conversion shared by
// tattva2.forms (control text) and tattva2.csv (fields).
using System;
using System.ComponentModel;
using System.Globalization;

namespace tattva2
{
	internal static class ValueText
	{
		private static readonly string[] sDateFormats = { "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "dd.MM.yyyy", "yyyy-MM-dd", "dd/MM/yy", "dd-MMM-yyyy" };

		/// <summary>Text of a value: dates as dd/MM/yyyy, numbers with pDecimals places when given.</summary>
		internal static string Format(object pValue, int pDecimals, IFormatProvider pFmt)
		{
			if (pValue == null || pValue is DBNull) return String.Empty;
			if (pValue is DateTime) return ((DateTime)pValue).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
			if (pDecimals > 0 && (pValue is double || pValue is float || pValue is decimal)) {
				return ((IFormattable)pValue).ToString("F" + pDecimals, pFmt);
			}
			IConvertible lConv = pValue as IConvertible;
			return lConv != null && !(pValue is Enum) ? lConv.ToString(pFmt) : pValue.ToString();
		}

		/// <summary>Value of pType read from pText; an empty text gives pNullValue (or the type's default).</summary>
		internal static object Parse(string pText, Type pType, object pNullValue, IFormatProvider pFmt)
		{
			Type lType = Nullable.GetUnderlyingType(pType) ?? pType;
			if (lType == typeof(string)) return pText ?? String.Empty;
			if (pText == null || pText.Trim().Length == 0) {
				if (pNullValue != null) return ChangeType(pNullValue, lType);
				return pType.IsValueType && lType == pType ? Activator.CreateInstance(pType) : null;
			}
			string lText = pText.Trim();
			if (lType.IsEnum) {
				long lNum;
				return Int64.TryParse(lText, NumberStyles.Integer, pFmt, out lNum) ? Enum.ToObject(lType, lNum) : Enum.Parse(lType, lText, true);
			}
			switch (Type.GetTypeCode(lType)) {
				case TypeCode.Boolean:
					bool lBool;
					if (Boolean.TryParse(lText, out lBool)) return lBool;
					string lUp = lText.ToUpperInvariant();
					if (lUp == "Y" || lUp == "YES" || lUp == "1") return true;
					if (lUp == "N" || lUp == "NO" || lUp == "0") return false;
					throw new FormatException("Not a yes/no value: " + lText);
				case TypeCode.DateTime:
					DateTime lDt;
					if (DateTime.TryParseExact(lText, sDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out lDt)) return lDt;
					return DateTime.Parse(lText, pFmt);
				case TypeCode.Double: return Double.Parse(lText, NumberStyles.Any, pFmt);
				case TypeCode.Single: return Single.Parse(lText, NumberStyles.Any, pFmt);
				case TypeCode.Decimal: return Decimal.Parse(lText, NumberStyles.Any, pFmt);
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
					decimal lDec = Decimal.Parse(lText, NumberStyles.Any, pFmt);
					if (lDec != Decimal.Truncate(lDec)) throw new FormatException("Not a whole number: " + lText);
					return Convert.ChangeType(lDec, lType, pFmt);
				case TypeCode.Char: return lText[0];
			}
			return TypeDescriptor.GetConverter(lType).ConvertFromString(null, pFmt as CultureInfo, lText);
		}

		/// <summary>pValue as pType (numbers, enums and strings converted).</summary>
		internal static object ChangeType(object pValue, Type pType)
		{
			Type lType = Nullable.GetUnderlyingType(pType) ?? pType;
			if (pValue == null || lType.IsInstanceOfType(pValue)) return pValue;
			if (lType.IsEnum) return Enum.ToObject(lType, Convert.ToInt64(pValue, CultureInfo.InvariantCulture));
			if (pValue is string) return Parse((string)pValue, lType, null, CultureInfo.InvariantCulture);
			if (lType == typeof(string)) return Format(pValue, 0, CultureInfo.InvariantCulture);
			if (pValue is Enum) pValue = Convert.ToInt64(pValue, CultureInfo.InvariantCulture);
			return Convert.ChangeType(pValue, lType, CultureInfo.InvariantCulture);
		}

		/// <summary>True when two values are equal, also across numeric types and enums (1L, 1, eX.One).</summary>
		internal static bool Same(object pA, object pB)
		{
			if (Object.Equals(pA, pB)) return true;
			if (pA == null || pB == null) return false;
			if (pA is string || pB is string) return Format(pA, 0, CultureInfo.InvariantCulture) == Format(pB, 0, CultureInfo.InvariantCulture);
			if (IsNumber(pA) && IsNumber(pB)) {
				return Convert.ToDecimal(pA is Enum ? Convert.ToInt64(pA) : pA, CultureInfo.InvariantCulture)
					== Convert.ToDecimal(pB is Enum ? Convert.ToInt64(pB) : pB, CultureInfo.InvariantCulture);
			}
			return false;
		}

		private static bool IsNumber(object pV)
		{
			if (pV is Enum) return true;
			switch (Type.GetTypeCode(pV.GetType())) {
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
				case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Double: case TypeCode.Single:
				case TypeCode.Decimal: return true;
			}
			return false;
		}
	}
}
