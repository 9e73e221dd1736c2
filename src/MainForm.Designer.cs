namespace SqlToSdb
{
	partial class MainForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lblDatabase = new System.Windows.Forms.Label();
			this.cboDatabases = new System.Windows.Forms.ComboBox();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.btnConnToServer = new System.Windows.Forms.Button();
			this.grpSrc = new System.Windows.Forms.GroupBox();
			this.btnDeselectAll = new System.Windows.Forms.Button();
			this.lblTables = new System.Windows.Forms.Label();
			this.clbTables = new System.Windows.Forms.CheckedListBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.grpDest = new System.Windows.Forms.GroupBox();
			this.lbDomains = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtSecretKey = new System.Windows.Forms.TextBox();
			this.txtAccessKey = new System.Windows.Forms.TextBox();
			this.lblSecretKey = new System.Windows.Forms.Label();
			this.lblAccessKey = new System.Windows.Forms.Label();
			this.linkAlleVel = new System.Windows.Forms.LinkLabel();
			this.btnRun = new System.Windows.Forms.Button();
			this.toolTipDomain = new System.Windows.Forms.ToolTip(this.components);
			this.btnArrow = new System.Windows.Forms.Button();
			this.grpSrc.SuspendLayout();
			this.grpDest.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDatabase
			// 
			this.lblDatabase.AutoSize = true;
			this.lblDatabase.Location = new System.Drawing.Point(14, 63);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(86, 13);
			this.lblDatabase.TabIndex = 3;
			this.lblDatabase.Text = "Select Database";
			// 
			// cboDatabases
			// 
			this.cboDatabases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDatabases.FormattingEnabled = true;
			this.cboDatabases.Location = new System.Drawing.Point(106, 60);
			this.cboDatabases.Name = "cboDatabases";
			this.cboDatabases.Size = new System.Drawing.Size(158, 21);
			this.cboDatabases.TabIndex = 4;
			this.cboDatabases.SelectedIndexChanged += new System.EventHandler(this.cboDatabases_SelectedIndexChanged);
			// 
			// txtServer
			// 
			this.txtServer.Location = new System.Drawing.Point(135, 34);
			this.txtServer.Name = "txtServer";
			this.txtServer.ReadOnly = true;
			this.txtServer.Size = new System.Drawing.Size(129, 20);
			this.txtServer.TabIndex = 1;
			this.txtServer.Text = "Not connected";
			// 
			// btnConnToServer
			// 
			this.btnConnToServer.Location = new System.Drawing.Point(14, 32);
			this.btnConnToServer.Name = "btnConnToServer";
			this.btnConnToServer.Size = new System.Drawing.Size(115, 23);
			this.btnConnToServer.TabIndex = 0;
			this.btnConnToServer.Text = "Connect to Server";
			this.btnConnToServer.UseVisualStyleBackColor = true;
			this.btnConnToServer.Click += new System.EventHandler(this.btnConnToServer_Click);
			// 
			// grpSrc
			// 
			this.grpSrc.Controls.Add(this.btnDeselectAll);
			this.grpSrc.Controls.Add(this.lblTables);
			this.grpSrc.Controls.Add(this.clbTables);
			this.grpSrc.Controls.Add(this.btnSelectAll);
			this.grpSrc.Controls.Add(this.lblDatabase);
			this.grpSrc.Controls.Add(this.btnConnToServer);
			this.grpSrc.Controls.Add(this.cboDatabases);
			this.grpSrc.Controls.Add(this.txtServer);
			this.grpSrc.Location = new System.Drawing.Point(21, 24);
			this.grpSrc.Name = "grpSrc";
			this.grpSrc.Size = new System.Drawing.Size(284, 389);
			this.grpSrc.TabIndex = 9;
			this.grpSrc.TabStop = false;
			this.grpSrc.Text = "SQL Tables";
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.Location = new System.Drawing.Point(187, 357);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new System.Drawing.Size(77, 23);
			this.btnDeselectAll.TabIndex = 7;
			this.btnDeselectAll.Text = "Deselect All";
			this.btnDeselectAll.UseVisualStyleBackColor = true;
			this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
			// 
			// lblTables
			// 
			this.lblTables.AutoSize = true;
			this.lblTables.Location = new System.Drawing.Point(14, 87);
			this.lblTables.Name = "lblTables";
			this.lblTables.Size = new System.Drawing.Size(72, 13);
			this.lblTables.TabIndex = 10;
			this.lblTables.Text = "Select Tables";
			// 
			// clbTables
			// 
			this.clbTables.CheckOnClick = true;
			this.clbTables.FormattingEnabled = true;
			this.clbTables.Location = new System.Drawing.Point(17, 107);
			this.clbTables.Name = "clbTables";
			this.clbTables.Size = new System.Drawing.Size(247, 244);
			this.clbTables.TabIndex = 5;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(106, 357);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(77, 23);
			this.btnSelectAll.TabIndex = 6;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// grpDest
			// 
			this.grpDest.Controls.Add(this.lbDomains);
			this.grpDest.Controls.Add(this.label4);
			this.grpDest.Controls.Add(this.txtSecretKey);
			this.grpDest.Controls.Add(this.txtAccessKey);
			this.grpDest.Controls.Add(this.lblSecretKey);
			this.grpDest.Controls.Add(this.lblAccessKey);
			this.grpDest.Location = new System.Drawing.Point(372, 24);
			this.grpDest.Name = "grpDest";
			this.grpDest.Size = new System.Drawing.Size(284, 389);
			this.grpDest.TabIndex = 10;
			this.grpDest.TabStop = false;
			this.grpDest.Text = "Amazon SimpleDB";
			// 
			// lbDomains
			// 
			this.lbDomains.BackColor = System.Drawing.SystemColors.Control;
			this.lbDomains.FormattingEnabled = true;
			this.lbDomains.Location = new System.Drawing.Point(20, 107);
			this.lbDomains.Name = "lbDomains";
			this.lbDomains.Size = new System.Drawing.Size(245, 264);
			this.lbDomains.TabIndex = 12;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(17, 87);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(150, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Tables to upload to SimpleDB:";
			// 
			// txtSecretKey
			// 
			this.txtSecretKey.Location = new System.Drawing.Point(86, 60);
			this.txtSecretKey.Name = "txtSecretKey";
			this.txtSecretKey.PasswordChar = '*';
			this.txtSecretKey.Size = new System.Drawing.Size(179, 20);
			this.txtSecretKey.TabIndex = 11;
			// 
			// txtAccessKey
			// 
			this.txtAccessKey.Location = new System.Drawing.Point(86, 34);
			this.txtAccessKey.Name = "txtAccessKey";
			this.txtAccessKey.Size = new System.Drawing.Size(179, 20);
			this.txtAccessKey.TabIndex = 10;
			// 
			// lblSecretKey
			// 
			this.lblSecretKey.AutoSize = true;
			this.lblSecretKey.Location = new System.Drawing.Point(17, 63);
			this.lblSecretKey.Name = "lblSecretKey";
			this.lblSecretKey.Size = new System.Drawing.Size(59, 13);
			this.lblSecretKey.TabIndex = 1;
			this.lblSecretKey.Text = "Secret Key";
			// 
			// lblAccessKey
			// 
			this.lblAccessKey.AutoSize = true;
			this.lblAccessKey.Location = new System.Drawing.Point(17, 37);
			this.lblAccessKey.Name = "lblAccessKey";
			this.lblAccessKey.Size = new System.Drawing.Size(63, 13);
			this.lblAccessKey.TabIndex = 0;
			this.lblAccessKey.Text = "Access Key";
			// 
			// linkAlleVel
			// 
			this.linkAlleVel.AutoSize = true;
			this.linkAlleVel.Location = new System.Drawing.Point(225, 485);
			this.linkAlleVel.Name = "linkAlleVel";
			this.linkAlleVel.Size = new System.Drawing.Size(228, 13);
			this.linkAlleVel.TabIndex = 30;
			this.linkAlleVel.TabStop = true;
			this.linkAlleVel.Text = "Check for updates at http://www.updates.example";
			this.linkAlleVel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAlleVel_LinkClicked);
			// 
			// btnRun
			// 
			this.btnRun.Image = global::SqlToSdb.Properties.Resources.uploadIcon;
			this.btnRun.Location = new System.Drawing.Point(213, 430);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(248, 42);
			this.btnRun.TabIndex = 20;
			this.btnRun.Text = "   Upload SQL tables to SimpleDB";
			this.btnRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// toolTipDomain
			// 
			this.toolTipDomain.AutoPopDelay = 8000;
			this.toolTipDomain.InitialDelay = 500;
			this.toolTipDomain.ReshowDelay = 100;
			this.toolTipDomain.ToolTipTitle = "SimpleDB Domain";
			// 
			// btnArrow
			// 
			this.btnArrow.Image = global::SqlToSdb.Properties.Resources.right;
			this.btnArrow.Location = new System.Drawing.Point(311, 187);
			this.btnArrow.Name = "btnArrow";
			this.btnArrow.Size = new System.Drawing.Size(55, 47);
			this.btnArrow.TabIndex = 31;
			this.btnArrow.UseVisualStyleBackColor = true;
			this.btnArrow.Click += new System.EventHandler(this.btnArrow_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(679, 509);
			this.Controls.Add(this.btnArrow);
			this.Controls.Add(this.linkAlleVel);
			this.Controls.Add(this.btnRun);
			this.Controls.Add(this.grpDest);
			this.Controls.Add(this.grpSrc);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Upload SQL tables to Amazon SimpleDB";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.grpSrc.ResumeLayout(false);
			this.grpSrc.PerformLayout();
			this.grpDest.ResumeLayout(false);
			this.grpDest.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.ComboBox cboDatabases;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Button btnConnToServer;
		private System.Windows.Forms.GroupBox grpSrc;
		private System.Windows.Forms.Label lblTables;
		private System.Windows.Forms.CheckedListBox clbTables;
		private System.Windows.Forms.GroupBox grpDest;
		private System.Windows.Forms.TextBox txtSecretKey;
		private System.Windows.Forms.TextBox txtAccessKey;
		private System.Windows.Forms.Label lblSecretKey;
		private System.Windows.Forms.Label lblAccessKey;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.LinkLabel linkAlleVel;
		private System.Windows.Forms.Button btnDeselectAll;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.ListBox lbDomains;
		private System.Windows.Forms.ToolTip toolTipDomain;
		private System.Windows.Forms.Button btnArrow;
	}
}
