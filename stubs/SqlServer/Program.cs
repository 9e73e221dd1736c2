// Stand-in for Microsoft SQL Server, which doesn't run here: a plain TDS server on 127.0.0.1 that answers what
// SqlToSdb asks. Usage: SqlServer <folder> [port, default 1433]. Each <Name>.sql script in the folder is database
// Name, loaded into an in-memory SQLite database for each connection. Any login is accepted; nothing is encrypted.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

string folder = args[0];
int port = args.Length > 1 ? int.Parse(args[1]) : 1433;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, databases in {Path.GetFullPath(folder)}");
while (true)
{
	TcpClient client = listener.AcceptTcpClient();
	_ = Task.Run(() =>
	{
		using (client)
		{
			try { Serve(client.GetStream()); }
			catch (EndOfStreamException) { }
			catch (Exception ex) { Console.WriteLine(ex); }
		}
	});
}

void Serve(Stream stream)
{
	using var db = new SqliteConnection("Data Source=:memory:");
	db.Open();
	while (true)
	{
		var (type, data) = Read(stream);
		var w = new BinaryWriter(new MemoryStream());
		if (type == 0x12) // PRELOGIN: version 15.0, encryption not supported
			w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2 });
		else if (type == 0x10) // LOGIN7
		{
			string name = Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, 68), BitConverter.ToUInt16(data, 70) * 2);
			name = name == "" ? "master" : name;
			string script = Path.Combine(folder, name + ".sql");
			if (File.Exists(script))
				new SqliteCommand(File.ReadAllText(script), db).ExecuteNonQuery();
			Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, name); BVarChar(t, "master"); });
			Token(w, 0xAD, t => { t.Write(new byte[] { 1, 0x74, 0, 0, 4 }); BVarChar(t, "SqlServer stand-in"); t.Write(new byte[] { 15, 0, 0, 0 }); });
			Token(w, 0xE3, t => { t.Write((byte)4); BVarChar(t, "4096"); BVarChar(t, "4096"); });
			Done(w, 0, 0, 0);
		}
		else if (type == 0x01) // SQL batch
			Batch(w, db, Encoding.Unicode.GetString(data.AsSpan(BitConverter.ToInt32(data, 0)))); // after the headers block
		else
			Done(w, 0, 0, 0);
		Send(stream, ((MemoryStream)w.BaseStream).ToArray());
	}
}

void Batch(BinaryWriter w, SqliteConnection db, string sql)
{
	// SET options are stripped and never run, so session settings the client sends have no effect
	// here, unlike SQL Server, which applies them.
	string query = Regex.Replace(sql, @"\bSET\s+\w+\s+(ON|OFF)\s*;?", "", RegexOptions.IgnoreCase).Trim();
	if (query == "")
	{
		Done(w, 0, 0, 0);
		return;
	}
	// Any batch naming sys.databases gets a single name column listing the folder's scripts,
	// whatever its filter or columns; SQL Server would run the query itself.
	if (query.Contains("sys.databases"))
	{
		var names = Directory.GetFiles(folder, "*.sql").Select(f => new[] { Path.GetFileNameWithoutExtension(f) }).ToList();
		Result(w, new[] { "name" }, new bool[1], null, names);
		return;
	}
	// A sys.objects query becomes a list of all SQLite tables as [dbo].[name], ignoring its
	// conditions, and dbo prefixes are stripped from other queries for SQLite.
	query = query.Contains("sys.objects")
		? "select '[dbo].[' || name || ']' as [ ] from sqlite_master where type = 'table' and name not like 'sqlite%'"
		: Regex.Replace(query, @"\[?dbo\]?\.", "");
	try
	{
		using var reader = new SqliteCommand(query, db).ExecuteReader();
		var schema = reader.GetSchemaTable();
		var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
		var keys = schema.Rows.Cast<System.Data.DataRow>().Select(r => r["IsKey"] is true).ToArray();
		var rows = new List<string[]>();
		while (reader.Read())
			rows.Add(Enumerable.Range(0, columns.Length).Select(i => reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)).ToArray());
		Result(w, columns, keys, keys.Contains(true) ? (string)schema.Rows[0]["BaseTableName"] : null, rows);
	}
	catch (SqliteException ex)
	{
		// Every SQLite failure goes out as error 50000, state 1, class 16 with SQLite's own text,
		// not the error number SQL Server would report.
		Token(w, 0xAA, t =>
		{
			t.Write(50000); t.Write((byte)1); t.Write((byte)16);
			UsVarChar(t, ex.Message);
			BVarChar(t, "SqlServer"); BVarChar(t, ""); t.Write(1);
		});
		Done(w, 2, 0xC1, 0);
	}
}

// columns as NVARCHAR(4000); a key column is flagged in COLINFO, and not nullable
void Result(BinaryWriter w, string[] columns, bool[] keys, string table, List<string[]> rows)
{
	w.Write((byte)0x81);
	w.Write((ushort)columns.Length);
	for (int i = 0; i < columns.Length; i++)
	{
		w.Write(0);
		w.Write((ushort)(keys[i] ? 0 : 1));
		w.Write(new byte[] { 0xE7, 0x40, 0x1F, 9, 4, 0xD0, 0, 0x34 });
		BVarChar(w, columns[i]);
	}
	if (table != null)
	{
		Token(w, 0xA4, t => { t.Write((byte)2); UsVarChar(t, "dbo"); UsVarChar(t, table); });
		Token(w, 0xA5, t => { for (int i = 0; i < columns.Length; i++) t.Write(new byte[] { (byte)(i + 1), 1, (byte)(keys[i] ? 8 : 0) }); });
	}
	foreach (string[] row in rows)
	{
		w.Write((byte)0xD1);
		foreach (string value in row)
		{
			byte[] bytes = value == null ? null : Encoding.Unicode.GetBytes(value);
			w.Write((ushort)(bytes == null ? 0xFFFF : bytes.Length));
			if (bytes != null)
				w.Write(bytes);
		}
	}
	Done(w, 0x10, 0xC1, rows.Count);
}

void Token(BinaryWriter w, byte type, Action<BinaryWriter> body)
{
	var t = new BinaryWriter(new MemoryStream());
	body(t);
	byte[] bytes = ((MemoryStream)t.BaseStream).ToArray();
	w.Write(type);
	w.Write((ushort)bytes.Length);
	w.Write(bytes);
}

void Done(BinaryWriter w, ushort status, ushort command, long count)
{
	w.Write((byte)0xFD);
	w.Write(status);
	w.Write(command);
	w.Write(count);
}

void BVarChar(BinaryWriter w, string s)
{
	w.Write((byte)s.Length);
	w.Write(Encoding.Unicode.GetBytes(s));
}

void UsVarChar(BinaryWriter w, string s)
{
	w.Write((ushort)s.Length);
	w.Write(Encoding.Unicode.GetBytes(s));
}

// a message: the packets up to the one whose status has 0x01
(byte, byte[]) Read(Stream stream)
{
	var data = new MemoryStream();
	byte[] header = new byte[8];
	do
	{
		stream.ReadExactly(header);
		byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
		stream.ReadExactly(body);
		data.Write(body);
	} while ((header[1] & 1) == 0);
	return (header[0], data.ToArray());
}

void Send(Stream stream, byte[] message)
{
	int offset = 0, id = 1;
	do
	{
		int length = Math.Min(4088, message.Length - offset);
		offset += length;
		stream.Write(new byte[] { 4, (byte)(offset == message.Length ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, (byte)id++, 0 });
		stream.Write(message, offset - length, length);
	} while (offset < message.Length);
}
