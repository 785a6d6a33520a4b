// Stand-in for the control attributes of tattva2.forms (the maker's framework, not available): they mark
// which kind of control FormBinding<T> binds to a data property, how values flow, and its help.
using System;
using System.Windows.Forms;

namespace tattva2.forms
{
	/// <summary>Common part of the control attributes: update modes, change event and help.</summary>
	public abstract class BoundControlAttribute : Attribute
	{
		private DataSourceUpdateMode mDataUpdate = DataSourceUpdateMode.OnValidation;
		private ControlUpdateMode mControlUpdate = ControlUpdateMode.OnPropertyChanged;
		private bool mHandleChangedEvent = true;

		/// <summary>When control edits reach the object (Never: only through FormBinding.WriteValue).</summary>
		public DataSourceUpdateMode DataUpdate { get { return mDataUpdate; } set { mDataUpdate = value; } }
		/// <summary>When object values reach the control (Never: not even on Bind).</summary>
		public ControlUpdateMode ControlUpdate { get { return mControlUpdate; } set { mControlUpdate = value; } }
		/// <summary>Whether an edit of the control raises FormBinding.Changed.</summary>
		public bool HandleChangedEvent { get { return mHandleChangedEvent; } set { mHandleChangedEvent = value; } }
		/// <summary>Help file shown on F1 (set up by FormBinding.SetDataAttributes).</summary>
		public string HelpFile { get; set; }
		/// <summary>Help keyword; the property name when not given.</summary>
		public string HelpKeyword { get; set; }

		/// <summary>Name prefix of the bound control: the control is named prefix + property name.</summary>
		internal abstract string Prefix { get; }
	}

	/// <summary>Binds the property to the Text of the control "tb" + property name.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class TextBoxAttribute : BoundControlAttribute
	{
		internal override string Prefix { get { return "tb"; } }
	}

	/// <summary>Binds the property to the Checked state of the check box "cbx" + property name.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class CheckBoxAttribute : BoundControlAttribute
	{
		internal override string Prefix { get { return "cbx"; } }
	}

	/// <summary>Binds the property to the combo box "cmb" + property name: by default to the value of the
	/// selected item (its ValueMember, or the item itself), or to the combo's Text.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class ComboBoxAttribute : BoundControlAttribute
	{
		private bool mBindValue = true;

		public ComboBoxAttribute() { }
		/// <param name="pBindValue">bind the selected item's value</param>
		/// <param name="pBindText">bind the combo's Text instead</param>
		public ComboBoxAttribute(bool pBindValue, bool pBindText)
		{
			mBindValue = pBindValue;
			BindText = pBindText;
		}

		public bool BindValue { get { return mBindValue; } }
		public bool BindText { get; private set; }
		internal override string Prefix { get { return "cmb"; } }
	}

	/// <summary>Grid column of a property for one table style (FormsUtils.CreateGridViewColumns and
	/// ValidateGridViewData); a property carries one per style.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class DataGridViewColumnAttribute : Attribute
	{
		public DataGridViewColumnAttribute(string pTableStyle, string pHeader)
		{
			TableStyle = pTableStyle;
			Header = pHeader;
		}

		public string TableStyle { get; private set; }
		public string Header { get; private set; }
		/// <summary>Column width in pixels (0 = default).</summary>
		public int Width { get; set; }
		/// <summary>Position among the style's columns (ties keep declaration order).</summary>
		public int Order { get; set; }
		/// <summary>Whether the column takes part in row validation.</summary>
		public bool Validate { get; set; }
		/// <summary>The value that makes the column invalid (e.g. "").</summary>
		public object InvalidValue { get; set; }
		/// <summary>Column class (default DataGridViewTextBoxColumn).</summary>
		public Type ColType { get; set; }
		/// <summary>Maximum input length of a text column (0 = default).</summary>
		public int InputLength { get; set; }
	}
}
