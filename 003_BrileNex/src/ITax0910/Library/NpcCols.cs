/*
 * Builds DataGridView columns from properties that carry NpcColAttribute. The NpcCols constructor
 * reflects over a type's public properties and adds one NpcCol per attribute found, so a property
 * with several attributes yields several entries. GetColumns keeps the entries whose Config is
 * null or equals the requested config and turns each into a text or combo column. NpcCol copies
 * the header, width, format, alignment and property name onto each new column. Combo columns for a
 * few fixed config/type/property triples get the state list as their items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;		// need for "PropertyInfo"
using System.Data;	//table stufff
using BrileNex.Apps0910.Model;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using BrileNex.Apps0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.Apps0910;

namespace BrileNex.ITax0910.Library
{
	class NpcCol
	{
		private PropertyInfo mProp = null;
		private NpcColAttribute mAttr = null;

		public NpcCol (PropertyInfo pProp, NpcColAttribute pAttr)
		{
			mProp = pProp;
			mAttr = pAttr;
		}

		public PropertyInfo Property {
			get { return mProp; }
		}


		public NpcColAttribute NpcColAttr {
			get { return mAttr; }
		}

		public string Name {
			get { return mProp.Name; }
		}

		/// <summary>
		/// Returns a new column on every call, so columns built for different grids are separate
		/// objects.
		/// </summary>
		public DataGridViewTextBoxColumn GetColumn()
		{
			DataGridViewTextBoxColumn dgvc = new DataGridViewTextBoxColumn();
			SetCommonDgvcProps(dgvc);
			return dgvc;
		}



		/// <summary>
		/// Sets the common properties across datagridview columns such as width
		/// </summary>
		/// <param name="dgvc">will be either a text colum or combo column</param>
		private void SetCommonDgvcProps(DataGridViewColumn dgvc)
		{
			dgvc.HeaderText = mAttr.Header;
			// -1 means the column keeps the grid's default width.
			if (mAttr.Width != -1)
				dgvc.Width = mAttr.Width;
			if (UtilsString.HasContent(mAttr.Format)) {
				dgvc.DefaultCellStyle.Format = mAttr.Format;
			}
			dgvc.DefaultCellStyle.Alignment = mAttr.Alignment;
			// Name and DataPropertyName both take the property name, so the column binds to that
			// property and can be looked up by it in the grid's Columns collection.
			dgvc.Name = mProp.Name;
			dgvc.DataPropertyName = mProp.Name;
		}

		public DataGridViewComboBoxColumn GetCmbColumn()
		{
			DataGridViewComboBoxColumn dgvc = new DataGridViewComboBoxColumn();
			SetCommonDgvcProps(dgvc);
			return dgvc;

		}

		/// <summary>
		/// A null Config puts the column into every configuration; otherwise the match is exact and
		/// case-sensitive. GetColumns applies the same test inline.
		/// </summary>
		public bool HasConfig(string pConfig)
		{
			return mAttr.Config == null || mAttr.Config.Equals(pConfig);
		}



	} // end class NpcCol


	class NpcCols : List<NpcCol>
	{
		private void FillComboBox(NpcCol lColumn, DataGridViewComboBoxColumn dgvc)
		{
			// The key is Config, declaring type name and property name joined by colons. For
			// example, Config "dt4" on Dedctr_State of Anx_Ifos_Mn gives
			// "dt4:Anx_Ifos_Mn:Dedctr_State". A null Config becomes an empty first part and
			// matches no case, and combo columns with any other key get no items.
			switch (lColumn.NpcColAttr.Config + ":" + lColumn.Property.DeclaringType.Name + ":" + lColumn.Property.Name) {
				case "dt4:Anx_Ifos_Mn:Dedctr_State":
				case "dt80g:Anx_D6a_Mn:D_State":
				case "dt80g2:Anx_D6a_Mn:D_State":
					ListControlItem.AssignListToDgvcCombo(dgvc, States.Names());
					break;
			}
		}



		private Type mType = null;
		/// <summary>
		/// Set to the name of the last scanned attribute with ShowParticList, and stays null if no
		/// attribute has it.
		/// </summary>
		private string mParticColumnName = null;

		public string ParticColumnName {
			get{ return mParticColumnName; }
		}

		/// <summary>
		/// pType is a class with NpcCol Attribute(s) on its properties
		/// </summary>
		/// <param name="pType">type whose properties are scanned for columns</param>
		public NpcCols(Type pType)
		{
			mType = pType;
			
			// GetProperties returns public properties in no guaranteed order, and that order sets
			// the order of the list and so of the columns.
			PropertyInfo[] lProperties = pType.GetProperties();

			foreach (PropertyInfo lProperty in lProperties){
				NpcColAttribute[] lAttrs = (NpcColAttribute[])Attribute.GetCustomAttributes(lProperty, NpcColAttribute.Type);
				if (lAttrs != null && lAttrs.Length > 0)	// Attribute is available
				{
					foreach (NpcColAttribute lAttr in lAttrs){
						NpcCol lColumn = new NpcCol(lProperty, lAttr);
						this.Add(lColumn);
						if (lAttr.ShowParticList){
							mParticColumnName = lColumn.Name;
						}
					}
				}
			}

		}

		/// <summary>
		/// Get the set of columns based on the type of class supplied at time of
		/// class creation.
		/// </summary>
		public List<DataGridViewColumn> GetColumns(string pConfig, ref DataGridViewColumn pParticColumn)
		{
			List<DataGridViewColumn> lCols = new List<DataGridViewColumn>();
			
			foreach (NpcCol lColumn in this)
			{
				if (lColumn.NpcColAttr.Config == null || lColumn.NpcColAttr.Config.Equals(pConfig))
				{
					DataGridViewColumn column = null;
					// Only the two column types below are built; any other ColumnType leaves
					// column null, and the entry is skipped.
					if (lColumn.NpcColAttr.ColumnType.Equals(typeof(DataGridViewTextBoxColumn))){
						DataGridViewTextBoxColumn txtBoxColumn = lColumn.GetColumn();
						if (lColumn.NpcColAttr.ShowParticList){
							// Only text columns are reported through the ref parameter. If several
							// qualify, the last one wins, and if none does, the caller's value is
							// left as it was.
							pParticColumn = txtBoxColumn;
						}
						column = txtBoxColumn;
					}
					else if (lColumn.NpcColAttr.ColumnType.Equals(typeof(DataGridViewComboBoxColumn))){
						DataGridViewComboBoxColumn cmbColumn = lColumn.GetCmbColumn();
						FillComboBox(lColumn, cmbColumn);
						column = cmbColumn;
					}
					if (column != null){
						lCols.Add(column);
					}
				}
			}
			return lCols;
		}
	}
}
