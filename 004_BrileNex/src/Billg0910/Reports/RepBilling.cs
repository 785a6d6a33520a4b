/*
 * Builds one printable bill per entry in the options' bill array. Each bill is laid out in a
 * single table whose columns are rebuilt several times as it goes: a header block with the bill
 * number, date or file number and client address; a greeting and heading; the line items; tax,
 * cess and optional dues lines; blank padding; the total in words; and a footer with the company's
 * registration numbers and signatory. Companies are looked up by Co_Ctr and clients by Cust_Id
 * from the options object. Outstanding dues come from two remote queries, one over earlier bills
 * and one over receipts.
 */
using System;
using System.Data;
using abs = BrileNex.Apps0910.Library;
using abr = abstraction.reporting;
using BrileNex.Apps0910.Reports;
using BrileNex.Billg0910.Data;
using BrileNex.ITax0910.Data;
using BrileNex.ITax0910.Library;
using BrileNex.ITax0910.Reports;

namespace BrileNex.Billg0910.Reports
{
	internal class RepBilling : iTaxRLogic
	{
		private RoBill mRepOptions = null;
		private bool mbPryntFileNo = false;

		internal RepBilling(RoBill pOptions)
			: base(pOptions)
		{
			mRepOptions = pOptions;
			// The file number replaces the bill date only when this user parameter's value equals
			// "Y".
			mbPryntFileNo = mRepOptions.UserParams["UpBl_FileNo"].U_Value.Equals("Y");
		}

		public override void DefineLogic()
		{
			constructContent();
		}

