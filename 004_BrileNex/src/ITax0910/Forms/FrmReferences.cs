/*
 * Shows reference images picked from a drop-down list of topics. The topics come from the master
 * parameter collection for "REF" and 5. Each entry's P_Option_Desc is used as a resource name in
 * ReferencesTemplates, and the bitmap found is shown in a picture box inside a scrolling panel.
 * Selection changes drive LoadImage, and errors are reported through the client interface given to
 * the single shared instance.
 */
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using System;
using System.Drawing;
using System.Windows.Forms;
using Library = BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Forms {
  internal class FrmReferences : System.Windows.Forms.Form {
    #region [:: Singleton Design Pattern ::]
    private static FrmReferences sForm = null;
    /// <summary>
    /// The client interface is used only when a new form is built; while a live instance exists the
    /// argument is ignored.
    /// </summary>
    public static FrmReferences Form(iClientInterface pClientInterface) {
      if (sForm == null || sForm.IsDisposed) {
        sForm = new FrmReferences(pClientInterface);
      }
      return sForm;
    }
    #endregion

    private iClientInterface mClientInterface = null;
    private iGuiITax mDataMngr = null;
    private Data.Parameter[] mParams = null;
    private System.Windows.Forms.PictureBox pctRefFile;
    private System.Windows.Forms.Label lblImages;
    private System.Windows.Forms.ComboBox cmbImages;
    private System.Windows.Forms.Panel pnlRefFile;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private FrmReferences(iClientInterface pClientInterface) {
      mClientInterface = pClientInterface;
      mDataMngr = mClientInterface.ITax;
      InitializeComponent();
      CustomInitialize();
    }
    /// <summary>
    /// Runs after InitializeComponent, because that method must create cmbImages and pctRefFile
    /// before the list is bound.
    /// </summary>
    private void CustomInitialize() {
      this.SuspendLayout();
      Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);
      ToolTip lToolTip = new ToolTip();
      lToolTip.SetToolTip(this.cmbImages, "Select the Topic to be Referred . . .");
      this.ResumeLayout(false);
      RetrievParams();
    }
    private void RetrievParams() {
      mParams = ((ParamColl)MasterParams.Instance)["REF", 5];
      cmbImages.DisplayMember = "P_Items";
      // This value is the resource name passed to LoadImage; it is set before the list is bound,
      // as binding selects the first topic and loads its image.
      cmbImages.ValueMember = "P_Option_Desc";
      cmbImages.DataSource = mParams;
      // Forces the first topic to be shown; with an empty parameter array this assignment throws,
      // as index 0 is out of range.
      cmbImages.SelectedIndex = 0;
    }
    private void sicCmbImages(object sender, EventArgs e) {
      // Index -1 occurs when the list has no selection, and there is then no value to load.
      if (cmbImages.SelectedIndex < 0) { return; }
      LoadImage(cmbImages.SelectedValue.ToString());
    }
    private void LoadImage(string filename) {
      try {
        // GetObject returns null for an unknown name, which leaves the picture box empty; a
        // resource of another type fails the cast and is reported below.
        this.pctRefFile.Image = (Bitmap)ReferencesTemplates.ResourceManager.GetObject(filename);
        if (this.pctRefFile.Image != null) {
          // Sizing the picture box to the bitmap lets the auto-scrolling panel show scroll bars
          // when the image is larger than its 756 by 400 area.
          this.pctRefFile.ClientSize = new Size(pctRefFile.Image.Width, pctRefFile.Image.Height);
        }
      } catch (Exception lException) {
        mClientInterface.DisplayException(lException);
      }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.pnlRefFile = new System.Windows.Forms.Panel();
      this.pctRefFile = new System.Windows.Forms.PictureBox();
      this.cmbImages = new System.Windows.Forms.ComboBox();
      this.lblImages = new System.Windows.Forms.Label();
      this.pnlRefFile.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctRefFile)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlRefFile
      // 
      this.pnlRefFile.AutoScroll = true;
      this.pnlRefFile.AutoScrollMargin = new System.Drawing.Size(10, 10);
      this.pnlRefFile.AutoScrollMinSize = new System.Drawing.Size(10, 10);
      this.pnlRefFile.Controls.Add(this.pctRefFile);
      this.pnlRefFile.Location = new System.Drawing.Point(10, 31);
      this.pnlRefFile.Name = "pnlRefFile";
      this.pnlRefFile.Size = new System.Drawing.Size(756, 400);
      this.pnlRefFile.TabIndex = 6;
      // 
      // pctRefFile
      // 
      this.pctRefFile.BackColor = System.Drawing.SystemColors.Desktop;
      this.pctRefFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pctRefFile.Location = new System.Drawing.Point(8, 0);
      this.pctRefFile.Name = "pctRefFile";
      this.pctRefFile.Size = new System.Drawing.Size(731, 390);
      this.pctRefFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pctRefFile.TabIndex = 3;
      this.pctRefFile.TabStop = false;
      // 
      // cmbImages
      // 
      this.cmbImages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbImages.Location = new System.Drawing.Point(114, 5);
      this.cmbImages.Name = "cmbImages";
      this.cmbImages.Size = new System.Drawing.Size(368, 21);
      this.cmbImages.TabIndex = 4;
      this.cmbImages.SelectedIndexChanged+=new EventHandler(this.sicCmbImages);
      // 
      // lblImages
      // 
      this.lblImages.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblImages.Location = new System.Drawing.Point(18, 7);
      this.lblImages.Name = "lblImages";
      this.lblImages.Size = new System.Drawing.Size(91, 15);
      this.lblImages.TabIndex = 5;
      this.lblImages.Text = "Select  Topic";
      this.lblImages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // FrmReferences
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Info;
      this.ClientSize = new System.Drawing.Size(779, 434);
      this.Controls.Add(this.pnlRefFile);
      this.Controls.Add(this.lblImages);
      this.Controls.Add(this.cmbImages);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.HelpButton = true;
      this.Location = new System.Drawing.Point(4, 70);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(787, 468);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(787, 468);
      this.Name = "FrmReferences";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " R e f e r e n c e s";
      this.pnlRefFile.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pctRefFile)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
