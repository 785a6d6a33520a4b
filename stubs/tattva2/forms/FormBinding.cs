// Stand-in for tattva2.forms.FormBinding<T> (the maker's framework, not available): binds a form's controls to
// the properties of T that carry TextBox/ComboBox/CheckBox attributes. The control of a property is found in the
// form's control tree by name: "tb", "cmb" or "cbx" + property name. Values move by the attributes' WinForms
// DataSourceUpdateMode/ControlUpdateMode. It binds by hand rather than through Control.DataBindings, because the
// forms add their own bindings to some of the same controls and expect Bind to fill the controls at once.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace tattva2.forms
{
	/// <summary>Binds the controls of a form to an object of T.</summary>
	public class FormBinding<T>
	{
		private class Link
		{
			internal PropertyInfo Prop;
			internal BoundControlAttribute Attr;
			internal DataAttribute Data;
			internal Control Ctl;
			internal EventHandler Edited, Validated;
		}

		private static List<KeyValuePair<PropertyInfo, BoundControlAttribute>> sProps;
		private readonly Control mForm;
		private readonly List<Link> mLinks = new List<Link>();
		private readonly Dictionary<string, HelpProvider> mHelp = new Dictionary<string, HelpProvider>();
		private object mBound;
		private bool mPushing;

		/// <summary>Raised when a bound control is edited (also while Bind fills the controls).</summary>
		public event EventHandler Changed;

		public FormBinding(Control pForm)
		{
			mForm = pForm;
		}

		private static List<KeyValuePair<PropertyInfo, BoundControlAttribute>> Props
		{
			get {
				if (sProps == null) {
					List<KeyValuePair<PropertyInfo, BoundControlAttribute>> lProps = new List<KeyValuePair<PropertyInfo, BoundControlAttribute>>();
					foreach (PropertyInfo lProp in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
						BoundControlAttribute lAttr = (BoundControlAttribute)Attribute.GetCustomAttribute(lProp, typeof(BoundControlAttribute), true);
						if (lAttr != null && lProp.GetIndexParameters().Length == 0) {
							lProps.Add(new KeyValuePair<PropertyInfo, BoundControlAttribute>(lProp, lAttr));
						}
					}
					sProps = lProps;
				}
				return sProps;
			}
		}

		/// <summary>The bound controls present on the form now (controls of a removed tab page are not).</summary>
		private List<Link> FindLinks()
		{
			List<Link> lLinks = new List<Link>();
			foreach (KeyValuePair<PropertyInfo, BoundControlAttribute> lPair in Props) {
				Control lCtl = FormsUtils.FindControl(lPair.Value.Prefix + lPair.Key.Name, mForm);
				if (lCtl == null || (lPair.Value is CheckBoxAttribute && !(lCtl is CheckBox))
					|| (lPair.Value is ComboBoxAttribute && !(lCtl is ComboBox))) continue;
				Link lLink = new Link();
				lLink.Prop = lPair.Key;
				lLink.Attr = lPair.Value;
				lLink.Ctl = lCtl;
				lLink.Data = (DataAttribute)Attribute.GetCustomAttribute(lPair.Key, typeof(DataAttribute), true);
				lLinks.Add(lLink);
			}
			return lLinks;
		}

		/// <summary>Binds pObj: fills its controls (unless ControlUpdate is Never) and follows their edits.</summary>
		public void Bind(T pObj)
		{
			Unbind();
			mBound = pObj;
			mLinks.AddRange(FindLinks());
			foreach (Link lLink in mLinks) {
				lLink.Edited = delegate(object s, EventArgs e) { ControlEdited(lLink); };
				if (lLink.Ctl is CheckBox) {
					((CheckBox)lLink.Ctl).CheckedChanged += lLink.Edited;
				} else {
					lLink.Ctl.TextChanged += lLink.Edited;
					if (lLink.Ctl is ComboBox) ((ComboBox)lLink.Ctl).SelectedIndexChanged += lLink.Edited;
				}
				if (lLink.Attr.DataUpdate == DataSourceUpdateMode.OnValidation) {
					lLink.Validated = delegate(object s, EventArgs e) { if (mBound != null) Pull(lLink, mBound); };
					lLink.Ctl.Validated += lLink.Validated;
				}
			}
			INotifyPropertyChanged lNotify = mBound as INotifyPropertyChanged;
			if (lNotify != null) lNotify.PropertyChanged += ObjectChanged;
			if (mBound != null) {
				foreach (Link lLink in mLinks) {
					if (lLink.Attr.ControlUpdate != ControlUpdateMode.Never) Push(lLink);
				}
			}
		}

		/// <summary>Writes the values of the controls into pObj (whatever the update modes).</summary>
		public void WriteValue(T pObj)
		{
			if (pObj == null) return;
			foreach (Link lLink in mLinks.Count > 0 ? mLinks : FindLinks()) {
				Pull(lLink, pObj);
			}
		}

		/// <summary>Applies the data attributes to the controls: MaxLength from DataAttribute and the help.</summary>
		public void SetDataAttributes()
		{
			foreach (Link lLink in FindLinks()) {
				TextBoxBase lTb = lLink.Ctl as TextBoxBase;
				if (lTb != null && lLink.Data != null && lLink.Data.Length > 0) {
					bool lNumber = lLink.Prop.PropertyType != typeof(string);
					lTb.MaxLength = lLink.Data.Length + (lNumber && lLink.Data.Decimals > 0 ? 1 : 0);
				}
				if (!String.IsNullOrEmpty(lLink.Attr.HelpFile)) {
					HelpProvider lHelp;
					if (!mHelp.TryGetValue(lLink.Attr.HelpFile, out lHelp)) {
						lHelp = new HelpProvider();
						lHelp.HelpNamespace = lLink.Attr.HelpFile;
						mHelp[lLink.Attr.HelpFile] = lHelp;
					}
					lHelp.SetHelpKeyword(lLink.Ctl, lLink.Attr.HelpKeyword ?? lLink.Prop.Name);
					lHelp.SetHelpNavigator(lLink.Ctl, HelpNavigator.KeywordIndex);
					lHelp.SetShowHelp(lLink.Ctl, true);
				}
			}
		}

		/// <summary>Releases the bound object and the controls' events.</summary>
		public void Unbind()
		{
			foreach (Link lLink in mLinks) {
				if (lLink.Ctl is CheckBox) {
					((CheckBox)lLink.Ctl).CheckedChanged -= lLink.Edited;
				} else {
					lLink.Ctl.TextChanged -= lLink.Edited;
					if (lLink.Ctl is ComboBox) ((ComboBox)lLink.Ctl).SelectedIndexChanged -= lLink.Edited;
				}
				if (lLink.Validated != null) lLink.Ctl.Validated -= lLink.Validated;
			}
			mLinks.Clear();
			INotifyPropertyChanged lNotify = mBound as INotifyPropertyChanged;
			if (lNotify != null) lNotify.PropertyChanged -= ObjectChanged;
			mBound = null;
		}

		private void ControlEdited(Link pLink)
		{
			if (!mPushing && mBound != null && pLink.Attr.DataUpdate == DataSourceUpdateMode.OnPropertyChanged) {
				Pull(pLink, mBound);
			}
			if (pLink.Attr.HandleChangedEvent && Changed != null) Changed(this, EventArgs.Empty);
		}

		private void ObjectChanged(object pSender, PropertyChangedEventArgs pArgs)
		{
			foreach (Link lLink in mLinks) {
				if (lLink.Attr.ControlUpdate == ControlUpdateMode.OnPropertyChanged
					&& (String.IsNullOrEmpty(pArgs.PropertyName) || pArgs.PropertyName == lLink.Prop.Name)) Push(lLink);
			}
		}

		/// <summary>Object value to control.</summary>
		private void Push(Link pLink)
		{
			if (!pLink.Prop.CanRead) return;
			object lValue = pLink.Prop.GetValue(mBound, null);
			mPushing = true;
			try {
				CheckBox lCbx = pLink.Ctl as CheckBox;
				ComboBox lCmb = pLink.Ctl as ComboBox;
				ComboBoxAttribute lCmbAttr = pLink.Attr as ComboBoxAttribute;
				if (lCbx != null) {
					lCbx.Checked = lValue is bool ? (bool)lValue : lValue != null && Convert.ToBoolean(lValue, CultureInfo.InvariantCulture);
				} else if (lCmb != null && !lCmbAttr.BindText && lCmbAttr.BindValue) {
					int lIndex = -1;
					for (int i = 0; i < lCmb.Items.Count && lIndex < 0; i++) {
						if (ValueText.Same(ItemValue(lCmb, lCmb.Items[i]), lValue)) lIndex = i;
					}
					lCmb.SelectedIndex = lIndex;
					if (lIndex < 0 && lCmb.DropDownStyle != ComboBoxStyle.DropDownList && lValue is string) lCmb.Text = (string)lValue;
				} else {
					pLink.Ctl.Text = ValueText.Format(lValue, pLink.Data != null ? pLink.Data.Decimals : 0, CultureInfo.CurrentCulture);
				}
			} finally {
				mPushing = false;
			}
		}

		/// <summary>Control value to pObj; a text that does not convert leaves the property as it is.</summary>
		private void Pull(Link pLink, object pObj)
		{
			if (!pLink.Prop.CanWrite) return;
			object lValue;
			CheckBox lCbx = pLink.Ctl as CheckBox;
			ComboBox lCmb = pLink.Ctl as ComboBox;
			ComboBoxAttribute lCmbAttr = pLink.Attr as ComboBoxAttribute;
			try {
				if (lCbx != null) {
					lValue = ValueText.ChangeType(lCbx.Checked, pLink.Prop.PropertyType);
				} else if (lCmb != null && !lCmbAttr.BindText && lCmbAttr.BindValue && lCmb.SelectedIndex >= 0) {
					lValue = ValueText.ChangeType(ItemValue(lCmb, lCmb.SelectedItem), pLink.Prop.PropertyType);
				} else if (lCmb != null && !lCmbAttr.BindText && pLink.Prop.PropertyType != typeof(string)) {
					return;
				} else {
					lValue = ValueText.Parse(pLink.Ctl.Text, pLink.Prop.PropertyType, pLink.Data != null ? pLink.Data.NullValue : null, CultureInfo.CurrentCulture);
				}
			} catch (FormatException) {
				return;
			} catch (OverflowException) {
				return;
			}
			pLink.Prop.SetValue(pObj, lValue, null);
		}

		/// <summary>Value of a combo item: its ValueMember property, or the item itself.</summary>
		private static object ItemValue(ComboBox pCmb, object pItem)
		{
			if (pItem == null || String.IsNullOrEmpty(pCmb.ValueMember)) return pItem;
			PropertyDescriptor lProp = TypeDescriptor.GetProperties(pItem).Find(pCmb.ValueMember, true);
			return lProp != null ? lProp.GetValue(pItem) : pItem;
		}
	}
}