		private void constructContent()
		{
			// Four item columns: the service-tax marker, the serial number, the description and
			// the right-aligned amount.
			int[] colWidths = new int[] { 1, 3, 0, 15 };
			abr.RHAlignment[] colAlign = new abr.RHAlignment[] { abr.RHAlignment.Left, abr.RHAlignment.Left, abr.RHAlignment.Left, abr.RHAlignment.Right };
			abr.iRow r;
			string[] rVals;


			string StxNo, PanNo, CatgNo, SrvTaxCode;
			int iBy = 0;
			for (int i = 0; i < mRepOptions.Bills.Length; i++)
			{
				Bill_Mn bill = mRepOptions.Bills[i];

				abr.iTable tbl = null;
				// This company record supplies the letterhead, the bill heading, the category line
				// and the footer for this bill.
				Mst_Byl_Co co = mRepOptions.BylCoCol[bill.Co_Ctr];
				// A non-zero LetterPadLines leaves that many blank paragraphs for pre-printed
				// stationery, and the drawn letterhead below is skipped.
				if (mRepOptions.LetterPadLines != 0)
				{
					for (int ii = 0; ii < mRepOptions.LetterPadLines; ii++)
					{
						report.AddPara();
					}
				}
				tbl = ConstructDefinedTable(report, 76, new int[] { 10, 15, 0 }, new abr.RHAlignment[3]);
				if (mRepOptions.LetterPadLines == 0)
				{
					CoLetterHead(co, tbl);
				}
				rVals = new string[] { "", "B  I  L  L", "" };
				r = this.AddRowToTable(rVals, tbl, 0, 3);
				r[1].HAlign = abr.RHAlignment.Center;
				r.TextStyle = abr.RTextStyle.Bold;
				Mst_Cly_Off client = mRepOptions.Clients[bill.Cust_Id];
				// With BillYrPrint set, a full number of 123 and a short year of 09-10 print as
				// 123/09-10.
				string strBillNo = bill.Bl_BillNoFull + (mRepOptions.BillYrPrint ? "/" + bill.Bl_ShortFinYr : "");
				rVals = new string[] { "Bill #", strBillNo, "To," };
				r = this.AddRowToTable(rVals, tbl);
				r[1].Para.Texts[0].TextStyle = abr.RTextStyle.Bold;
				// Each assignment to Text adds a further text entry to the cell rather than
				// replacing it, which the Texts[1] index below relies on. The empty strings act as
				// spacer lines between labels.
				r[0].Text = "";
				r[0].Text = "Bill Date";
				if (mbPryntFileNo)
				{
					r[0].Text = "";
					r[0].Text = "File #";
				}
				r[1].Text = "";
				r[1].Text = bill.Bl_Dt_Str;
				if (mbPryntFileNo)
				{
					r[1].Text = "";
					r[1].Text = client.Cust_Cd;
				}
				string addrs = client.Bill_Addrs;
				string pin = client.Bill_Pin;
				// When the client has no billing address, the residential address from the
				// personal record is used, but only when Corr_Addrs is 2. Otherwise the address
				// stays empty.
				if (!abs.UtilsString.HasContent(addrs))
				{
					Mst_Cly_Prsnl prsnl = mRepOptions.GetClyPrsnl(client.Cust_Id);
					if (prsnl != null && prsnl.Corr_Addrs == 2)
					{
						string state = abs.States.GetName(client.ClyPersonal.Res_State, true);
						addrs = prsnl.Res_Addrs + " " + prsnl.Res_City + " " + state;
						pin = prsnl.Res_Pin;
					}
				}
				r[2].Text = client.FullNameRespct;
				// Index 1 is the client name, because "To," is entry 0.
				r[2].Para.Texts[1].TextStyle = abr.RTextStyle.Bold;
				r[2].Text = addrs;
				r[2].Text = pin;
				r.Borders = abr.RBorders.Outer;

				// The table switches to a single column for the greeting and the company's bill
				// heading.
				tbl.ConstructColumns(new int[] { 1 }, new abr.RHAlignment[1]);
				r = this.AddRowToTable(tbl, 1);
				rVals = new string[] { "Dear Sirs," };
				r = this.AddRowToTable(rVals, tbl);
				r = this.AddRowToTable(tbl, 1);
				rVals = new string[] { co.Byl_Head };
				r = this.AddRowToTable(rVals, tbl);
				r.Borders = abr.RBorders.Horz;
				tbl.Borders = abr.RBorders.Vert;
				tbl.ConstructColumns(colWidths, colAlign);
				tbl.Borders = abr.RBorders.Outer;

				Bill_Othr[] othrItms = bill.OtherItems;
				int slNo = 1;
				foreach (Bill_Othr othr in othrItms)
				{
					// In full-page mode each item is preceded by a blank spacer row.
					if (!mRepOptions.HalfPage)
						r = this.AddRowToTable(tbl, 4);
					// The "*" ties the item to the service-tax footnote that is printed when the
					// bill carries service tax.
					string isSTx = (othr.Bl_STx_Yn == 2 ? "*" : "");
					// Items of zero or negative amount are not printed and take no serial number.
					// They still count in othrItms.Length for the padding below.
					if (othr.Bl_Amt > 0)
					{
						rVals = new string[] { isSTx, slNo++ + ".", othr.Bl_Desc, abs.FormatHelper.Num2Pic(othr.Bl_Amt, 4) };
						r = this.AddRowToTable(rVals, tbl);
					}
				}
				double stax = bill.ServiceTax;
				double ecess = bill.EducCess;
				double hecess = bill.EducCessHghr;

				double dues = 0;
				if (mRepOptions.BillDues)
				{
					// Dues are printed only when positive, so a client in credit shows no dues
					// line.
					dues = GetBillDues(bill.Cust_Id, bill.Bl_Dt, bill.Co_Ctr);
					if (dues > 0)
					{
						r = this.AddRowToTable(tbl, 4);
						string sd = "**  DUES AS ON " + bill.Bl_Dt_Str + " : Rs." + abs.FormatHelper.Num2Pic(dues, 2) + "/=";
						rVals = new string[] { "", "", sd, "" };
						r = this.AddRowToTable(rVals, tbl);
					}
				}
				if (stax > 0)
				{
					r = this.AddRowToTable(tbl, 4);
					rVals = new string[] { "", "", "Service Tax @ " + bill.STx_Pc + "%", abs.FormatHelper.Num2Pic(stax, 2) };
					r = this.AddRowToTable(rVals, tbl);
				}
				if (ecess > 0)
				{
					// The label wording depends on whether the higher cess is also present on the
					// bill.
					string strEc = (hecess > 0 ? "and S&H EC " : "Tax @ ");
					rVals = new string[] { "", "", "Education Cess " + strEc + bill.EduCs_Pc + "%", abs.FormatHelper.Num2Pic(ecess, 2) };
					r = this.AddRowToTable(rVals, tbl);
				}
				if (hecess > 0)
				{
					rVals = new string[] { "", "", "S & H Education Cess Tax @ " + bill.EduCs_Pc2 + "%", abs.FormatHelper.Num2Pic(hecess, 2) };
					r = this.AddRowToTable(rVals, tbl);
				}
				if (!mRepOptions.HalfPage)
				{
					// The padding keeps bills a similar height. Three items and no dues give
					// (12-3)*2-6 = 12 blank rows. With dues, 8 is subtracted instead. At 12 or
					// more items no padding is added.
					int remainingRows = (12 - othrItms.Length) * 2;
					remainingRows -= dues > 0 ? 8 : 6;

					while (remainingRows > 0)
					{
						r = this.AddRowToTable(tbl, 4);
						remainingRows--;
					}
				}
				if (stax > 0)
				{
					rVals = new string[] { "*", "", "Professional Services Eligible for SERVICE TAX", "" };
					r = this.AddRowToTable(rVals, tbl);
				}
				if (abs.UtilsString.HasContent(co.Category))
				{
					rVals = new string[] { "", "", "CATEGORY : " + co.Category, "" };
					r = this.AddRowToTable(rVals, tbl);
				}
				double tot_net = bill.Tot_Net;
				string words = "Rupees " + NumberInWordsChlln.Figures2WordsIndian(tot_net) + " Only";
				rVals = new string[] { "", "", words, abs.FormatHelper.Num2Pic(tot_net, 2) };
				r = this.AddRowToTable(rVals, tbl, 0, 2);
				r[3].TotalCell = abr.RTotals.Grand;
				r.Borders = abr.RBorders.Outer;

				// Each footer label stays empty when its company field has no content, which
				// leaves a blank line in the footer.
				PanNo = (abs.UtilsString.HasContent(co.Pan_No) ? "PAN # " + co.Pan_No : "");
				StxNo = (abs.UtilsString.HasContent(co.Srvc_Tax_No) ? "STR # " + co.Srvc_Tax_No : "");
				SrvTaxCode = (abs.UtilsString.HasContent(co.Srvc_Tax_Code) ? "STC # " + co.Srvc_Tax_Code : "");
				CatgNo = (abs.UtilsString.HasContent(co.Category) ? "CATEGORY : " + co.Category : "");
				tbl.ConstructColumns(new int[] { 35, 0 }, new abr.RHAlignment[] { abr.RHAlignment.Left, abr.RHAlignment.Right });
				rVals = new string[] { "E. & O. E.", "For " + co.Co_Name };
				r = this.AddRowToTable(rVals, tbl);
				r[1].Para.Texts[0].TextStyle = abr.RTextStyle.Bold;
				// The two footer cells are filled line by line in step, so the signatory's
				// designation lands on the same line as the category.
				r[0].Text = "";
				r[1].Text = "";
				r[0].Text = PanNo;
				r[1].Text = "";
				r[0].Text = SrvTaxCode;
				r[1].Text = "";
				r[0].Text = StxNo;
				r[1].Text = "";
				r[0].Text = CatgNo;
				r[1].Text = "(" + co.Sign_Head + ")";

				r.Borders = abr.RBorders.Vert;
				// No break follows the last bill. In half-page mode iBy alternates: the first
				// separation adds two blank paragraphs and the second adds a page break, giving
				// two bills per page.
				if (i + 1 != mRepOptions.Bills.Length)
				{
					if (!mRepOptions.HalfPage)
						report.AddPageBreak();
					else
					{
						if ((iBy++ % 2) == 1)
							report.AddPageBreak();
						else
						{
							report.AddPara();
							report.AddPara();
						}
					}
				}
			}

		}

