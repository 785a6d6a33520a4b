/*
 * A scratch-pad window that keeps its text in a file under the application home folder. The Load
 * handler fills the text box from that file, and the FormClosing handler writes the box back,
 * replacing the file's contents. One instance is shared through GetInstance, and Esc is routed to
 * btnClose through CancelButton.
 */
using BrileNex.Apps0910.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using Library = BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Forms {
  internal class FrmNotePad : System.Windows.Forms.Form {
    #region [:: Singleton Design Pattern ::]
    static private FrmNotePad mSPad;
    /// <summary>
    /// Reuses the cached form until it has been disposed, then builds a fresh one, so callers never
    /// get a disposed window.
    /// </summary>
    static public FrmNotePad GetInstance() {
      if (mSPad == null || mSPad.IsDisposed) {
        mSPad = new FrmNotePad();
      }
      return mSPad;
    }
    #endregion

    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label lblEsc;
    private System.Windows.Forms.TextBox tbSPad;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private FrmNotePad() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    private void FormLoad(object sender, EventArgs e) {
      try {
        // Any failure, such as the file not existing on first use, is swallowed and leaves the box
        // empty.
        System.IO.FileStream lFile = new System.IO.FileStream(Apps0910.Library.ConstantsPath.PathAppHome + "\\SPad.Txt", System.IO.FileMode.Open);
        System.IO.StreamReader lStream = new System.IO.StreamReader(lFile);
        tbSPad.Text = lStream.ReadToEnd();
        lStream.Close();
        // Puts the caret after the last character so typing continues at the end of the saved
        // notes.
        tbSPad.Select(tbSPad.Text.Length, 0);
      } catch { }
    }
    private void WriteFile() {
      try {
        // FileMode.Create truncates an existing file, so the whole box replaces the earlier notes;
        // errors are ignored so closing is not blocked.
        System.IO.FileStream lFile = new System.IO.FileStream(Apps0910.Library.ConstantsPath.PathAppHome + "\\spad.txt", System.IO.FileMode.Create);
        System.IO.StreamWriter lStream = new System.IO.StreamWriter(lFile);
        lStream.Write(tbSPad.Text);
        lStream.Close();
      } catch { }
    }
    /// <summary>
    /// Saving runs on every close, whatever the close reason, and the close is never cancelled.
    /// </summary>
    private void FrmClosing(object sender, FormClosingEventArgs e){
      WriteFile();
    }
    

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.tbSPad = new System.Windows.Forms.TextBox();
      this.lblEsc = new System.Windows.Forms.Label();
      this.btnClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // tbSPad
      // 
      this.tbSPad.Location = new System.Drawing.Point(17, 6);
      this.tbSPad.Multiline = true;
      this.tbSPad.Name = "tbSPad";
      this.tbSPad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tbSPad.Size = new System.Drawing.Size(746, 405);
      this.tbSPad.TabIndex = 0;
      // 
      // lblEsc
      // 
      this.lblEsc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEsc.Location = new System.Drawing.Point(14, 417);
      this.lblEsc.Name = "lblEsc";
      this.lblEsc.Size = new System.Drawing.Size(140, 13);
      this.lblEsc.TabIndex = 2;
      this.lblEsc.Text = "Press  Esc  To  Close";
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(456, 304);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 1;
      this.btnClose.Text = "button";
      // 
      // FrmNotePad
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(781, 436);
      this.Controls.Add(this.lblEsc);
      this.Controls.Add(this.tbSPad);
      this.Controls.Add(this.btnClose);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(787, 468);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(787, 468);
      this.Name = "FrmNotePad";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " N o t e p a d";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
      this.Load += new EventHandler(FormLoad);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
 }
}
