using System;
using System.Collections;
using System.Windows.Forms;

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
			pColumn.DataSource = null;
			pColumn.DisplayMember = "ListDisplay";
			pColumn.ValueMember = "ListValue";
			pColumn.DataSource = pItems;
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
