/*
 * Edits the depreciation addition rows of one record in a grid bound through a BindingList that
 * wraps the caller's list, so every edit or import lands directly in that list. Rows can be typed
 * in or appended from a CSV file, and imported rows without a positive amount are dropped first.
 * Cell validation checks the buy date against the current financial year and the put-to-use date
 * against the row's committed addition date, showing a message and cancelling the edit on failure.
 * Closing is refused while any row with a positive amount has a bad or out-of-range addition date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
//
using BrileNex.ITax0910.Data;
using IT = BrileNex.ITax0910;
using UE = BrileNex.Apps0910.Library.UtilsErrors;
using UD = BrileNex.Apps0910.Library.UtilsDate;
using UM = BrileNex.Apps0910.Library.Messages;
using UT = BrileNex.Apps0910.Library.UtilsDate;
using tattva2.csv;
using UG = BrileNex.Apps0910.Library.Utils_Gui;
using ICS = BrileNex.Apps0910.Library.ConstBttn;
using System.IO;
using BrileNex.ITax0910.Library;



namespace BrileNex.ITax0910.Forms
{
    internal partial class FrmAnxBpDprAddn : Form
    {
        private string mHdg;
        private Anx_Bp_Dpr_Mn mMain = null;
        /// <summary>
        /// Shared by reference with the caller, who sees grid edits and imports without any copy
        /// back.
        /// </summary>
        private List<Anx_Bp_Dpr_Othr> mlDprOthr = null;
        private BindingList<Anx_Bp_Dpr_Othr> mblDprOthr = null;
        /// <summary>
        /// Handler supplied by the caller and attached to the grid's CellValueChanged, so the owner
        /// can react to each edited cell.
        /// </summary>
        private DataGridViewCellEventHandler mCvcDgv = null;
        private iClientInterface mClientInterface = null;


        //
        //
        public FrmAnxBpDprAddn(Anx_Bp_Dpr_Mn pMain, List<Anx_Bp_Dpr_Othr> pOthr, string pHdg, iClientInterface pClientInterface
                        , DataGridViewCellEventHandler CvcDgv)
        {
            mMain = pMain;
            mlDprOthr = pOthr;
            mHdg = pHdg;
            mCvcDgv = CvcDgv;
            mClientInterface = pClientInterface;

            InitializeComponent();

            // Must follow InitializeComponent, because it uses dgvDprOthr and btnImportCsv, which
            // are null before then.
            PostInitialisation();
        }//..FrmAnxBpDprAddn


        //
        private void PostInitialisation()
        {
            this.Text = mHdg;

            //
            mblDprOthr = new BindingList<Anx_Bp_Dpr_Othr>(mlDprOthr);
            // With auto-generation off, only the five designer columns appear, each matched to its
            // property by DataPropertyName.
            dgvDprOthr.AutoGenerateColumns = false;
            dgvDprOthr.DataSource = mblDprOthr;
            UG.KeepDgvNewRow(dgvDprOthr, mblDprOthr);

            dgvDprOthr.CellValueChanged += mCvcDgv;

            //
            UG.SetButtonProperties(btnImportCsv, UM.FrmAnxCg_TTipErrImportXcelFile, false, ICS.KlrLoad, "btnLoad"
                , System.Windows.Forms.Cursors.Hand);

        }//.,PostInitialisation



        //--------------
        // E v e n t s
        //--------------
        private void ClickBtnImport(object sender, EventArgs e)
        {
            if (DialogResult.OK == ofdCsvImport.ShowDialog())
            {
                CsvConfig _conf = new CsvConfig();
                // Fields are trimmed before deserialization, so padded values such as " 5000 "
                // still convert.
                _conf.Trimming = Trimming.Trim;

                FileStream _fis = null;
                try
                {
                    _fis = new FileStream(ofdCsvImport.FileName, FileMode.Open, FileAccess.Read);

                    CsvSerializer<Anx_Bp_Dpr_Othr> ser = new CsvSerializer<Anx_Bp_Dpr_Othr>(_conf);

                    // The whole stream is read into an array before anything reaches the list, so
                    // a parse failure adds no rows.
                    Anx_Bp_Dpr_Othr[] _arImport = ser.DeSerialize(_fis);

                    // The count shown includes rows that RefineData may drop next.
                    System.Windows.Forms.MessageBox.Show("FOUND Entries : " + _arImport.Length, "Imported Entries . . .", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    //
                    Anx_Bp_Dpr_Othr[] _arData = RefineData(_arImport, false);

                    if (_arData.Length > 0)
                    {
                        // Adding to the backing list raises no BindingList events, so
                        // ResetBindings is needed to make the grid show the new rows.
                        mlDprOthr.AddRange(_arData);
                        mblDprOthr.ResetBindings();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(UM.Csv_Msg_NoData, "Imported Entries . . .", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception _ex)
                {
                    // Open, read and parse errors all end here, and the list is left as it was
                    // unless AddRange had already run.
                    mClientInterface.DisplayException(_ex);
                }
                finally
                {
                    // An error while closing the stream is ignored so it cannot hide the outcome
                    // of the import.
                    if (_fis != null)
                        try { _fis.Close(); }
                        catch { }
                }
            }
        }//..ClickBtnImport



        //
        //
        private Anx_Bp_Dpr_Othr[] RefineData(Anx_Bp_Dpr_Othr[] pImportedRows, bool pShowErr)
        {
            //
            List<Anx_Bp_Dpr_Othr> _lPutativeDprOthr = new List<Anx_Bp_Dpr_Othr>();

            // Keeps only rows with a positive amount; with amounts 5000, 0 and -10, just the first
            // row survives.
            foreach(Anx_Bp_Dpr_Othr _dprOthr in pImportedRows)
            {
                if(_dprOthr.Addn_Amt > 0)
                {
                    _lPutativeDprOthr.Add(_dprOthr);
                }
            }

            return _lPutativeDprOthr.ToArray();
        }//..RefineData


        //
        //
        private void CllVldtgDgvDprOthr(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // FormattedValue holds the text as typed, which has not yet been written into the
            // bound object.
            string _val = Convert.ToString(e.FormattedValue);

            DataGridViewRow _r = dgvDprOthr.Rows[e.RowIndex];
            DataGridViewColumn _c = dgvDprOthr.Columns[e.ColumnIndex];

            // Rows without a bound item are not checked here.
            if (_r != null && _r.DataBoundItem != null)
            {
                Anx_Bp_Dpr_Othr _othr = (Anx_Bp_Dpr_Othr)_r.DataBoundItem;
                //
                if (_c == dgvcAddn_Date_Str)
                {
                    e.Cancel = !CheckAddnDate((string)e.FormattedValue);
                }

                //
                if (_c == dgvcPut2Use_Date_Str)
                {
                    // Compares with the committed Addn_Date, so a buy date still being edited on
                    // the same row is not taken into account.
                    e.Cancel = !CheckPut2UseDate(e, _othr.Addn_Date);
                }
            }
        }//..CllVldtgDgvDprOthr


        //
        //
        private bool CheckAddnDate(string pDate)
        {
            bool _status = true;
            try
            {
                DateTime _dt = UT.StringToDate(pDate);
                // Text that does not parse gives DateBad and passes this check; blank or bad dates
                // are caught only by ValidateData when the form closes.
                if (_dt != UT.DateBad && !UT.DateInFinYearRange(_dt, 1))
                {
                    string _range = UT.CurrFinStartStr + " - " + UT.CurrFinEndStr;
                    System.Windows.Forms.MessageBox.Show("ADDITION DATE is not in Range !!\n\nShould be between  [ "
                        + _range + " ]", UM.Gen_HdgInvalidDate,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _status = false;
                }
            }
            catch { }

            // An exception from parsing is swallowed and counts as valid.
            return _status;
        }//..CheckAddnDate


        //
        //
        private bool CheckPut2UseDate(System.Windows.Forms.DataGridViewCellValidatingEventArgs e, DateTime pAddnDt)
        {
            bool _status = true;
            try
            {
                DateTime _dt = UT.StringToDate((string)e.FormattedValue);

                if (_dt != UT.DateBad)
                {
                    // Equal dates pass: with an addition date of 10/06, a put-to-use date of 10/06
                    // is accepted and 09/06 is rejected.
                    if (_dt < pAddnDt)
                    {
                        string _range = UT.CurrFinStartStr + " - " + UT.CurrFinEndStr;
                        System.Windows.Forms.MessageBox.Show("PUT TO USE DATE is not in Range !!\n\nShould be On OR After "
                            + pAddnDt.ToString("dd/MM/yyyy"), UM.Gen_HdgInvalidDate,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        _status = false;
                    }
                }
            }
            catch { }

            return _status;
        }//..CheckPut2UseDate


        //
        //
        private void DataErrDgv(object sender, DataGridViewDataErrorEventArgs e)
        {
            UE.DgvDataErrorEvent((DataGridView)sender, e);
        }//..DataErrDgv


        //
        //
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form open so the user can correct the rows.
            if (!ValidateData())
            {
                e.Cancel = true;
            }
            else
            {
                Dispose(true);
            }
        }//..dFrmClosing


        //
        //
        private bool ValidateData()
        {
            bool _status = true;

            //
            foreach (Anx_Bp_Dpr_Othr _dprOthr in mlDprOthr)
            {
                // Rows with zero or negative amounts are skipped, even with blank dates.
                // CheckAddnDate may show its own range message before the summary message below,
                // and the loop stops at the first failing row.
                if (_dprOthr.Addn_Amt > 0 && ( _dprOthr.Addn_Date == UD.DateBad || !CheckAddnDate(_dprOthr.Addn_Date_Str)))
                {
                    _status = false;
                    break;
                }
            }

            if (!_status)
            {
                System.Windows.Forms.MessageBox.Show("\nEntries with BLANK  / Invalid Addition Dates Found !!!\n\nPlease correct & Come Back  . . .",
                    "Invalid ADDITION DATE . . .", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return _status;
        }//.,ValidateData


    }//..CLS
}//..NSP
