/*
 * Lets the user check clients and pick files saved with the server, then send one email to the
 * checked clients, generate letters for them, or print their addresses as labels. When the form is
 * first shown, RetrieveData loads the clients (sorted by customer code), their groups and personal
 * records, and the server file list, and fills the two list views. Each list row keeps its source
 * object in Tag, and the three button handlers read the selection back from there. If loading
 * fails, the exception is displayed and the form disposes itself. Clicking a client column header
 * re-sorts the rows by that column's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Forms;
using BrileNex.Apps0910.Library;
using BrileNex.ITax0910.Data;
using tattva2.forms;

namespace BrileNex.ITax0910.Forms
{
    internal class FrmMlLblEml : Form
    {
        #region Variable Declarations
        private ColumnHeader chEmail2;
        private ColumnHeader chOffPin;
        private Label lblAttachment;
        private ColumnHeader chBillAddr;
        private ColumnHeader chCName;
        private ColumnHeader chBillPIN;
        private ColumnHeader chGName;
        private Button btnLabel;
        private ColumnHeader columnHeader;
        private ColumnHeader chStatus;
        private Button btnEmail;
        private ColumnHeader chEmail1;
        private Label lblSubject;
        private ColumnHeader chCCode;
        private Button btnMail;
        private ColumnHeader chOffAddr;
        private ListView lvClients;
        private ColumnHeader chGCode;
        private ColumnHeader chResiAddr;
        private TextBox tbBody;
        private TextBox tbSubj;
        private ListView lvFiles;
        private ColumnHeader chResiPIN;
        private ColumnHeader columnHeader2;
        private ColumnHeader chCorrAddr;

        private iClientInterface mClientInterface = null;
        private iGuiITax mDataMngr = null;
        /// <summary>
        /// Set only by RetrieveData when loading throws, and read by the Shown handler to decide
        /// whether to dispose the form.
        /// </summary>
        private bool mCloseThisForm = false;
        /// <summary>
        /// Both arrays start empty, so if retrieval throws before reassignment they stay empty
        /// rather than null.
        /// </summary>
        private Mst_Cly_Off[] mClients = new Mst_Cly_Off[0];
        private ServerFileInfo[] mServerFiles = new ServerFileInfo[0];

        private IContainer components = null;
        #endregion

        #region Constructors & Initializers
        /// <summary>
        /// The client interface is dereferenced at once to fetch the ITax data manager, so a null
        /// argument throws here. CustomInitialize must follow InitializeComponent because it
        /// touches controls that InitializeComponent creates.
        /// </summary>
        public FrmMlLblEml(iClientInterface pClientInterface)
            : base()
        {
            mClientInterface = pClientInterface;
            mDataMngr = mClientInterface.ITax;

            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.SuspendLayout();

            Utils_Gui.SetFormProperties(this, ConstantsGui.KlrForm, null, null);

            ToolTip tip = new ToolTip();
            tip.SetToolTip(btnMail, "Generate Letters addressing the Selected Clients . . .");
            tip.SetToolTip(btnEmail, "eMail the Contents &&& Attachments to the Selected Clients . . .");
            tip.SetToolTip(btnLabel, "Print the Address of Selected Clients in Label Form . . .");
            tip.SetToolTip(lvClients, "Select the Clients for eMail / Mail / Labelling, by Checking the Box . . .");

            // Prefills the body with a salutation and a sign-off carrying the firm name from the
            // licence info.
            tbBody.Text = "Sir/Madam,\r\n\r\nFrom,\r\n" + mClientInterface.AccessMgmt.Info.License.FirmName + "\r\n\r\n";

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads data on first display and, if RetrieveData flagged a failure, disposes the form so
        /// it closes.
        /// </summary>
        private void FrmMlLbl_Shown(object sender, EventArgs e)
        {
            RetrieveData();

            if (mCloseThisForm)
            {
                this.Dispose();
            }
        }
        
        private void RetrieveData()
        {
            try
            {
                // The sorted collection fixes the initial row order of the client list.
                ClientColl clients = new ClientColl(mDataMngr.ClientsRetrieve());
                clients.SortByCustCd();
                mClients = clients.ToArray();
                
                // Must run after mClients is assigned, because SetupClients builds one row per
                // entry of mClients.
                SetupClients(mDataMngr.GroupsRetrieve().Groups,
                    (Mst_Cly_Prsnl[])mDataMngr.RetrieveAllData(typeof(Mst_Cly_Prsnl)));
                mServerFiles = mClientInterface.GetFilesSavedWithServer();
                SetupFiles();
            }
            catch (Exception exc)
            {
                mClientInterface.DisplayException(exc);
                mCloseThisForm = true;
            }
        }

        private void SetupFiles()
        {
            ListViewItem li;
            foreach (ServerFileInfo si in mServerFiles)
            {
                li = new ListViewItem(si.Name);
                li.Tag = si;
                lvFiles.Items.Add(li);
            }
        }

        /// <summary>
        /// Indexes groups by Grp_Id and personal records by Cust_Id. A duplicate key keeps the last
        /// record seen. Each client then builds its own row from these lookups via Lvi_MlLbl.
        /// </summary>
        private void SetupClients(Mst_Cly_Group[] pGroups, Mst_Cly_Prsnl[] pPersonals)
        {
            Dictionary<long, Mst_Cly_Group> groups = new Dictionary<long, Mst_Cly_Group>();
            foreach (Mst_Cly_Group grp in pGroups)
            {
                groups[grp.Grp_Id] = grp;
            }

            Dictionary<long, Mst_Cly_Prsnl> personals = new Dictionary<long, Mst_Cly_Prsnl>();
            foreach (Mst_Cly_Prsnl prsnl in pPersonals)
            {
                personals[prsnl.Cust_Id] = prsnl;
            }


            this.SuspendLayout();

            ListViewItem li;
            foreach (Mst_Cly_Off cl in mClients)
            {
                li = cl.Lvi_MlLbl(groups, personals);
                li.Tag = cl;
                
                lvClients.Items.Add(li);
            }

            this.ResumeLayout(false);
        }
        #endregion

        #region event methods
        /// <summary>
        /// Copies the rows out, sorts them ascending by the clicked column's text, and re-adds
        /// them. Clicking the same column again gives the same order, not a reversed one.
        /// </summary>
        private void lvClients_ColHeaderClick(object sender, ColumnClickEventArgs e)
        {
            List<ListViewItem> list = new List<ListViewItem>();
            foreach (ListViewItem lvi in lvClients.Items)
            {
                list.Add(lvi);
            }
            // The comparer reads SubItems at the column index, so every row needs a subitem for
            // each column.
            list.Sort(new ListViewHeaderComparer(e.Column));

            lvClients.Items.Clear();
            lvClients.Items.AddRange(list.ToArray());			
        }

        /// <summary>
        /// Builds one MAPI message: each checked client's Email1 goes in To and Email2 in Cc, both
        /// under the client's FullName. cntTo counts addresses, not clients. For example, one
        /// client with both emails plus one with neither gives cntTo 2. When cntTo stays 0,
        /// including when nothing is checked, no dialog opens and an error is shown instead.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            int cntTo = 0;
            if (lvClients.CheckedItems.Count > 0)
            {
                MapiCompose mail = new MapiCompose(this.Handle);
                
                Mst_Cly_Off client;
                foreach (ListViewItem li in lvClients.CheckedItems)
                {
                    client = (Mst_Cly_Off) li.Tag;
                    
                    if (UtilsString.HasContent(client.Email1))
                    {
                        mail.AddTo(client.FullName, client.Email1);
                        cntTo++;
                    }
                    if (UtilsString.HasContent(client.Email2))
                    {
                        mail.AddCc(client.FullName, client.Email2);
                        cntTo++;
                    }
                }

                if (cntTo > 0)
                {
                    mail.Subject = tbSubj.Text;
                    mail.Body = tbBody.Text;
                    
                    ServerFileInfo sfi;
                    FileInfo fi;
                    // The file list has no checkboxes, so attachments come from the highlighted
                    // rows. Each file is fetched from the server and attached under its server
                    // name with its local path.
                    foreach (ListViewItem li in lvFiles.SelectedItems)
                    {
                        sfi = (ServerFileInfo) li.Tag;
                        fi = mClientInterface.GetFileFromServer(sfi.Name);
                        mail.Add(sfi.Name, fi.FullName);
                    }
                    mail.SendDialog();
                }
            }
            if (cntTo == 0)
            {
                MessageBox.Show("No Valid Recipients Selected . . . ",
                    "Invalid Selection !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the checked clients, in check order, together with the subject, the body, and the
        /// highlighted files to the report manager. Here each FileInfo is built from the row's
        /// shown name alone; it is not fetched from the server as in the email handler.
        /// </summary>
        private void btnMail_Click(object sender, EventArgs e)
        {
            if (lvClients.CheckedItems.Count > 0)
            {
                ClientColl cliColl = new ClientColl();
                ListViewItem liClient;
                foreach (Object oC in lvClients.CheckedItems)
                {
                    liClient = (ListViewItem)oC;
                    cliColl.Add((Mst_Cly_Off)liClient.Tag);
                }

                List<FileInfo> files = new List<FileInfo>();
                foreach (object o in lvFiles.SelectedItems)
                {
                    liClient = (ListViewItem)o;
                    files.Add(new FileInfo(liClient.Text));
                }

                mClientInterface.RepManager.Mailing(cliColl, tbSubj.Text, tbBody.Text, files.ToArray());
            }
			else
			{
				// Shown when no client is checked.
				MessageBox.Show("No FILE # Selected for MAILING  ??","Select FILE #  &  Proceed . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// Collects the checked clients as in btnMail_Click and hands only that collection to the
        /// report manager's label routine.
        /// </summary>
        private void btnLabel_Click(object sender, EventArgs e)
        {
            if (lvClients.CheckedItems.Count > 0)
            {
                ClientColl cliColl = new ClientColl();
                ListViewItem liClient;
                foreach (Object oC in lvClients.CheckedItems)
                {
                    liClient = (ListViewItem)oC;
                    cliColl.Add((Mst_Cly_Off)liClient.Tag);
                }

                List<FileInfo> files = new List<FileInfo>();
                foreach (object o in lvFiles.SelectedItems)
                {
                    liClient = (ListViewItem)o;
                    files.Add(new FileInfo(liClient.Text));
                }

                mClientInterface.RepManager.Labeling(cliColl);
            }
			else
			{
				MessageBox.Show("No FILE # Selected for LABELLING   ??","Select FILE #  &  Proceed . . .", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The client list has checkboxes and fourteen detail columns, and its ColumnClick event is
        /// wired to the sort handler. Equal minimum and maximum sizes fix the window at one size.
        /// The Shown event is wired to start data loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.chCorrAddr = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.chResiPIN = new System.Windows.Forms.ColumnHeader();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.tbSubj = new System.Windows.Forms.TextBox();
            this.tbBody = new System.Windows.Forms.TextBox();
            this.chResiAddr = new System.Windows.Forms.ColumnHeader();
            this.chGCode = new System.Windows.Forms.ColumnHeader();
            this.lvClients = new System.Windows.Forms.ListView();
            this.chCCode = new System.Windows.Forms.ColumnHeader();
            this.chCName = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.chGName = new System.Windows.Forms.ColumnHeader();
            this.chEmail1 = new System.Windows.Forms.ColumnHeader();
            this.chEmail2 = new System.Windows.Forms.ColumnHeader();
            this.chOffAddr = new System.Windows.Forms.ColumnHeader();
            this.chOffPin = new System.Windows.Forms.ColumnHeader();
            this.chBillAddr = new System.Windows.Forms.ColumnHeader();
            this.chBillPIN = new System.Windows.Forms.ColumnHeader();
            this.btnMail = new System.Windows.Forms.Button();
            this.lblSubject = new System.Windows.Forms.Label();
            this.btnEmail = new System.Windows.Forms.Button();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.btnLabel = new System.Windows.Forms.Button();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chCorrAddr
            // 
            this.chCorrAddr.Text = "Correspondence Address";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Last Modified On";
            this.columnHeader2.Width = 141;
            // 
            // chResiPIN
            // 
            this.chResiPIN.Text = "Residence PIN";
            // 
            // lvFiles
            // 
            this.lvFiles.BackColor = System.Drawing.SystemColors.Info;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(494, 208);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(280, 190);
            this.lvFiles.TabIndex = 4;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.List;
            // 
            // tbSubj
            // 
            this.tbSubj.Location = new System.Drawing.Point(63, 192);
            this.tbSubj.Name = "tbSubj";
            this.tbSubj.Size = new System.Drawing.Size(417, 21);
            this.tbSubj.TabIndex = 2;
            // 
            // tbBody
            // 
            this.tbBody.Location = new System.Drawing.Point(8, 224);
            this.tbBody.Multiline = true;
            this.tbBody.Name = "tbBody";
            this.tbBody.Size = new System.Drawing.Size(472, 203);
            this.tbBody.TabIndex = 3;
            // 
            // chResiAddr
            // 
            this.chResiAddr.Text = "Residence";
            // 
            // chGCode
            // 
            this.chGCode.Text = "Group";
            // 
            // lvClients
            // 
            this.lvClients.BackColor = System.Drawing.SystemColors.Info;
            this.lvClients.CheckBoxes = true;
            this.lvClients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCCode,
            this.chCName,
            this.chStatus,
            this.chGCode,
            this.chGName,
            this.chEmail1,
            this.chEmail2,
            this.chOffAddr,
            this.chOffPin,
            this.chBillAddr,
            this.chBillPIN,
            this.chResiAddr,
            this.chResiPIN,
            this.chCorrAddr});
            this.lvClients.FullRowSelect = true;
            this.lvClients.GridLines = true;
            this.lvClients.HideSelection = false;
            this.lvClients.Location = new System.Drawing.Point(6, 7);
            this.lvClients.Name = "lvClients";
            this.lvClients.Size = new System.Drawing.Size(768, 176);
            this.lvClients.TabIndex = 0;
            this.lvClients.UseCompatibleStateImageBehavior = false;
            this.lvClients.View = System.Windows.Forms.View.Details;
            this.lvClients.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvClients_ColHeaderClick);
            // 
            // chCCode
            // 
            this.chCCode.Text = "File #";
            this.chCCode.Width = 70;
            // 
            // chCName
            // 
            this.chCName.Text = "Client's Name";
            this.chCName.Width = 173;
            // 
            // chStatus
            // 
            this.chStatus.Text = "Status";
            this.chStatus.Width = 85;
            // 
            // chGName
            // 
            this.chGName.Text = "Group Name";
            this.chGName.Width = 160;
            // 
            // chEmail1
            // 
            this.chEmail1.Text = "Email 1";
            this.chEmail1.Width = 119;
            // 
            // chEmail2
            // 
            this.chEmail2.Text = "Email 2";
            this.chEmail2.Width = 131;
            // 
            // chOffAddr
            // 
            this.chOffAddr.Text = "Office Address";
            // 
            // chOffPin
            // 
            this.chOffPin.Text = "Office PIN";
            // 
            // chBillAddr
            // 
            this.chBillAddr.Text = "Billing Address";
            // 
            // chBillPIN
            // 
            this.chBillPIN.Text = "Billing PIN";
            // 
            // btnMail
            // 
            this.btnMail.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMail.Location = new System.Drawing.Point(495, 404);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(76, 24);
            this.btnMail.TabIndex = 15;
            this.btnMail.Text = "Mailing";
            this.btnMail.UseVisualStyleBackColor = false;
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.NavajoWhite;
            this.lblSubject.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(7, 195);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(56, 15);
            this.lblSubject.TabIndex = 1;
            this.lblSubject.Text = "Subject";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEmail
            // 
            this.btnEmail.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmail.Location = new System.Drawing.Point(698, 404);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(76, 24);
            this.btnEmail.TabIndex = 5;
            this.btnEmail.Text = "E-mail";
            this.btnEmail.UseVisualStyleBackColor = false;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "File Name";
            this.columnHeader.Width = 246;
            // 
            // btnLabel
            // 
            this.btnLabel.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLabel.Location = new System.Drawing.Point(596, 404);
            this.btnLabel.Name = "btnLabel";
            this.btnLabel.Size = new System.Drawing.Size(76, 24);
            this.btnLabel.TabIndex = 14;
            this.btnLabel.Text = "Labelling";
            this.btnLabel.UseVisualStyleBackColor = false;
            this.btnLabel.Click += new System.EventHandler(this.btnLabel_Click);
            // 
            // lblAttachment
            // 
            this.lblAttachment.BackColor = System.Drawing.Color.Tan;
            this.lblAttachment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttachment.Location = new System.Drawing.Point(494, 192);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(280, 15);
            this.lblAttachment.TabIndex = 7;
            this.lblAttachment.Text = "Email Attachments / Mail Content";
            this.lblAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMlLblEml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 434);
            this.Controls.Add(this.btnMail);
            this.Controls.Add(this.btnLabel);
            this.Controls.Add(this.lblAttachment);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.tbSubj);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.tbBody);
            this.Controls.Add(this.lvClients);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(787, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(787, 468);
            this.Name = "FrmMlLblEml";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Mails  /  eMails  /  Labels";
            this.Shown += new System.EventHandler(this.FrmMlLbl_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Orders list rows by the text of one fixed column using String.CompareTo, which is
    /// culture-sensitive and case-aware, so numeric codes sort as text. For example, "10" comes
    /// before "9".
    /// </summary>
    public class ListViewHeaderComparer : IComparer<ListViewItem>
    {
        int mHeaderIndex = 0;

        public ListViewHeaderComparer(int pHeaderIndex)
        {
            mHeaderIndex = pHeaderIndex;
        }

        public int Compare(ListViewItem x, ListViewItem y)
        {
            return x.SubItems[mHeaderIndex].Text.CompareTo(y.SubItems[mHeaderIndex].Text);
        }	
    }
}
