/*
 * Builds a TDS text return for one form number and quarter, runs the installed file-validation
 * utility on it through a batch file, shows the utility's HTML report and sends the results to the
 * server. When the form is shown, it checks the utility folder, derives a parameterised copy of
 * the utility's batch file if none exists yet, writes the embedded jar, then loads either regular
 * or revised return data, depending on the revised flag. Either generate button produces the .txt
 * through the report manager, moves it into a fresh temp folder, then calls callFvu and postFvu.
 * That order matters because those steps share mFvuDir and the mLocal*File fields. For regular
 * returns, postFvu also parses the .fvu output back into nested records, saves them and updates
 * the source entries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.eTds0910.Data;
using BrileNex.eTds0910.Library;
using BrileNex.ITax0910.Reports;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using tattva2.csv;
using ConstantsPath = BrileNex.Apps0910.Library.ConstantsPath;


namespace BrileNex.eTds0910.Forms
{
  /// <summary>
  /// Opened with the client interface, a form number, a quarter and a revised flag; the flag
  /// decides which generate button is visible and which data load runs when the form is shown.
  /// </summary>
  internal class FrmTds_TxtFvu : Form
  {
    private System.Windows.Forms.Button btnGenTxtFvu;
    private System.Windows.Forms.TextBox tbFilePrefix;
    private System.Windows.Forms.Label lblFilePrefix;
    private System.Windows.Forms.WebBrowser wbbOutput;
    private System.Windows.Forms.Label lblBrowser;
    private System.Windows.Forms.Button btnGenRvsdTxtFvu;
    private System.Windows.Forms.CheckBox cbxCancel_Rvs;
    private System.ComponentModel.IContainer components = null;

    private readonly ILog sLogger = LogManager.GetLogger("FrmTds_TxtFvu");
    /// <summary>
    /// Set only by RetrieveData when loading fails; the Shown handler checks it at its end and
    /// closes the form.
    /// </summary>
    private bool mCloseThisForm = false;
    private iClientInterface mClientInterface = null;
    private iGuiTds mTdsDataMngr = null;
    /// <summary>
    /// Regular-return data loaded by RetrieveData; AnyTxtRows, GenerateTxt and the entry update in
    /// postFvu all read it.
    /// </summary>
    private Tds_TxtFvuInfo mTxtFvuInfo = null;
    /// <summary>
    /// Revised-return data, loaded only by RetrieveData_Rvsd and used by GenerateTxt_Rvsd.
    /// </summary>
    private Tds_ChllnRevInfo mRevTxtFvuInfo = null;
    private int mTdsFormNo = TdsFormNo.F24Q;
    private int mQuarter = 1;
    private bool mIsRevised = false;

    /// <summary>
    /// Set during a generate run: the .txt path by GenerateTxt or GenerateTxt_Rvsd, the .fvu and
    /// error paths by callFvu; postFvu reads them, so they hold meaning only after a run.
    /// </summary>
    private FileInfo mLocalTxtFile = null;
    private FileInfo mLocalFvuFile = null;
    private FileInfo mLocalErrFile = null;

    /// <summary>
    /// A new temp folder for each generate run; CreateZipAndUploadToServer zips every file found in
    /// it.
    /// </summary>
    private DirectoryInfo mFvuDir = null;

    /// <summary>
    /// Static, so it is shared by every instance; the jar is written at most once per process
    /// unless WriteFileTo throws before the flag is set, in which case the next call tries again.
    /// </summary>
    private static bool mCopyJarOnce = false;

    /// <summary>
    /// Fields are stored before InitializeComponent because CustomInitialize reads the form number,
    /// quarter and revised flag.
    /// </summary>
    public FrmTds_TxtFvu(iClientInterface pClientInterface, int pTdsFormNo, int pQuarter, bool pIsRevised)
    {
      mClientInterface = pClientInterface;
      mTdsDataMngr = mClientInterface.Tds;
      mTdsFormNo = pTdsFormNo;
      mQuarter = pQuarter;
      mIsRevised = pIsRevised;

      InitializeComponent();

      CustomInitialize();
    }

    private void CustomInitialize()
    {
      SuspendLayout();
      Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
      Utils_Gui.SetButtonProperties(btnGenTxtFvu, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);
      Utils_Gui.SetButtonProperties(btnGenRvsdTxtFvu, Messages.Gui_ToolTip_BtnReport, false, ConstBttn.KlrReport, "btnReport", Cursors.Hand);

      ToolTip tltpCancel_Rvs = new ToolTip();
      tltpCancel_Rvs.SetToolTip(cbxCancel_Rvs, "Check this field only if the EARLIER Filed Return is to be CANCELLED . . . .");

      // Appends form and quarter to the title; for example form 26Q, quarter 2 adds "[ Form : 26Q,
      // Qrtr : 2 ]". Any other form number leaves the title unchanged.
      if (mTdsFormNo == TdsFormNo.F26Q) {
        Text += "    [ Form : 26Q, Qrtr : " + mQuarter + " ]";
      }
      else if (mTdsFormNo == TdsFormNo.F27EQ) {
        Text += "    [ Form : 27EQ, Qrtr : " + mQuarter + " ]";
      }
      else if (mTdsFormNo == TdsFormNo.F27Q) {
        Text += "    [ Form : 27Q, Qrtr : " + mQuarter + " ]";
      }
      else if (mTdsFormNo == TdsFormNo.F24Q) {
        Text += "    [ Form : 24Q, Qrtr : " + mQuarter + " ]";
      }
      // add version info to browser lable
      lblBrowser.Text += "   [version : 2.130]";

      String lTempFilePrefix = mClientInterface.ITax.CurrentClient.Cust_Cd;
      // The default prefix is the customer code cut to its first 5 characters, e.g. "ABCDEFG"
      // becomes "ABCDE"; codes of 5 or fewer characters are kept whole.
      tbFilePrefix.Text = lTempFilePrefix.Length > 5 ? lTempFilePrefix.Substring(0, 5) : lTempFilePrefix;

      // Revised mode replaces the whole title, dropping the form and quarter suffix added above,
      // and swaps which generate button is shown.
      if (mIsRevised) {
        this.Text = " Generate Revised .Txt  &  File Validation Utility";
        cbxCancel_Rvs.Visible = true;
        btnGenTxtFvu.Visible = false;
        btnGenRvsdTxtFvu.Visible = true;
        btnGenRvsdTxtFvu.Location = new System.Drawing.Point(525, 7);
      }

      ResumeLayout(false);
    }

    private void RetrieveData()
    {
      // Builds lookup criteria from form and quarter; the returned object gets FormNo and
      // QuarterNo set again because AnyTxtRows and GenerateTxt read them from it.
      try {
        Tds_TxtFvuInfo lGetTxtFvuInfo = new Tds_TxtFvuInfo();
        lGetTxtFvuInfo.FormNo = mTdsFormNo;
        lGetTxtFvuInfo.QuarterNo = mQuarter;
        mTxtFvuInfo = mTdsDataMngr.Tds_TxtFvuRetrieve(lGetTxtFvuInfo);
        mTxtFvuInfo.FormNo = mTdsFormNo;
        mTxtFvuInfo.QuarterNo = mQuarter;
      }
      catch (Exception e) {
        mClientInterface.DisplayException(e);
        mCloseThisForm = true;
      }
    }

    /// <summary>
    /// Unlike RetrieveData it has no catch and never sets mCloseThisForm, so any failure leaves the
    /// Shown handler as an exception.
    /// </summary>
    private void RetrieveData_Rvsd()
    {
      Tds_ChllnRevInfo lGetTxtFvuInfo = new Tds_ChllnRevInfo();
      lGetTxtFvuInfo.FormNo = mTdsFormNo;
      lGetTxtFvuInfo.Chln_Qrtr = mQuarter;
      mRevTxtFvuInfo = mTdsDataMngr.TdsRevChllnRetrieve(lGetTxtFvuInfo);
      mRevTxtFvuInfo.RevisedReturn = mRevTxtFvuInfo.OrganiseData(false, mTdsFormNo);
      // Salary data is organised only for form 24Q in quarter 4, the same case in which
      // ParseFvuFile reads salary-detail records.
      if (mTdsFormNo == TdsFormNo.F24Q && mQuarter == 4) {
        mRevTxtFvuInfo.RevisedReturn_Sal = mRevTxtFvuInfo.OrganiseDataSal(false);
      }
    }


    /// <summary>
    /// Runs once when the form first appears; the utility setup comes first and the data load
    /// follows it, even if setup failed and was logged.
    /// </summary>
    private void FrmETdsN_TxtFvu_Shown(object sender, EventArgs e)
    {
      FileStream lParamStrm = null;

      try {
        DirectoryInfo lFvuDir = new DirectoryInfo(ConstantsPath.PathTdsFvu);

        if (!lFvuDir.Exists) {
          MessageBox.Show("TDS FVU Utility for CyraVel NOT Installed !!\n\n" +
                          "Please Install the UTILITY & come Back  . . .", " FVU Utility Not Found ??", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          Close();
        }
        else {
          //Create .bat file with required parameters from original TDS_FVU.bat

          String[] arrFiles = new String[] { "TDS_FVU.bat" };

          // Each file named in arrFiles must exist in the utility folder; the first missing one
          // shows the message, closes the form and stops the check.
          bool lAllFilesExist = true;

          foreach (String lFile in arrFiles) {
            if (!File.Exists(lFvuDir.FullName + Path.DirectorySeparatorChar + lFile)) {
              MessageBox.Show("TDS FVU Utility for CyraVel NOT Installed !!\n\n" +
                              "Please Install the UTILITY & come Back  . . .", " FVU Utility Not Found ??", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              Close();
              lAllFilesExist = false;
              break;
            }
          }

          if (lAllFilesExist) {
            FileInfo lParamInfo = new FileInfo(ConstantsPath.PathTdsFvuBat);

            // The parameterised batch file is written only when absent, so an existing one is
            // reused as it is. Replacing "start javaw" with "javaw" keeps java in the batch's own
            // process, so WaitForExit in callFvu waits for the utility. The appended %1 to %7
            // forward the seven arguments that callFvu builds.
            if (!lParamInfo.Exists) {
              FileInfo lSourceBatInfo = new FileInfo(lFvuDir.FullName + Path.DirectorySeparatorChar + "TDS_FVU.bat");
              FileStream lOriginalStrm = new FileStream(lSourceBatInfo.FullName, FileMode.Open, FileAccess.Read);
              StreamReader lOriginalReader = new StreamReader(lOriginalStrm);
              StringBuilder lFileCont = new StringBuilder(lOriginalReader.ReadToEnd());
              lFileCont.Replace("start javaw", "javaw");
              lFileCont.Append(" %1 %2 %3 %4 %5 %6 %7");

              lParamStrm = new FileStream(lParamInfo.FullName, FileMode.Create, FileAccess.Write);
              StreamWriter lParamStmWriter = new StreamWriter(lParamStrm);
              lParamStmWriter.Write(lFileCont.ToString());
              lParamStmWriter.Flush();

              // Closes the source batch reader; the newly written stream is closed in the finally
              // block.
              try {
                lOriginalReader.Close();
                lOriginalStrm.Close();
              }
              catch { }

            }
          }
          CopyJarOnce();

        }
      }
      catch (Exception ex) {
        sLogger.Error("error setting tds", ex);
        mClientInterface.DisplayException(ex);
      }
      finally {
        if (lParamStrm != null) {
          try {
            lParamStrm.Flush();
            lParamStrm.Close();
          }
          catch { }
        }
      }


      // The load matches the mode: revised data for the revised button, regular data otherwise.
      if (mIsRevised) {
        RetrieveData_Rvsd();
      }
      else {
        RetrieveData();
      }

      if (mCloseThisForm) {
        Close();
      }
    }

    /// <summary>
    /// AnyTxtRows is checked first, so the revision status is only queried when rows exist; if
    /// either check fails, the form closes after that check's message.
    /// </summary>
    private void ClickBtnGenerateTxt(Object sender, EventArgs e)
    {
      if (AnyTxtRows() && NoRevisedData()) {
        GenerateTxt(sender, e);
      }
      else {
        Close();
      }
    }

    /// <summary>
    /// A raw or FVU return counter above 1 means revised entries exist. For example, MaxRawRtCtr 2
    /// gives the warning and false, while counters of 0 or 1 pass.
    /// </summary>
    private bool NoRevisedData()
    {
      bool lOk = true;

      Tds_DataStatusInfo lCriteria = new Tds_DataStatusInfo();
      lCriteria.Chln_Qrtr = mQuarter;
      lCriteria.FormNo = mTdsFormNo;

      Tds_DataStatusInfo lStsResult = mTdsDataMngr.TdsDataStatus(lCriteria);
      if (lStsResult.MaxRawRtCtr > 1 || lStsResult.MaxFvuRtCtr > 1) {
        MessageBox.Show("REVISION in progress, REVISED Entries Found   ! ! !"
                          + Environment.NewLine + Environment.NewLine + "CAN NOT Regenerate Regular FVU  !!"
                          + Environment.NewLine + Environment.NewLine + "Save Challan-Deductees [Raw] and Try Again . . ."
                        , "REVISED Return Enties Found  !!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        lOk = false;
      }

      return lOk;
    }

    /// <summary>
    /// True only when at least one challan remains after filtering by the form's sections, its
    /// entries and the quarter's date range; otherwise shows the "not found" message. Needs
    /// mTxtFvuInfo from RetrieveData.
    /// </summary>
    private bool AnyTxtRows()
    {
      bool lOk = false;

      if (mTxtFvuInfo.TdsChlns.Length > 0) {
        // GiveQtrFromTo returns the quarter's start date at index 0 and its end date at index 1.
        DateTime[] lQuart = uTds.GiveQtrFromTo((eTdsQrtr)mTxtFvuInfo.QuarterNo);
        DateTime lDateFr = lQuart[0];
        DateTime lDateTo = lQuart[1];

        List<String> arrSectns = new List<string>();
        arrSectns.AddRange(new Tds_MstSectn().GetAllSectn4Form(mTxtFvuInfo.FormNo));

        Tds_ChllnColl lChlns = new Tds_ChllnColl();
        lChlns.AddRange(mTxtFvuInfo.TdsChlns);

        Tds_ChllnColl lFilteredCh = lChlns.FilterByFormQtr(arrSectns, mTxtFvuInfo.TdsNtrys, lDateFr, lDateTo);

        if (lFilteredCh.Count > 0) {

          lOk = true;
        }
      }

      if (!lOk) {
        MessageBox.Show("\n" + "TDS Entries NOT FOUND for the Selected Quarter 'Q" + mQuarter + "'  . . ." + "\n\n"
                        , " No Entries Found  !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }

      return lOk;
    }

    private void GenerateTxt(Object sender, EventArgs e)
    {
      try {

        // The prefix is taken from the text box at click time, so user edits after loading apply.
        mTxtFvuInfo.FilePrefix = tbFilePrefix.Text;
        mTxtFvuInfo.QuarterNo = mQuarter;
        mTxtFvuInfo.FormNo = mTdsFormNo;

        String lTxtFile = "";

        // Form 24Q has its own text generator; 26Q, 27Q and 27EQ share the other one.
        if (mTdsFormNo == TdsFormNo.F24Q) {
          lTxtFile = mClientInterface.TdsRepManager.Tds_24QTxt(mTxtFvuInfo).TxtFile;
        }
        else {  // 26Q/27Q/27EQ
          lTxtFile = mClientInterface.TdsRepManager.Tds_Txt(mTxtFvuInfo).TxtFile;
        }


        // A fresh temp folder per run keeps the utility outputs and the zip limited to this run's
        // files.
        mFvuDir = new DirectoryInfo(ConstantsPath.GenerateTempFilePath());

        mFvuDir.Create();

        FileInfo lRetTxtFile = new FileInfo(lTxtFile);
        mLocalTxtFile = new FileInfo(mFvuDir.FullName + Path.DirectorySeparatorChar +
                            GenerateLogicalFileName(mClientInterface.ITax.CurrentClient.Cust_Cd,
                            mClientInterface.AccessMgmt.Info.LockedModules));

        // Moves and renames the generated file, e.g. prefix "ABCDE" in quarter 3 becomes
        // "ABCDEQ3.txt"; Refresh updates the FileInfo after the move.
        lRetTxtFile.MoveTo(mLocalTxtFile.FullName);

        mLocalTxtFile.Refresh();

        callFvu();

        postFvu();

      }
      catch (Exception ex) {
        sLogger.Error("Error in Generating FVU", ex);
        Close();
      }
    }


    private void callFvu()
    {
      // The .fvu name is the .txt name with its extension replaced, e.g. "ABCDEQ3.txt" gives
      // "ABCDEQ3.fvu"; the error file always has the fixed name FvuError.txt in the same folder.
      mLocalFvuFile = new FileInfo(mFvuDir.FullName + Path.DirectorySeparatorChar +
                                     mLocalTxtFile.Name.Substring(0, mLocalTxtFile.Name.LastIndexOf('.')) +
                                     ".fvu");
      mLocalErrFile = new FileInfo(mFvuDir.FullName + Path.DirectorySeparatorChar + "FvuError.txt");

      try {
        Cursor = Cursors.WaitCursor;

        ProcessStartInfo lprocstrtinfo = new ProcessStartInfo(ConstantsPath.PathTdsFvuBat);

        // These seven quoted arguments fill %1 to %7 of the parameterised batch file in order: the
        // .txt path, the error path, the .fvu path, then three fixed values.
        StringBuilder lCmdArgs = new StringBuilder();
        lCmdArgs.Append("\"" + mLocalTxtFile.FullName + "\" ");
        lCmdArgs.Append("\"" + mLocalErrFile.FullName + "\" ");
        lCmdArgs.Append("\"" + mLocalFvuFile.FullName + "\" ");
        lCmdArgs.Append("\"" + "0" + "\" ");
        lCmdArgs.Append("\"" + "2.130" + "\" ");  // ver no.
        lCmdArgs.Append("\"" + 1 + "\" ");
        lCmdArgs.Append("\"" + "" + "\"");

        lprocstrtinfo.Arguments = lCmdArgs.ToString();

        // UseShellExecute must be false for output redirection; the redirected stdout and stderr
        // lines go to lProcess_LogOutput.
        lprocstrtinfo.CreateNoWindow = true;
        lprocstrtinfo.UseShellExecute = false;
        lprocstrtinfo.WorkingDirectory = new FileInfo(ConstantsPath.PathTdsFvuBat).Directory.FullName;

        sLogger.Debug("Bat Arguments: " + lprocstrtinfo.Arguments);

        lprocstrtinfo.RedirectStandardOutput = true;
        lprocstrtinfo.RedirectStandardError = true;

        Process lprocess = new Process();
        lprocess.StartInfo = lprocstrtinfo;
        lprocess.OutputDataReceived += new DataReceivedEventHandler(lProcess_LogOutput);
        lprocess.ErrorDataReceived += new DataReceivedEventHandler(lProcess_LogOutput);
        lprocess.Start();
        lprocess.BeginOutputReadLine();
        lprocess.BeginErrorReadLine();
        // Blocks the UI thread until the utility exits, so postFvu sees its finished output files.
        lprocess.WaitForExit();
      }
      catch (Exception ex) {
        Cursor = Cursors.Default;
        mClientInterface.DisplayException(ex);
      }
      finally {
        // Refreshes the cached file state so that postFvu's Exists checks reflect what the utility
        // wrote.
        mLocalErrFile.Refresh();
        mLocalFvuFile.Refresh();

        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// The report names come from the .txt base name: "ABCDEQ3err.html" for errors and
    /// "ABCDEQ3.html" otherwise. An error report takes precedence and ends processing with nothing
    /// uploaded or saved. Otherwise, when the .fvu exists, the folder zip and the .fvu are sent to
    /// the server. Regular returns are then parsed, saved and their entries updated.
    /// </summary>
    private void postFvu()
    {
      string lFileName = mLocalTxtFile.Name.Substring(0, mLocalTxtFile.Name.LastIndexOf('.'));


      FileInfo lLclErrHtml = new FileInfo(mFvuDir.FullName + Path.DirectorySeparatorChar + lFileName + "err.html");
      FileInfo lHtml = new FileInfo(mFvuDir.FullName + Path.DirectorySeparatorChar + lFileName + ".html");


      Cursor = Cursors.WaitCursor;

      if (lLclErrHtml.Exists) {
        wbbOutput.Url = new Uri(lLclErrHtml.FullName);
      }
      else {
        if (lHtml.Exists) {
          wbbOutput.Url = new Uri(lHtml.FullName);
        }

        if (mLocalFvuFile.Exists) {
          CreateZipAndUploadToServer();

          mClientInterface.SaveTdsTxtFileWithServer(mTdsFormNo, mLocalFvuFile.Name, mLocalFvuFile, true);

          if (!mIsRevised) {
            Tds_Fvu_FH lFvu_FH = ParseFvuFile(mLocalFvuFile.FullName);
            Tds_FvuInfo lFvu = new Tds_FvuInfo();
            lFvu.CustId = mClientInterface.ITax.CurrentClient.Cust_Id;
            lFvu.FormNo = mTdsFormNo;
            lFvu.QuarterNo = mQuarter;

            // A regular return always uses counter 1; the same 1 goes into SetIdFormNoQrtrCtr and
            // the ".1.zip" upload name.
            lFvu.Last_RetCtr = 1;
            lFvu.Fvu_FH = new Tds_Fvu_FH[] { lFvu_FH };

            lFvu.SetIdFormNoQrtrCtr(mClientInterface.ITax.CurrentClient.Cust_Id, mTdsFormNo, mQuarter, 1);

            mTdsDataMngr.Tds_FvuSave(lFvu);

            // Passes the New_ challans, entries and salary entries gathered with mTxtFvuInfo to
            // the entry update.
            UpdateNtrysWthRetFylgCtr_LineNo(mTxtFvuInfo.New_TdsChlns, mTxtFvuInfo.New_TdsNtrys, mTxtFvuInfo.New_TdsSalNtrys);
          }

        }
      }
      Cursor = Cursors.Default;
    }


    /// <summary>
    /// Failures are shown and logged but not rethrown, so postFvu still finishes and resets the
    /// cursor.
    /// </summary>
    private void UpdateNtrysWthRetFylgCtr_LineNo(Tds_Challan[] pChllns, Tds_DataNtry[] pNtrys, Tds_Sal_Mn[] pSalNtrys)
    {
      try {
        Tds_DataNtryInfo lNtryLkup = new Tds_DataNtryInfo();
        lNtryLkup.FormNo = mTdsFormNo;
        lNtryLkup.QuarterNo = mQuarter;
        lNtryLkup.UpdateChllns = true;
        lNtryLkup.TdsChlns = pChllns;
        lNtryLkup.TdsNtrys = pNtrys;
        lNtryLkup.TdsSalNtrys = pSalNtrys;

        mTdsDataMngr.TdsDataNtryUpdate(lNtryLkup);
      }
      catch (Exception lEx) {
        mClientInterface.DisplayException(lEx);
        UtilsGeneral.Logger.Debug("Tds Ret Fyld flag updating err :" + lEx.ToString());
      }
    }


    /// <summary>
    /// Writes the embedded standalone jar bytes into the utility folder once per process.
    /// </summary>
    public static void CopyJarOnce()
    {
      if (!mCopyJarOnce) {
        String lFvuFile = ConstantsPath.PathTdsFvu + Path.DirectorySeparatorChar + "TDS_FVU_STANDALONE.jar";

        WriteFileTo(ReportTemplates.TDS_FVU_STANDALONE, lFvuFile);

        mCopyJarOnce = true;
      }
    }

    /// <summary>
    /// FileMode.Create creates the file or truncates an existing one, so the jar is overwritten
    /// each time this runs; write errors propagate after the stream is closed.
    /// </summary>
    private static void WriteFileTo(Byte[] filebytes, string lName)
    {
      FileStream fs = null;
      try {
        fs = new FileStream(lName, FileMode.Create);

        fs.Write(filebytes, 0, filebytes.Length);
      }
      finally {
        if (fs != null) { try { fs.Close(); } catch { } }
      }
    }



    /// <summary>
    /// Zips every file present in mFvuDir at this point, which can include the .txt, .fvu, error
    /// and HTML outputs. The zip is written to a separate temp path, outside the folder being
    /// zipped.
    /// </summary>
    private void CreateZipAndUploadToServer()
    {
      // Create a zip file

      FileInfo lZipFile = new FileInfo(ConstantsPath.GenerateTempFilePath());

      ZipOutputStream lZipOut = new ZipOutputStream(lZipFile.OpenWrite());

      foreach (FileInfo lFile in mFvuDir.GetFiles()) {
        ZipEntry lNewFile = new ZipEntry(lFile.Name);
        lZipOut.PutNextEntry(lNewFile);
        Stream lInStrm = lFile.OpenRead();
        UtilsGeneral.StreamTransfer(lInStrm, true, lZipOut, false);
      }

      // Closing finishes the archive before it is handed to the server.
      lZipOut.Close();

      // Upload name, e.g. customer code "C001" in quarter 3 gives "C001.<value from
      // GetItVal>.Q3.1.zip".
      String lNewZipFileName = mClientInterface.ITax.CurrentClient.Cust_Cd + "." +
                               TdsFormNo.GetItVal(mTdsFormNo) + ".Q" + mQuarter + ".1.zip";

      mClientInterface.SaveTdsTxtFileWithServer(mTdsFormNo, lNewZipFileName, lZipFile, true);
    }


    /// <summary>
    /// Builds the name from the text-box prefix (first 5 characters), "Q" plus the quarter, and
    /// ".txt"; with prefix "ABCDE" and quarter 2 this gives "ABCDEQ2.txt", and a null prefix gives
    /// "Q2.txt".
    /// </summary>
    public String GenerateLogicalFileName(String pCustCd, eModules[] lModules)
    {
      StringBuilder lLocFileName = new StringBuilder();

      String lTempFilePrefix = tbFilePrefix.Text;
      if (lTempFilePrefix != null) {
        lLocFileName.Append(lTempFilePrefix.Length > 5 ? lTempFilePrefix.Substring(0, 5) : lTempFilePrefix);
      }
      lLocFileName.Append("Q" + mQuarter);
      lLocFileName.Append(".txt");

      return lLocFileName.ToString();
    }


    /// <summary>
    /// Handles both stdout and stderr lines from the utility; asynchronous reads call it off the UI
    /// thread, and the final call at end of stream carries null Data.
    /// </summary>
    private void lProcess_LogOutput(object sender, DataReceivedEventArgs e)
    {
      sLogger.Debug("FVU OUTPUT:" + Environment.NewLine + e.Data);
    }


    private void ClickBtnGenerateRvsdTxt(Object sender, EventArgs e)
    {
      GenerateTxt_Rvsd(sender, e);
    }

    /// <summary>
    /// Same flow as GenerateTxt but with revised data and the cancel flag from the check box. It
    /// skips the row and revision checks, and because mIsRevised is true, postFvu does not parse or
    /// save the .fvu.
    /// </summary>
    private void GenerateTxt_Rvsd(Object sender, EventArgs e)
    {
      try {

        mRevTxtFvuInfo.FilePrefix = tbFilePrefix.Text;
        mRevTxtFvuInfo.Chln_Qrtr = mQuarter;
        mRevTxtFvuInfo.FormNo = mTdsFormNo;
        mRevTxtFvuInfo.CancelReturn = cbxCancel_Rvs.Checked;

        String lTxtFile = "";

        lTxtFile = mClientInterface.TdsRepManager.TdsTxtRvsd(mRevTxtFvuInfo).TxtFile;

        mFvuDir = new DirectoryInfo(ConstantsPath.GenerateTempFilePath());

        mFvuDir.Create();

        FileInfo lRetTxtFile = new FileInfo(lTxtFile);
        mLocalTxtFile = new FileInfo(mFvuDir.FullName + Path.DirectorySeparatorChar +
                            GenerateLogicalFileName(mClientInterface.ITax.CurrentClient.Cust_Cd,
                                                    mClientInterface.AccessMgmt.Info.LockedModules));

        lRetTxtFile.MoveTo(mLocalTxtFile.FullName);

        mLocalTxtFile.Refresh();

        callFvu();

        postFvu();

      }
      catch (Exception ex) {
        sLogger.Error("Error in Generating FVU", ex);
        Close();
      }
    }


    /// <summary>
    /// Reads the .fvu file in sequence as nested records. A file header gives the batch count; each
    /// batch header gives its challan count; each challan is followed by its deductee lines. For
    /// 24Q quarter 4, the salary records follow the challans, each with its section-16 and 6A
    /// lines. Example: 1 batch with 2 challans of 3 and 1 deductees reads 1+1+(1+3)+(1+1)=8 lines.
    /// Reads must stay in file order.
    /// </summary>
    private Tds_Fvu_FH ParseFvuFile(String pFilename)
    {
      Stream lUploadFile = null;
      iCsvStreamReader lCsvReader = null;

      // Fields are split on '^' and records on newline.
      iCsvConfig lFvuConfig = new CsvConfig("^", String.Empty, "\n");

      iCsvObject<Tds_Fvu_FH> lFvu_FH = new CsvObject<Tds_Fvu_FH>();
      iCsvObject<Tds_Fvu_BH> lFvu_BH = new CsvObject<Tds_Fvu_BH>();
      iCsvObject<Tds_Fvu_CD> lFvu_CD = new CsvObject<Tds_Fvu_CD>();
      iCsvObject<Tds_Fvu_DD> lFvu_DD = new CsvObject<Tds_Fvu_DD>();
      iCsvObject<Tds_Fvu_SD> lFvu_SD = new CsvObject<Tds_Fvu_SD>();
      iCsvObject<Tds_Fvu_S16> lFvu_S16 = new CsvObject<Tds_Fvu_S16>();
      iCsvObject<Tds_Fvu_D6A> lFvu_D6A = new CsvObject<Tds_Fvu_D6A>();

      Tds_Fvu_FH lFvu = null;
      try {
        lUploadFile = new FileStream(pFilename, FileMode.Open, FileAccess.Read);
        lCsvReader = new CsvStreamReader(lUploadFile, lFvuConfig);

        lFvu = ReadRecord<Tds_Fvu_FH>(lCsvReader, lFvu_FH, lFvuConfig, 1)[0];

        List<Tds_Fvu_BH> lFvu_BHs = new List<Tds_Fvu_BH>();
        // The batch count is converted once from the header before looping.
        for (int x = Convert.ToInt32(lFvu.TotNo_Batch), i = 0; i < x; i++) {
          Tds_Fvu_BH lFvu_BH_R = ReadRecord<Tds_Fvu_BH>(lCsvReader, lFvu_BH, lFvuConfig, 1)[0];

          List<Tds_Fvu_CD> lFvu_CD_R = new List<Tds_Fvu_CD>();
          Int32 lChlnCtr = Convert.ToInt32(lFvu_BH_R.Chlln_Count);
          for (int y = 0; y < lChlnCtr; y++) {
            Tds_Fvu_CD lFvu_CD_RecVal = ReadRecord<Tds_Fvu_CD>(lCsvReader, lFvu_CD, lFvuConfig, 1)[0];

            int x2 = Convert.ToInt32(lFvu_CD_RecVal.Ddctee_Count);
            lFvu_CD_RecVal.Fvu_DD = ReadRecord<Tds_Fvu_DD>(lCsvReader, lFvu_DD, lFvuConfig, x2);
            lFvu_CD_R.Add(lFvu_CD_RecVal);
          }
          lFvu_BH_R.Fvu_CD = lFvu_CD_R.ToArray();

          if (mQuarter == 4 && mTdsFormNo == TdsFormNo.F24Q) {
            List<Tds_Fvu_SD> lFvu_SD_R = new List<Tds_Fvu_SD>();
            Int32 lSalryCtr = Convert.ToInt32(lFvu_BH_R.CountSalry);

            for (int x1 = 0; x1 < lSalryCtr; x1++) {
              UtilsGeneral.Logger.Debug("--- fvu Reading Sal.details...[" + x1 + "/" + lSalryCtr + "]");

              Tds_Fvu_SD lFvu_SD_RecVal = ReadRecord<Tds_Fvu_SD>(lCsvReader, lFvu_SD, lFvuConfig, 1)[0];

              Int32 lSec16Ctr = Convert.ToInt32(lFvu_SD_RecVal.Count_Sec16);
              lFvu_SD_RecVal.Fvu_S16 = ReadRecord<Tds_Fvu_S16>(lCsvReader, lFvu_S16, lFvuConfig, lSec16Ctr);

              Int32 lSec6ACtr = Convert.ToInt32(lFvu_SD_RecVal.Count_6A);
              lFvu_SD_RecVal.Fvu_D6A = ReadRecord<Tds_Fvu_D6A>(lCsvReader, lFvu_D6A, lFvuConfig, lSec6ACtr);

              lFvu_SD_R.Add(lFvu_SD_RecVal);
            }

            lFvu_BH_R.Fvu_SD = lFvu_SD_R.ToArray();
          }

          lFvu_BHs.Add(lFvu_BH_R);
        }
        lFvu.Fvu_BH = lFvu_BHs.ToArray();
      }
      catch (Exception e) {
        UtilsGeneral.Logger.Error("--- Error Parsing Tds fuv file...\n" + e.Message, e);
        throw;
      }
      finally {
        if (lUploadFile != null) { try { lUploadFile.Close(); } catch { } }
      }

      return lFvu;
    }

    /// <summary>
    /// Reads exactly lRecords lines, each turned into one object; a count of 0 gives an empty
    /// array. On a CsvException the index is logged, the slots not yet read stay at default, and
    /// the lines already consumed are not read again.
    /// </summary>
    private T[] ReadRecord<T>(iCsvStreamReader lCsvReader, iCsvObject<T> lCsvObj, iCsvConfig lCsvCfg, int lRecords)
    {
      int lLnCount = 0;

      T[] lBhObjs = new T[lRecords];

      try {
        for (lLnCount = 0; lLnCount < lRecords; lLnCount++) {
          string[] lRecord = lCsvReader.ReadRecord();
          lBhObjs[lLnCount] = lCsvObj.NewCsvObject(lRecord, lCsvCfg);
        }
      }
      catch (CsvException ex) {
        sLogger.Error("Error Parsing: " + lLnCount, ex);
      }

      return lBhObjs;
    }

    /// <summary>
    /// Disposes designer-created components along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls, wires both button Click handlers and the Shown handler; the revised
    /// button and cancel check box start hidden until CustomInitialize shows them in revised mode.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnGenTxtFvu = new System.Windows.Forms.Button();
      this.tbFilePrefix = new System.Windows.Forms.TextBox();
      this.lblFilePrefix = new System.Windows.Forms.Label();
      this.wbbOutput = new System.Windows.Forms.WebBrowser();
      this.lblBrowser = new System.Windows.Forms.Label();
      this.btnGenRvsdTxtFvu = new System.Windows.Forms.Button();
      this.cbxCancel_Rvs = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      //
      // btnGenTxtFvu
      //
      this.btnGenTxtFvu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnGenTxtFvu.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.btnGenTxtFvu.Location = new System.Drawing.Point(577, 7);
      this.btnGenTxtFvu.Name = "btnGenTxtFvu";
      this.btnGenTxtFvu.Size = new System.Drawing.Size(194, 29);
      this.btnGenTxtFvu.TabIndex = 3;
      this.btnGenTxtFvu.Text = "Generate  Txt  &&  FVU  ";
      this.btnGenTxtFvu.UseVisualStyleBackColor = true;
      this.btnGenTxtFvu.Click += new System.EventHandler(this.ClickBtnGenerateTxt);
      //
      // tbFilePrefix
      //
      this.tbFilePrefix.Location = new System.Drawing.Point(280, 13);
      this.tbFilePrefix.MaxLength = 5;
      this.tbFilePrefix.Name = "tbFilePrefix";
      this.tbFilePrefix.Size = new System.Drawing.Size(116, 21);
      this.tbFilePrefix.TabIndex = 2;
      //
      // lblFilePrefix
      //
      this.lblFilePrefix.BackColor = System.Drawing.Color.Transparent;
      this.lblFilePrefix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.lblFilePrefix.Location = new System.Drawing.Point(13, 16);
      this.lblFilePrefix.Name = "lblFilePrefix";
      this.lblFilePrefix.Size = new System.Drawing.Size(266, 13);
      this.lblFilePrefix.TabIndex = 1;
      this.lblFilePrefix.Text = "Enter 5 characters for  '.Txt'  File Name";
      //
      // wbbOutput
      //
      this.wbbOutput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                              | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.wbbOutput.Location = new System.Drawing.Point(9, 60);
      this.wbbOutput.MinimumSize = new System.Drawing.Size(23, 20);
      this.wbbOutput.Name = "wbbOutput";
      this.wbbOutput.Size = new System.Drawing.Size(761, 369);
      this.wbbOutput.TabIndex = 9;
      //
      // lblBrowser
      //
      this.lblBrowser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.lblBrowser.BackColor = System.Drawing.Color.Tan;
      this.lblBrowser.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.lblBrowser.Location = new System.Drawing.Point(9, 41);
      this.lblBrowser.Name = "lblBrowser";
      this.lblBrowser.Size = new System.Drawing.Size(761, 16);
      this.lblBrowser.TabIndex = 8;
      this.lblBrowser.Text = "FVU  Output";
      this.lblBrowser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // btnGenRvsdTxtFvu
      //
      this.btnGenRvsdTxtFvu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnGenRvsdTxtFvu.BackColor = System.Drawing.SystemColors.Control;
      this.btnGenRvsdTxtFvu.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.btnGenRvsdTxtFvu.Location = new System.Drawing.Point(525, 33);
      this.btnGenRvsdTxtFvu.Name = "btnGenRvsdTxtFvu";
      this.btnGenRvsdTxtFvu.Size = new System.Drawing.Size(249, 29);
      this.btnGenRvsdTxtFvu.TabIndex = 4;
      this.btnGenRvsdTxtFvu.Text = "Generate  Txt  &&  FVU   (Revised)  ";
      this.btnGenRvsdTxtFvu.UseVisualStyleBackColor = false;
      this.btnGenRvsdTxtFvu.Visible = false;
      this.btnGenRvsdTxtFvu.Click += new System.EventHandler(this.ClickBtnGenerateRvsdTxt);
      //
      // cbxCancel_Rvs
      //
      this.cbxCancel_Rvs.BackColor = System.Drawing.Color.Transparent;
      this.cbxCancel_Rvs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.cbxCancel_Rvs.Location = new System.Drawing.Point(408, 5);
      this.cbxCancel_Rvs.Name = "cbxCancel_Rvs";
      this.cbxCancel_Rvs.Size = new System.Drawing.Size(105, 31);
      this.cbxCancel_Rvs.TabIndex = 5;
      this.cbxCancel_Rvs.Text = "Cancel Earlier  .Txt";
      this.cbxCancel_Rvs.UseVisualStyleBackColor = false;
      this.cbxCancel_Rvs.Visible = false;
      //
      // FrmTds_TxtFvu
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(779, 434);
      this.Controls.Add(this.cbxCancel_Rvs);
      this.Controls.Add(this.btnGenRvsdTxtFvu);
      this.Controls.Add(this.lblBrowser);
      this.Controls.Add(this.wbbOutput);
      this.Controls.Add(this.lblFilePrefix);
      this.Controls.Add(this.tbFilePrefix);
      this.Controls.Add(this.btnGenTxtFvu);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.MinimumSize = new System.Drawing.Size(787, 468);
      this.Name = "FrmTds_TxtFvu";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " Generate .Txt  &  File Validation Utility";
      this.Shown += new System.EventHandler(this.FrmETdsN_TxtFvu_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
