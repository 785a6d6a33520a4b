// Stand-in for tattva2.forms.FormsUtils (the maker's framework, not available): radio-button groups tied to an
// enum, control lookup by name, and grid columns / row validation from DataGridViewColumn attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace tattva2.forms
{
	public static class FormsUtils
	{
		/// <summary>Tags each radio button "rb" + pPrefix + enum name with the matching enum value.</summary>
		public static void AssignRadioTags(Control pRoot, string pPrefix, string[] pNames, Array pValues)
		{
			for (int i = 0; i < pNames.Length; i++) {
				RadioButton lRb = FindControl("rb" + pPrefix + pNames[i], pRoot) as RadioButton;
				if (lRb != null) lRb.Tag = pValues.GetValue(i);
			}
		}

		/// <summary>The enum value of the checked radio button "rb" + pPrefix + name; default(T) when none is checked.</summary>
		public static T GetCheckedRadioValue<T>(Control pRoot, string pPrefix, string[] pNames)
		{
			foreach (string lName in pNames) {
				RadioButton lRb = FindControl("rb" + pPrefix + lName, pRoot) as RadioButton;
				if (lRb != null && lRb.Checked) {
					return lRb.Tag is T ? (T)lRb.Tag : (T)Enum.Parse(typeof(T), lName);
				}
			}
			return default(T);
		}

		/// <summary>The control named pName in pRoot or anywhere below it; null when there is none.</summary>
		public static Control FindControl(string pName, Control pRoot)
		{
			if (pRoot == null) return null;
			if (pRoot.Name == pName) return pRoot;
			foreach (Control lChild in pRoot.Controls) {
				Control lFound = FindControl(pName, lChild);
				if (lFound != null) return lFound;
			}
			return null;
		}

		/// <summary>Grid columns of pType's properties for table style pStyle, in Order. A combo column takes
		/// its list from pDataSources[property name] with the given display and value members.</summary>
		public static DataGridViewColumn[] CreateGridViewColumns(Type pType, string pStyle, IDictionary<string, object> pDataSources, string pDisplayMember, string pValueMember)
		{
			List<DataGridViewColumn> lCols = new List<DataGridViewColumn>();
			foreach (KeyValuePair<PropertyInfo, DataGridViewColumnAttribute> lPair in StyleColumns(pType, pStyle).OrderBy(p => p.Value.Order)) {
				DataGridViewColumnAttribute lAttr = lPair.Value;
				DataGridViewColumn lCol = (DataGridViewColumn)Activator.CreateInstance(lAttr.ColType ?? typeof(DataGridViewTextBoxColumn));
				lCol.Name = lPair.Key.Name;
				lCol.DataPropertyName = lPair.Key.Name;
				lCol.HeaderText = lAttr.Header;
				if (lAttr.Width > 0) lCol.Width = lAttr.Width;
				DataGridViewTextBoxColumn lText = lCol as DataGridViewTextBoxColumn;
				if (lText != null && lAttr.InputLength > 0) lText.MaxInputLength = lAttr.InputLength;
				DataGridViewComboBoxColumn lCombo = lCol as DataGridViewComboBoxColumn;
				object lSource;
				if (lCombo != null && pDataSources != null && pDataSources.TryGetValue(lPair.Key.Name, out lSource)) {
					lCombo.DataSource = lSource;
					lCombo.DisplayMember = pDisplayMember;
					lCombo.ValueMember = pValueMember;
				}
				lCols.Add(lCol);
			}
			return lCols.ToArray();
		}

		/// <summary>The rows valid for table style pStyle: with pAll every validated column must differ from its
		/// InvalidValue, otherwise at least one must. A style without validated columns keeps every row.</summary>
		public static T[] ValidateGridViewData<T>(IEnumerable<T> pRows, string pStyle, bool pAll)
		{
			List<KeyValuePair<PropertyInfo, DataGridViewColumnAttribute>> lChecks = StyleColumns(typeof(T), pStyle).Where(p => p.Value.Validate).ToList();
			List<T> lValid = new List<T>();
			foreach (T lRow in pRows) {
				if (lRow == null) continue;
				int lOk = 0;
				foreach (KeyValuePair<PropertyInfo, DataGridViewColumnAttribute> lPair in lChecks) {
					object lValue = lPair.Key.GetValue(lRow, null);
					if (lValue is string) lValue = ((string)lValue).Trim();
					if (lValue != null && !ValueText.Same(lValue, lPair.Value.InvalidValue)) lOk++;
				}
				if (lChecks.Count == 0 || (pAll ? lOk == lChecks.Count : lOk > 0)) lValid.Add(lRow);
			}
			return lValid.ToArray();
		}

		private static List<KeyValuePair<PropertyInfo, DataGridViewColumnAttribute>> StyleColumns(Type pType, string pStyle)
		{
			List<KeyValuePair<PropertyInfo, DataGridViewColumnAttribute>> lCols = new List<KeyValuePair<PropertyInfo, DataGridViewColumnAttribute>>();
			foreach (PropertyInfo lProp in pType.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.MetadataToken)) {
				foreach (DataGridViewColumnAttribute lAttr in Attribute.GetCustomAttributes(lProp, typeof(DataGridViewColumnAttribute), true)) {
					if (lAttr.TableStyle == pStyle) lCols.Add(new KeyValuePair<PropertyInfo, DataGridViewColumnAttribute>(lProp, lAttr));
				}
			}
			return lCols;
		}
	}
}
