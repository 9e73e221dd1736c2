/*
 * Integration tests that run the SQL Server stub once per class through ServerFixture, list
 * databases and tables through DBContext, and upload tables with SDB into the SimpleDB stub, then
 * read its text files back. Each test instance writes to its own SimpleDB folder, while the Shop
 * and Empty databases are shared.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SqlToSdb.Tests
{
	// starts the SQL Server stand-in (stubs/SqlServer) on a free port, on databases that it writes
	public class ServerFixture : IDisposable
	{
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "SqlToSdbTests" + Guid.NewGuid().ToString("N"));
		readonly Process server;
		readonly int port;

		public ServerFixture()
		{
			Directory.CreateDirectory(Folder);
			// An empty script makes Empty a database with no tables.
			File.WriteAllText(Path.Combine(Folder, "Empty.sql"), "");
			// Customers has a single key, Lines a two-column key and Notes none, covering each way
			// an item can be named.
			File.WriteAllText(Path.Combine(Folder, "Shop.sql"),
				"CREATE TABLE Customers (Id INTEGER PRIMARY KEY, Name TEXT); INSERT INTO Customers VALUES (1, 'Alice'), (2, NULL);" +
				"CREATE TABLE Lines (OrderId INT NOT NULL, Line INT NOT NULL, Product TEXT, PRIMARY KEY (OrderId, Line)); INSERT INTO Lines VALUES (100, 1, 'Pen'), (100, 2, 'Ink');" +
				"CREATE TABLE Notes (Text TEXT); INSERT INTO Notes VALUES ('x'), ('y');");
			// Port 0 lets the OS pick a free port; it is released at once so the server process
			// can bind it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string root = AppDomain.CurrentDomain.BaseDirectory;
			// Climbs from the test binaries to the folder holding SqlToSdb.slnx; trimming the
			// trailing slash makes GetDirectoryName step up a level.
			while (!File.Exists(Path.Combine(root, "SqlToSdb.slnx")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			server = Process.Start(new ProcessStartInfo("dotnet", string.Format("\"{0}/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll\" \"{1}\" {2}", root, Folder, port))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true
			});
			server.StandardOutput.ReadLine(); // it listens
		}

		public SqlConnectionStringBuilder Login()
		{
			// The stub accepts any user and password; "host,port" is SqlClient's form for a
			// non-default port.
			return new SqlConnectionStringBuilder { DataSource = "127.0.0.1," + port, UserID = "sa", Password = "any" };
		}

		public void Dispose()
		{
			server.Kill();
		}
	}

	// runs posted callbacks at once, on the posting thread
	class InlineContext : SynchronizationContext
	{
		/// <summary>
		/// Runs the callback synchronously on the calling thread instead of queueing it.
		/// </summary>
		public override void Post(SendOrPostCallback d, object state)
		{
			d(state);
		}
	}

	public class UploadTests : IClassFixture<ServerFixture>
	{
		readonly ServerFixture server;
		readonly string simpleDb = Path.Combine(Path.GetTempPath(), "SimpleDB" + Guid.NewGuid().ToString("N"));
		readonly List<UploadProgressArgs> progress = new List<UploadProgressArgs>();
		readonly List<int> progressThreads = new List<int>();

		public UploadTests(ServerFixture server)
		{
			this.server = server;
		}

		// uploads as the form does, from a thread with the given context, which is pumped until the upload completes
		string Upload(SynchronizationContext context, bool cancel, params string[] tables)
		{
			// Set before SDB is constructed, since the stub client reads the variable when it is
			// created.
			Environment.SetEnvironmentVariable("SIMPLEDB_DIR", simpleDb);
			SynchronizationContext.SetSynchronizationContext(context);
			SDB sdb = new SDB("access", "secret");
			string message = null;
			ManualResetEvent completed = new ManualResetEvent(false);
			// When cancelling, the first progress event asks for cancellation.
			sdb.UploadProgress += (s, e) => { progress.Add(e); progressThreads.Add(Thread.CurrentThread.ManagedThreadId); if (cancel) sdb.CancelUploading(); };
			sdb.UploadCompleted += (s, e) => { message = e.Message; completed.Set(); };
			DBContext db = new DBContext(server.Login());
			db.ChangeDatabase("Shop");
			sdb.UploadTablesAsync(db, tables);
			// Waits up to 3000 × 10 ms, about 30 s, pumping messages meanwhile so callbacks posted
			// to a WindowsFormsSynchronizationContext can run on this thread.
			for (int i = 0; i < 3000 && !completed.WaitOne(10); i++)
				Application.DoEvents();
			// Fails if the 30 s ran out before completion.
			Assert.True(completed.WaitOne(0));
			return message;
		}

		string[] Domain(string name)
		{
			return File.ReadAllLines(Path.Combine(simpleDb, name + ".txt"));
		}

		[Fact]
		public void ConnectListsDatabasesThenTables()
		{
			DBContext db = new DBContext(server.Login());
			string[] databases = db.GetDatabaseNames();
			Array.Sort(databases);
			Assert.Equal(new[] { "Empty", "Shop" }, databases);
			Assert.Equal(new[] { "[dbo].[Customers]", "[dbo].[Lines]", "[dbo].[Notes]" }, db.GetTableNames("Shop"));
			Assert.Empty(db.GetTableNames("Empty"));
		}

		[Fact]
		public void UploadPutsOneItemPerRowNamedByKey()
		{
			// An empty completion message means the upload succeeded.
			Assert.Equal("", Upload(new WindowsFormsSynchronizationContext(), false, "[dbo].[Customers]", "[dbo].[Lines]", "[dbo].[Notes]"));
			// Items are named by the Id key, and a NULL Name is stored as an empty value.
			Assert.Equal(new[] { "1\tId\t1", "1\tName\tAlice", "2\tId\t2", "2\tName\t" }, Domain("Customers"));
			// The two-column key joins as OrderId_Line, and 2 rows × 3 columns give 6 lines.
			Assert.Contains("100_2\tProduct\tInk", Domain("Lines"));
			Assert.Equal(6, Domain("Lines").Length);
			// With no key, items are named by row index from 0.
			Assert.Equal(new[] { "0\tText\tx", "1\tText\ty" }, Domain("Notes"));
			// One progress event per table, so the third of three reports Notes at 100 percent.
			Assert.Equal("[dbo].[Notes]", progress[2].Current);
			Assert.Equal(100, progress[2].Percent);
			Assert.All(progressThreads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id)); // the form's thread
		}

		[Fact]
		public void CancelStopsAfterTheCurrentTable()
		{
			// With InlineContext the cancel made after Customers takes effect before Notes starts,
			// so Notes.txt is never written.
			Assert.Equal(Resources.Resource1.UploadCanceled, Upload(new InlineContext(), true, "[dbo].[Customers]", "[dbo].[Notes]"));
			Assert.False(File.Exists(Path.Combine(simpleDb, "Notes.txt")));
		}

		[Fact]
		public void ServerErrorEndsTheUploadWithItsMessage()
		{
			// SQLite's error text comes through the stub's error token into the completion
			// message.
			Assert.Contains("no such table: Missing", Upload(new WindowsFormsSynchronizationContext(), false, "[dbo].[Missing]"));
		}
	}
}