		/// <summary>
		/// Dues are the customer's earlier billed amounts for this company minus the receipts
		/// received before the bill date. For example, 1000 billed and 400 received gives 600. If a
		/// query fails, the exception details are written into the report and that side counts as
		/// 0.
		/// </summary>
		private double GetBillDues(long pCustId, DateTime dtBylDt, long pCoCtr)
		{
			double db = 0;
			double cr = 0;
			// Each bill's amount is its base total plus each tax and cess total times its
			// percentage over 100, summed and rounded to a whole number. The strict "<" on the
			// date keeps the bill being printed out of its own dues.
			string sqlbl = "select convert(numeric(15, 0), sum(coalesce(Tot_Bl, 0) +(coalesce(Tot_STx, 0) * (coalesce(STx_Pc, 0)/100)) + (coalesce(Tot_EduCs2, 0) * (coalesce(EduCs_Pc2, 0)/100)) + (coalesce(Tot_EduCs, 0) * (coalesce(EduCs_Pc, 0)/100)))) BillAmt " +
							" from Bill_Mn where Cust_Id = '" + pCustId +
							"' and Co_Ctr = " + pCoCtr +
							" and Bl_Dt < " + abs.FormatHelper.convertForQuerySql(dtBylDt);


			string sqlrcpt = "select sum(coalesce(Rcpt_Amt, 0)) RcptAmt from Rcpt_Mn where Cust_Id = '" + pCustId +
							"' and Co_Ctr = " + pCoCtr +
							" and Rcpt_Dt < " + abs.FormatHelper.convertForQuerySql(dtBylDt);

			try
			{
				DataTable dt = mRepOptions.mClientInterface.Connection.RemoteObject.Query(new Apps0910.Data.ReqSsnObj<string>(mRepOptions.mClientInterface.AccessMgmt.Info.SessionKey, sqlbl));
				foreach (DataRow dr in dt.Rows)
				{
					db += abs.FormatHelper.GiveDbl(dr["BillAmt"]);
				}
			}
			catch (Exception ex)
			{
				report.AddPara(abs.UtilsErrors.GetAllExceptionInfo(ex));
				db = 0;
			}

			try
			{
				DataTable dt = mRepOptions.mClientInterface.Connection.RemoteObject.Query(new Apps0910.Data.ReqSsnObj<string>(mRepOptions.mClientInterface.AccessMgmt.Info.SessionKey, sqlrcpt));
				foreach (DataRow dr in dt.Rows)
				{
					cr += abs.FormatHelper.GiveDbl(dr["RcptAmt"]);
				}
			}
			catch (Exception ex)
			{
				report.AddPara(abs.UtilsErrors.GetAllExceptionInfo(ex));
				cr = 0;
			}

			return db - cr;
		}
	}
}
