using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Data
{
	/// <summary>
	/// A display text and its value, the item of the combo boxes, list boxes and grid combo columns.
	/// Items sort by their display text.
	/// </summary>
	[Serializable]
	public class ListControlItem : IComparable
	{
		private string mListDisplay;
		private object mListValue;

		public ListControlItem(string pListDisplay, object pListValue)
		{
			mListDisplay = pListDisplay;
			mListValue = pListValue;
		}

		public string ListDisplay
		{
			get { return mListDisplay; }
		}

		public object ListValue
		{
			get { return mListValue; }
		}

		public override string ToString()
		{
			return mListDisplay;
		}

		public int CompareTo(object obj)
		{
			ListControlItem lOther = obj as ListControlItem;
			return (lOther == null) ? 1 : String.Compare(mListDisplay, lOther.mListDisplay, StringComparison.CurrentCulture);
		}

		#region Assigning lists to controls

		/// <summary>
		/// Makes the items the choices of a combo box or list box, showing ListDisplay and giving ListValue.
		/// </summary>
		public static void AssignListToListControl(ListControl pControl, IList pItems)
		{
			pControl.DataSource = null;
			pControl.DisplayMember = "ListDisplay";
			pControl.ValueMember = "ListValue";
			pControl.DataSource = pItems;
		}

		/// <summary>
		/// Makes the items the choices of a grid combo column.
		/// </summary>
		public static void AssignListToDgvcCombo(DataGridViewComboBoxColumn pColumn, IList pItems)
		{
			if (Utils_Gui.OnMono && !(pColumn.CellTemplate is MonoComboCell))
			{
				pColumn.CellTemplate = new MonoComboCell();
				if (pColumn.DataGridView != null)
					foreach (DataGridViewRow lRow in pColumn.DataGridView.Rows)
						if (pColumn.Index < lRow.Cells.Count)
						{
							// (Mono's Cells[i] setter inserts beside the cell instead of replacing it)
							lRow.Cells.RemoveAt(pColumn.Index);
							lRow.Cells.Insert(pColumn.Index, new MonoComboCell());
						}
			}
			pColumn.DataSource = null;
			pColumn.DisplayMember = "ListDisplay";
			pColumn.ValueMember = "ListValue";
			pColumn.DataSource = pItems;
		}

		/// <summary>
		/// Mono's grid combo cell shows its raw value, knows the column's items only in cells made after
		/// they were assigned, and hands the picked item's text to the bound property: this cell shows
		/// and takes the items of its column, as .NET's does. Used under Mono only.
		/// </summary>
		private sealed class MonoComboCell : DataGridViewComboBoxCell
		{
			private ListControlItem Find(object pValue, string pDisplay)
			{
				IList lItems = ((DataGridViewComboBoxColumn)OwningColumn).DataSource as IList;
				if (lItems != null)
					foreach (object o in lItems)
					{
						ListControlItem lItem = o as ListControlItem;
						if (lItem != null && (pDisplay != null ? lItem.ListDisplay == pDisplay
							: Convert.ToString(lItem.ListValue, CultureInfo.InvariantCulture) == Convert.ToString(pValue, CultureInfo.InvariantCulture)))
							return lItem;
					}
				return null;
			}

			protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
				TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
			{
				ListControlItem lItem = (value == null || OwningColumn == null) ? null : Find(value, null);
				return (lItem != null) ? lItem.ListDisplay
					: base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
			}

			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
				TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				ListControlItem lItem = Find(null, formattedValue as string);
				if (lItem == null)
					return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
				PropertyDescriptor lProp = (OwningRow.DataBoundItem == null) ? null
					: TypeDescriptor.GetProperties(OwningRow.DataBoundItem)[OwningColumn.DataPropertyName];
				return (lProp == null || lItem.ListValue == null || lProp.PropertyType.IsInstanceOfType(lItem.ListValue)) ? lItem.ListValue
					: Convert.ChangeType(lItem.ListValue, Nullable.GetUnderlyingType(lProp.PropertyType) ?? lProp.PropertyType, CultureInfo.InvariantCulture);
			}

			public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
			{
				DataGridViewComboBoxColumn lColumn = (DataGridViewComboBoxColumn)OwningColumn;
				DisplayMember = lColumn.DisplayMember;
				ValueMember = lColumn.ValueMember;
				DataSource = lColumn.DataSource;
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
				ComboBox lCombo = (ComboBox)DataGridView.EditingControl;
				lCombo.SelectedIndex = lCombo.FindStringExact(initialFormattedValue as string);
			}
		}

		#endregion
	}

	/// <summary>The assignments of ListControlItem, called on the control</summary>
	public static class ListControlItemAssign
	{
		public static void AssignListToDgvcCombo(this DataGridViewComboBoxColumn pColumn, IList pItems)
		{
			ListControlItem.AssignListToDgvcCombo(pColumn, pItems);
		}
	}
}
