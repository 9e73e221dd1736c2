/*
 * Uploads SQL tables to Amazon SimpleDB on a BackgroundWorker, creating one domain per table, one
 * item per row and one attribute per column. Callers construct it with the keys, subscribe to
 * UploadProgress and UploadCompleted, then call UploadTablesAsync; CancelUploading may follow. The
 * worker's progress and completion notifications are re-raised as the public events, and
 * BackgroundWorker delivers them on the starting thread when it has a synchronization context,
 * such as a form's.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;
using Amazon.SimpleDB;
using Amazon.SimpleDB.Model;

namespace SqlToSdb
{
	class SDB
	{
		AmazonSimpleDB sdb;
		BackgroundWorker worker;
		DBContext dbContext;
		/// <summary>
		/// Set by UploadTablesAsync and read on the worker thread.
		/// </summary>
		string[] tables;

		public event EventHandler<UploadProgressArgs> UploadProgress;
		public event EventHandler<UploadCompletedArgs> UploadCompleted;

		public SDB(string accessKey, string secretKey)
		{
			sdb = AWSClientFactory.CreateAmazonSimpleDBClient(accessKey, secretKey);
		}

		public void UploadTablesAsync(DBContext db, string[] tables)
		{
			this.dbContext = db;
			this.tables = tables;

			// Cancellation and progress support must be switched on here, or CancelAsync and
			// ReportProgress throw InvalidOperationException.
			worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = true;
			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

			worker.RunWorkerAsync();
		}

		public void CancelUploading()
		{
			if (worker != null && worker.IsBusy)
			{
				worker.CancelAsync();
			}
		}

		void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			int n = tables.Count();
			for (int i = 0; i < n; i++)
			{
				// Checked before each table, so a cancel request lets the table in progress finish
				// first.
				if (worker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				Upload(tables[i]);
				// Percent after each finished table: with 3 tables it reports 33, 66 and 100.
				int p = (i + 1) * 100 / n;
				worker.ReportProgress(p, tables[i]);
			}
		}

		void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (UploadProgress != null)
			{
				UploadProgress(this, new UploadProgressArgs((string)e.UserState, e.ProgressPercentage));
			}
		}

		void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (UploadCompleted != null)
			{
				// Error is tested first, so an exception from Upload or the SimpleDB client takes
				// precedence over cancellation.
				if (e.Error != null)
				{
					UploadCompleted(this, new UploadCompletedArgs(e.Error.ToString()));
				}
				else if (e.Cancelled)
				{
					UploadCompleted(this, new UploadCompletedArgs(SqlToSdb.Resources.Resource1.UploadCanceled));
				}
				else
				{
					UploadCompleted(this, new UploadCompletedArgs(string.Empty));
				}
			}
		}

		void Upload(string tableName)
		{
			// get data table
			DataTable dt = dbContext.GetTable(tableName);

			// create domain in Amazon SimpleDB
			string[] names = tableName.Split('.');
			// Expects a two-part name with a bracketed second part: "dbo.[Orders]" splits to
			// "[Orders]" and stripping the outer characters gives "Orders". A name without a dot
			// throws, which reaches the completed event as an error.
			string domain = names[1].Substring(1, names[1].Length - 2); // remove [ ]
			var request = new CreateDomainRequest().WithDomainName(domain);
			sdb.CreateDomain(request);

			// add data rows to the domain
			for (int r = 0; r < dt.Rows.Count; r++)
			{
				// item name
				string id = GetPrimaryKey(dt, dt.Rows[r]);
				// Tables without a primary key fall back to the row index, so row 0 becomes item
				// "0".
				if (string.IsNullOrEmpty(id))
				{
					id = r.ToString();
				}
				PutAttributesRequest item = new PutAttributesRequest()
					.WithDomainName(domain)
					.WithItemName(id);

				// attributes
				for (int c = 0; c < dt.Columns.Count; c++)
				{
					// WithReplace(false) adds the value alongside any existing value of the same
					// attribute name instead of overwriting it.
					item.Attribute.Add(new ReplaceableAttribute().WithName(dt.Columns[c].ColumnName)
						.WithValue(dt.Rows[r][c].ToString())
						.WithReplace(false));
				}

				// One request per row.
				sdb.PutAttributes(item);
			}
		}

		string GetPrimaryKey(DataTable dt, DataRow row)
		{
			// Composite keys are joined with "_": key values 5 and 7 give "5_7", and a table with
			// no key columns gives an empty string.
			int pkCount = dt.PrimaryKey.Count();
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < pkCount; i++)
			{
				sb.Append(row[dt.PrimaryKey[i]].ToString());
				if (i < pkCount - 1)
					sb.Append("_");
			}
			return sb.ToString();
		}

	}

	public class UploadProgressArgs : EventArgs
	{
		private string current;
		private int percent;

		public UploadProgressArgs(string current, int percent)
		{
			this.current = current;
			this.percent = percent;
		}

		public string Current
		{
			get
			{
				return current;
			}
		}

		public int Percent
		{
			get
			{
				return percent;
			}
		}

	} // class


	public class UploadCompletedArgs : EventArgs
	{
		private string msg;

		public UploadCompletedArgs(string msg)
		{
			this.msg = msg;
		}

		public string Message
		{
			get
			{
				return msg;
			}
		}

	} // class
}
