// Stand-in for tattva2.csv.CsvObject<T> / iCsvObject<T> / CsvSerializer<T> / CsvBadRecordArgs<T> (the maker's
// framework, not available): objects of a data class read from CSV records through its CsvValue attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace tattva2.csv
{
	public interface iCsvObject<T>
	{
		/// <summary>A new T filled from the fields of pRecord.</summary>
		T NewCsvObject(string[] pRecord, iCsvConfig pConfig);
	}

	/// <summary>Fills objects of T from records, by the CsvValue attributes of one column set.</summary>
	public class CsvObject<T> : iCsvObject<T>
	{
		private readonly List<KeyValuePair<int, PropertyInfo>> mColumns = new List<KeyValuePair<int, PropertyInfo>>();

		/// <summary>Uses the default column set (CsvValue attributes without Set).</summary>
		public CsvObject() : this(null) { }

		/// <summary>Uses the column set pSet.</summary>
		public CsvObject(string pSet)
		{
			List<KeyValuePair<CsvValueAttribute, PropertyInfo>> lValues = new List<KeyValuePair<CsvValueAttribute, PropertyInfo>>();
			foreach (PropertyInfo lProp in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.OrderBy(p => Depth(p.DeclaringType)).ThenBy(p => p.MetadataToken)) {
				if (!lProp.CanWrite || lProp.GetIndexParameters().Length > 0 || Attribute.IsDefined(lProp, typeof(CsvIgnoreAttribute), true)) continue;
				foreach (CsvValueAttribute lAttr in Attribute.GetCustomAttributes(lProp, typeof(CsvValueAttribute), true)) {
					if (lAttr.Set == pSet) lValues.Add(new KeyValuePair<CsvValueAttribute, PropertyInfo>(lAttr, lProp));
				}
			}
			HashSet<int> lTaken = new HashSet<int>(lValues.Where(v => v.Key.Index >= 0).Select(v => v.Key.Index));
			int lNext = 0;
			foreach (KeyValuePair<CsvValueAttribute, PropertyInfo> lValue in lValues) {
				int lIndex = lValue.Key.Index;
				if (lIndex < 0) {
					while (lTaken.Contains(lNext)) lNext++;
					lIndex = lNext++;
				}
				mColumns.Add(new KeyValuePair<int, PropertyInfo>(lIndex, lValue.Value));
			}
		}

		private static int Depth(Type pType)
		{
			int lDepth = 0;
			for (Type t = pType.BaseType; t != null; t = t.BaseType) lDepth++;
			return lDepth;
		}

		public T NewCsvObject(string[] pRecord, iCsvConfig pConfig)
		{
			if (pRecord == null) throw new CsvException("There is no record to read.");
			T lObj = Create();
			Fill(lObj, pRecord, pConfig);
			return lObj;
		}

		internal T Create()
		{
			return (T)Activator.CreateInstance(typeof(T), true);
		}

		/// <summary>Sets the mapped properties from pRecord (missing columns are left alone); CsvException names
		/// the first column that cannot be read.</summary>
		internal void Fill(T pObj, string[] pRecord, iCsvConfig pConfig)
		{
			foreach (KeyValuePair<int, PropertyInfo> lCol in mColumns) {
				if (lCol.Key >= pRecord.Length) continue;
				string lText = pRecord[lCol.Key];
				if (pConfig != null && pConfig.Trimming != Trimming.None && lText != null) lText = lText.Trim();
				DataAttribute lData = (DataAttribute)Attribute.GetCustomAttribute(lCol.Value, typeof(DataAttribute), true);
				try {
					object lValue = ValueText.Parse(lText, lCol.Value.PropertyType, lData != null ? lData.NullValue : null, CultureInfo.InvariantCulture);
					lCol.Value.SetValue(pObj, lValue, null);
				} catch (Exception lEx) {
					Exception lErr = lEx is TargetInvocationException && lEx.InnerException != null ? lEx.InnerException : lEx;
					throw new CsvException("Column " + (lCol.Key + 1) + " (" + lCol.Value.Name + ") \"" + lText + "\": " + lErr.Message, lErr);
				}
			}
		}
	}

	/// <summary>A record that could not be read: the object as far as it was filled, and the error.</summary>
	public class CsvBadRecordArgs<T> : EventArgs
	{
		public CsvBadRecordArgs(T pBadObject, Exception pError)
		{
			BadObject = pBadObject;
			Error = pError;
		}

		public T BadObject { get; private set; }
		public Exception Error { get; private set; }
	}

	/// <summary>Reads objects of T from a CSV stream.</summary>
	public class CsvSerializer<T>
	{
		public delegate void BadRecordHandler(object pSender, CsvBadRecordArgs<T> pArgs);

		private readonly iCsvConfig mConfig;

		/// <summary>Raised for each record that cannot be read; that record is left out of the result.</summary>
		public event BadRecordHandler BadRecord;

		public CsvSerializer() : this(new CsvConfig()) { }
		public CsvSerializer(iCsvConfig pConfig) { mConfig = pConfig; }

		/// <summary>The objects of the default column set.</summary>
		public T[] DeSerialize(Stream pStream)
		{
			return DeSerialize(pStream, null);
		}

		/// <summary>The objects of column set pSet, one a record; the header (HeaderRow) and blank records are skipped.</summary>
		public T[] DeSerialize(Stream pStream, string pSet)
		{
			CsvObject<T> lMapper = new CsvObject<T>(pSet);
			CsvStreamReader lReader = new CsvStreamReader(pStream, mConfig);
			List<T> lRows = new List<T>();
			string[] lRecord;
			bool lHeader = mConfig.HeaderRow;
			while ((lRecord = lReader.ReadRecord()) != null) {
				if (lHeader) {
					lHeader = false;
					continue;
				}
				if (lRecord.All(f => f == null || f.Trim().Length == 0)) continue;
				T lObj = lMapper.Create();
				try {
					lMapper.Fill(lObj, lRecord, mConfig);
					lRows.Add(lObj);
				} catch (CsvException lEx) {
					if (BadRecord != null) BadRecord(this, new CsvBadRecordArgs<T>(lObj, lEx));
				}
			}
			return lRows.ToArray();
		}
	}
}
