/*
 * Renders a client register as one table whose columns come from the options' column list and
 * whose rows come from the options' DataTable. DefineLogic writes the common firm header first,
 * then ConstructContent sizes each column from its CsDataAttribute display width, adds a heading
 * row of aliases and adds one text row per DataRow. Column i of the list and column i of the
 * DataTable are read together, so both must be in the same order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using abstraction.reporting;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;
using BrileNex.Apps0910.Reports;
using BrileNex.ITax0910.Data;

using tattva2.sql;

namespace BrileNex.ITax0910.Reports
{
	using iTable = abstraction.reporting.iTable;
	using iColumn = tattva2.sql.iColumn;
	//	============================ M I S   L O G I C ================================================
	internal class RLMis : iTaxRLogic
	{
		private RoClyInfo mRepOptions = null;
		private BrileNex.Apps0910.Forms.iClientInterface mClient = null;

		internal RLMis(RoClyInfo pOptions, BrileNex.Apps0910.Forms.iClientInterface pClient)
			: base(pOptions)
		{
			mClient = pClient;
			mRepOptions = pOptions;
		}

		public override void DefineLogic()
		{
			ConstructCommonHeader(mClient.AccessMgmt.Info.License.FirmName, "Client Register");
			ConstructContent();
		}
		public void ConstructContent()
		{
			iTable tbl = report.AddTable();
			// Starts at 1 and adds each width plus 1: a DateTime column with no display width (10)
			// and a plain column (20) give 1 + 11 + 21 = 33.
			int total = 1;

			List<int> columnWidths = new List<int>();
			foreach (iColumn column in mRepOptions.Columns)
			{
				iColumn col = column;
				CsDataAttribute csda = (CsDataAttribute)Attribute.GetCustomAttribute(col.PropertyInfo, typeof(CsDataAttribute));
				int columnWidth = (csda !=null) ? csda.DisplayWidth : 0;

				if (columnWidth == 0)
				{
					//  displaywidth not defined in data class then
					if (col.PropertyInfo.PropertyType.Equals(typeof(DateTime)))
					{   //  adjust for date column
						columnWidth = 10;
					}
					else
					{   //  default
						columnWidth = 20;
					}
				}
				columnWidths.Add(columnWidth);
				total += columnWidth + 1;
			}

			tbl.Width = total;
			tbl.Borders = (RBorders)47;

			System.Data.DataTable dt = mRepOptions.Data;
			tbl.ConstructColumns(columnWidths.ToArray());

			iRow row = tbl.NewRow();
			row.Borders = (RBorders)15;

			DataColumnCollection cols = dt.Columns;
			for (int i = 0; i < row.Cells.Count; i++)
			{
				iColumn col = mRepOptions.Columns[i];
				CsDataAttribute csda = (CsDataAttribute)Attribute.GetCustomAttribute(col.PropertyInfo, typeof(CsDataAttribute));
				string colAlias = (csda != null && UtilsString.HasContent(csda.Alias))
					? csda.Alias
					: col.Name;
				row[i].Text = colAlias;
			}
			foreach (DataRow dr in dt.Rows)
			{
				row = tbl.NewRow();
				for (int i = 0; i < row.Cells.Count; i++)
				{
					// When the property carries a DecodeAttribute, the raw cell goes through
					// DecodeAttribute.Decode; otherwise it is formatted by the DataTable column's
					// own data type.
					DecodeAttribute decode = (DecodeAttribute)Attribute.GetCustomAttribute(mRepOptions.Columns[i].PropertyInfo, typeof(DecodeAttribute));
					if (decode == null)
					{
						row[i].Text = FormatHelper.convertFromQuerySql(dr[i], dt.Columns[i].DataType);
					}
					else
					{
						row[i].Text = DecodeAttribute.Decode(decode.Type, dr[i]);
					}
				}
			}
		}
	}
}
