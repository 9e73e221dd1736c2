/*
 * Windows form that lets the user pick SQL tables and hands them to SDB for upload to SimpleDB.
 * The user connects through dbConn, which yields a DBContext used to list databases and then
 * tables. Checked tables are copied into lbDomains as a preview. The run button validates the keys
 * and starts SDB.UploadTablesAsync, and SDB's progress and completion events drive the modal
 * progressForm and the final message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlleVel;
using AlleVel.Common;
using System.Reflection;
using System.Threading;
using System.Diagnostics;

namespace SqlToSdb
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Holds the chosen server; its ConnectionStringBuilder seeds dbContext after each
		/// confirmed connect dialog.
		/// </summary>
		Connector dbConn;
		/// <summary>
		/// Null until a connection is confirmed; the database list, the table list and the upload
		/// all read from it.
		/// </summary>
		DBContext dbContext;
		/// <summary>
		/// Recreated for every run; the SDB event handlers update and close whichever instance is
		/// current.
		/// </summary>
		ProgressForm progressForm;

		public MainForm()
		{
			InitializeComponent();

			dbConn = new Connector();
			dbConn.ServerName = "(local)";
			Version vs = Assembly.GetExecutingAssembly().GetName().Version;
			this.Text += string.Format(" v{0}.{1}", vs.Major, vs.Minor);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			toolTipDomain.SetToolTip(lbDomains, SqlToSdb.Resources.Resource1.DomainTooltip);
		}

		private void btnConnToServer_Click(object sender, EventArgs e)
		{
			// dbContext and the database and table lists are replaced only on OK; cancelling keeps
			// the previous connection.
			DialogResult dr = dbConn.ShowDialog();
			if (dr == DialogResult.OK)
			{
				txtServer.Text = dbConn.ServerName;
				dbContext = new DBContext(dbConn.ConnectionStringBuilder);
				FillDatabaseNames();
				clbTables.Items.Clear();
			}
		}

		void FillDatabaseNames()
		{
			cboDatabases.Items.Clear();
			string[] ss = dbContext.GetDatabaseNames();
			cboDatabases.Items.AddRange(ss);
			// No database is preselected, so the table list stays empty until the user picks one.
			cboDatabases.SelectedIndex = -1;
		}

		private void cboDatabases_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting index -1 in FillDatabaseNames also raises this event; the guard skips that
			// case.
			if (cboDatabases.SelectedIndex >= 0)
			{
				// The preview list belonged to the previous database, so it is emptied before the
				// new tables load.
				lbDomains.Items.Clear();
				FillTableNames(cboDatabases.Items[cboDatabases.SelectedIndex].ToString());
			}
		}

		void FillTableNames(string dbName)
		{
			clbTables.Items.Clear();
			if (string.IsNullOrEmpty(dbName))
			{
				return;
			}
			string[] ss = dbContext.GetTableNames(dbName);
			clbTables.Items.AddRange(ss);
		}

		private void btnArrow_Click(object sender, EventArgs e)
		{
			// Replaces rather than appends, so the preview shows exactly the tables checked at
			// this moment.
			lbDomains.Items.Clear();
			foreach (var item in clbTables.CheckedItems)
			{
				lbDomains.Items.Add(item.ToString());
			}
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < clbTables.Items.Count; i++)
			{
				clbTables.SetItemChecked(i, true);
			}
		}

		private void btnDeselectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < clbTables.Items.Count; i++)
			{
				clbTables.SetItemChecked(i, false);
			}

		}

		private void btnRun_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtAccessKey.Text))
			{
				MessageBox.Show(SqlToSdb.Resources.Resource1.EnterAccessKey,
					SqlToSdb.Resources.Resource1.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (string.IsNullOrEmpty(txtSecretKey.Text))
			{
				MessageBox.Show(SqlToSdb.Resources.Resource1.EnterSecretKey,
					SqlToSdb.Resources.Resource1.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// The preview only has to be non-empty; the tables actually uploaded are taken from
			// clbTables.CheckedItems below.
			if (lbDomains.Items.Count <= 0)
			{
				MessageBox.Show(SqlToSdb.Resources.Resource1.SelectTables,
					SqlToSdb.Resources.Resource1.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			progressForm = new ProgressForm();

			string[] tables = new string[clbTables.CheckedItems.Count];
			for (int i = 0; i < clbTables.CheckedItems.Count; i++)
				tables[i] = clbTables.CheckedItems[i].ToString();

			SDB sdb = new SDB(txtAccessKey.Text, txtSecretKey.Text);
			sdb.UploadProgress += new EventHandler<UploadProgressArgs>(sdb_UploadProgress);
			sdb.UploadCompleted += new EventHandler<UploadCompletedArgs>(sdb_UploadCompleted);
			// Handlers are attached before the worker starts, so no progress report is missed.
			sdb.UploadTablesAsync(dbContext, tables);

			// show progress form
			if (progressForm.ShowDialog() == DialogResult.Cancel)
			{
				// ShowDialog blocks until the dialog closes; CancelUploading stops only between
				// tables and does nothing once the worker is idle.
				sdb.CancelUploading();
			}
		}

		void sdb_UploadProgress(object sender, UploadProgressArgs e)
		{
			// called by the form's thread, through the worker's ReportProgress
			progressForm.SetProgress(e.Current, e.Percent);
		}

		void sdb_UploadCompleted(object sender, UploadCompletedArgs e)
		{
			Thread.Sleep(2000); // let me see the 100%
			progressForm.Hide();
			progressForm.Close();
			// An empty message from SDB means success; any other text is an error description or
			// the cancel notice.
			if (!string.IsNullOrEmpty(e.Message))
			{
				MessageBox.Show(e.Message, SqlToSdb.Resources.Resource1.MsgBoxTitle);
			}
			else
			{
				MessageBox.Show(SqlToSdb.Resources.Resource1.UploadDone, SqlToSdb.Resources.Resource1.MsgBoxTitle);
			}
		}

		private void linkAlleVel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.updates.example");
		}
	}
}
