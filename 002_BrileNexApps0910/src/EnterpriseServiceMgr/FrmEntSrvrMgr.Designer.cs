namespace BrileNex.Apps0910.EnterpriseServiceMgr
{
	partial class FrmEntSrvrMgr
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tpSrvcInstall;
		private System.Windows.Forms.Button btnSrvcInstall;
		private System.ServiceProcess.ServiceController serviceController;
		private System.Windows.Forms.Button btnSrvcStart;
		private System.Windows.Forms.Button btnSrvcStop;
		private System.Windows.Forms.Button btnSrvcUninstall;
		private System.Windows.Forms.Button btnStartManually;
		private System.Windows.Forms.Button btnBackup;
		private System.Windows.Forms.GroupBox gbxIpAddresses;
		private System.Windows.Forms.Label lblIpAddresses;
		private System.Windows.Forms.Button btnIpAddresses;
		private System.Windows.Forms.Button btnMySql;
		private System.Windows.Forms.FolderBrowserDialog folderMysql;
		private System.ServiceProcess.ServiceController srvcMysql;
		private System.Windows.Forms.Button btnCreateIcon;
		private System.Windows.Forms.Button btnResetDbConfig;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnTest;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEntSrvrMgr));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tpSrvcInstall = new System.Windows.Forms.TabPage();
			this.btnTest = new System.Windows.Forms.Button();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnResetDbConfig = new System.Windows.Forms.Button();
			this.btnCreateIcon = new System.Windows.Forms.Button();
			this.btnMySql = new System.Windows.Forms.Button();
			this.gbxIpAddresses = new System.Windows.Forms.GroupBox();
			this.lblIpAddresses = new System.Windows.Forms.Label();
			this.btnIpAddresses = new System.Windows.Forms.Button();
			this.btnBackup = new System.Windows.Forms.Button();
			this.btnStartManually = new System.Windows.Forms.Button();
			this.btnSrvcUninstall = new System.Windows.Forms.Button();
			this.btnSrvcStop = new System.Windows.Forms.Button();
			this.btnSrvcStart = new System.Windows.Forms.Button();
			this.btnSrvcInstall = new System.Windows.Forms.Button();
			this.serviceController = new System.ServiceProcess.ServiceController();
			this.folderMysql = new System.Windows.Forms.FolderBrowserDialog();
			this.srvcMysql = new System.ServiceProcess.ServiceController();
			this.tabControl.SuspendLayout();
			this.tpSrvcInstall.SuspendLayout();
			this.gbxIpAddresses.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tpSrvcInstall);
			this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(670, 411);
			this.tabControl.TabIndex = 0;
			// 
			// tpSrvcInstall
			// 
			this.tpSrvcInstall.BackColor = System.Drawing.Color.Cyan;
			this.tpSrvcInstall.Controls.Add(this.btnTest);
			this.tpSrvcInstall.Controls.Add(this.lblVersion);
			this.tpSrvcInstall.Controls.Add(this.btnResetDbConfig);
			this.tpSrvcInstall.Controls.Add(this.btnCreateIcon);
			this.tpSrvcInstall.Controls.Add(this.btnMySql);
			this.tpSrvcInstall.Controls.Add(this.gbxIpAddresses);
			this.tpSrvcInstall.Controls.Add(this.btnBackup);
			this.tpSrvcInstall.Controls.Add(this.btnStartManually);
			this.tpSrvcInstall.Controls.Add(this.btnSrvcUninstall);
			this.tpSrvcInstall.Controls.Add(this.btnSrvcStop);
			this.tpSrvcInstall.Controls.Add(this.btnSrvcStart);
			this.tpSrvcInstall.Controls.Add(this.btnSrvcInstall);
			this.tpSrvcInstall.Location = new System.Drawing.Point(4, 22);
			this.tpSrvcInstall.Name = "tpSrvcInstall";
			this.tpSrvcInstall.Padding = new System.Windows.Forms.Padding(3);
			this.tpSrvcInstall.Size = new System.Drawing.Size(662, 385);
			this.tpSrvcInstall.TabIndex = 0;
			this.tpSrvcInstall.Text = "Service Installation";
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(266, 325);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(134, 23);
			this.btnTest.TabIndex = 12;
			this.btnTest.Text = "Test";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Visible = false;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new System.Drawing.Point(418, 9);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(104, 13);
			this.lblVersion.TabIndex = 11;
			this.lblVersion.Text = "Server Version";
			// 
			// btnResetDbConfig
			// 
			this.btnResetDbConfig.Location = new System.Drawing.Point(47, 221);
			this.btnResetDbConfig.Name = "btnResetDbConfig";
			this.btnResetDbConfig.Size = new System.Drawing.Size(179, 23);
			this.btnResetDbConfig.TabIndex = 10;
			this.btnResetDbConfig.Text = "RESET DB CONFIG";
			this.btnResetDbConfig.UseVisualStyleBackColor = true;
			this.btnResetDbConfig.Visible = false;
			// 
			// btnCreateIcon
			// 
			this.btnCreateIcon.Location = new System.Drawing.Point(47, 325);
			this.btnCreateIcon.Name = "btnCreateIcon";
			this.btnCreateIcon.Size = new System.Drawing.Size(179, 23);
			this.btnCreateIcon.TabIndex = 8;
			this.btnCreateIcon.Text = "Create Desktop Shortcut";
			this.btnCreateIcon.UseVisualStyleBackColor = true;
			this.btnCreateIcon.Click += new System.EventHandler(this.ClickBtnCreateLink);
			// 
			// btnMySql
			// 
			this.btnMySql.Location = new System.Drawing.Point(47, 47);
			this.btnMySql.Name = "btnMySql";
			this.btnMySql.Size = new System.Drawing.Size(179, 23);
			this.btnMySql.TabIndex = 7;
			this.btnMySql.Text = "Customise  MySql";
			this.btnMySql.UseVisualStyleBackColor = true;
			this.btnMySql.Visible = false;
			// 
			// gbxIpAddresses
			// 
			this.gbxIpAddresses.Controls.Add(this.lblIpAddresses);
			this.gbxIpAddresses.Controls.Add(this.btnIpAddresses);
			this.gbxIpAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxIpAddresses.Location = new System.Drawing.Point(419, 33);
			this.gbxIpAddresses.Name = "gbxIpAddresses";
			this.gbxIpAddresses.Size = new System.Drawing.Size(212, 168);
			this.gbxIpAddresses.TabIndex = 6;
			this.gbxIpAddresses.TabStop = false;
			this.gbxIpAddresses.Text = "IP Addresses :";
			// 
			// lblIpAddresses
			// 
			this.lblIpAddresses.BackColor = System.Drawing.SystemColors.Info;
			this.lblIpAddresses.Location = new System.Drawing.Point(6, 18);
			this.lblIpAddresses.Name = "lblIpAddresses";
			this.lblIpAddresses.Size = new System.Drawing.Size(200, 117);
			this.lblIpAddresses.TabIndex = 0;
			// 
			// btnIpAddresses
			// 
			this.btnIpAddresses.Location = new System.Drawing.Point(6, 139);
			this.btnIpAddresses.Name = "btnIpAddresses";
			this.btnIpAddresses.Size = new System.Drawing.Size(200, 23);
			this.btnIpAddresses.TabIndex = 1;
			this.btnIpAddresses.Text = "Create Client Properties File";
			this.btnIpAddresses.UseVisualStyleBackColor = true;
			this.btnIpAddresses.Click += new System.EventHandler(this.ClickBtnIpAddresses);
			// 
			// btnBackup
			// 
			this.btnBackup.Location = new System.Drawing.Point(441, 299);
			this.btnBackup.Name = "btnBackup";
			this.btnBackup.Size = new System.Drawing.Size(181, 23);
			this.btnBackup.TabIndex = 5;
			this.btnBackup.Text = "BACKUP";
			this.btnBackup.UseVisualStyleBackColor = true;
			this.btnBackup.Visible = false;
			this.btnBackup.Click += new System.EventHandler(this.ClickBtnBackup);
			// 
			// btnStartManually
			// 
			this.btnStartManually.Location = new System.Drawing.Point(441, 270);
			this.btnStartManually.Name = "btnStartManually";
			this.btnStartManually.Size = new System.Drawing.Size(181, 23);
			this.btnStartManually.TabIndex = 4;
			this.btnStartManually.Text = "Start  Manually";
			this.btnStartManually.UseVisualStyleBackColor = true;
			this.btnStartManually.Visible = false;
			this.btnStartManually.Click += new System.EventHandler(this.ClickBtnStartManually);
			// 
			// btnSrvcUninstall
			// 
			this.btnSrvcUninstall.Location = new System.Drawing.Point(47, 192);
			this.btnSrvcUninstall.Name = "btnSrvcUninstall";
			this.btnSrvcUninstall.Size = new System.Drawing.Size(179, 23);
			this.btnSrvcUninstall.TabIndex = 3;
			this.btnSrvcUninstall.Text = "UNINSTALL  SERVICE";
			this.btnSrvcUninstall.UseVisualStyleBackColor = true;
			this.btnSrvcUninstall.Click += new System.EventHandler(this.ClickBtnSrvcUninstall);
			// 
			// btnSrvcStop
			// 
			this.btnSrvcStop.Location = new System.Drawing.Point(47, 163);
			this.btnSrvcStop.Name = "btnSrvcStop";
			this.btnSrvcStop.Size = new System.Drawing.Size(179, 23);
			this.btnSrvcStop.TabIndex = 2;
			this.btnSrvcStop.Text = "STOP  SERVICE";
			this.btnSrvcStop.UseVisualStyleBackColor = true;
			this.btnSrvcStop.Click += new System.EventHandler(this.ClickBtnSrvcStop);
			// 
			// btnSrvcStart
			// 
			this.btnSrvcStart.Location = new System.Drawing.Point(47, 134);
			this.btnSrvcStart.Name = "btnSrvcStart";
			this.btnSrvcStart.Size = new System.Drawing.Size(179, 23);
			this.btnSrvcStart.TabIndex = 1;
			this.btnSrvcStart.Text = "START  SERVICE";
			this.btnSrvcStart.UseVisualStyleBackColor = true;
			this.btnSrvcStart.Click += new System.EventHandler(this.ClickBtnSrvcStart);
			// 
			// btnSrvcInstall
			// 
			this.btnSrvcInstall.Location = new System.Drawing.Point(47, 105);
			this.btnSrvcInstall.Name = "btnSrvcInstall";
			this.btnSrvcInstall.Size = new System.Drawing.Size(179, 23);
			this.btnSrvcInstall.TabIndex = 0;
			this.btnSrvcInstall.Text = "INSTALL  SERVICE";
			this.btnSrvcInstall.UseVisualStyleBackColor = true;
			this.btnSrvcInstall.Click += new System.EventHandler(this.ClickBtnSrvcInstall);
			// 
			// folderMysql
			// 
			this.folderMysql.Description = "Select the MySQL Folder (which has the \"bin\" subdirectory)";
			this.folderMysql.ShowNewFolderButton = false;
			// 
			// srvcMysql
			// 
			this.srvcMysql.ServiceName = "CsMySql5_06";
			// 
			// FrmEntSrvrMgr
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(694, 435);
			this.Controls.Add(this.tabControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(702, 462);
			this.MinimumSize = new System.Drawing.Size(702, 462);
			this.Name = "FrmEntSrvrMgr";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " COMPUTAX  Setup  Software";
			this.tabControl.ResumeLayout(false);
			this.tpSrvcInstall.ResumeLayout(false);
			this.tpSrvcInstall.PerformLayout();
			this.gbxIpAddresses.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
