/*
 * Reads SQL Server database names, user table names and whole table contents into ADO.NET DataSets
 * using one shared connection string builder. ChangeDatabase, which GetTableNames also calls,
 * rewrites the initial catalog, so later queries run against that database. Each query in GetData
 * opens its own connection, fills a DataSet and closes the connection before returning.
 */
using System.Data;
using System.Data.SqlClient;


namespace SqlToSdb
{
    internal class DBContext
    {
        /// <summary>
        /// This is the caller's builder object itself, so changing the catalog here also changes it
        /// for the caller.
        /// </summary>
        SqlConnectionStringBuilder sqlConnectionStringBuilder;

        public DBContext(SqlConnectionStringBuilder connBuiler)
        {
            sqlConnectionStringBuilder = connBuiler;
        }

        public void ChangeDatabase(string databaseName)
        {
            sqlConnectionStringBuilder.InitialCatalog = databaseName;
        }

        public string[] GetDatabaseNames()
        {
            var sql = "select name from sys.databases";
            DataSet dsDatabases = GetData(sql);
            var dbNames = new string[dsDatabases.Tables[0].Rows.Count];
            for (int i = 0; i < dsDatabases.Tables[0].Rows.Count; i++)
            {
                dbNames[i] = dsDatabases.Tables[0].Rows[i][0].ToString();
            }
            return dbNames;
        }


        public string[] GetTableNames(string dbName)
        {
            // A null or empty name keeps the current catalog, so the result depends on earlier
            // calls.
            if (!string.IsNullOrEmpty(dbName))
            {
                ChangeDatabase(dbName);
            }
            // Type 'U' selects user tables, and each name comes back bracket-quoted, such as
            // [dbo].[Orders], which GetTable can use as is.
            var sql = "select QUOTENAME(SCHEMA_NAME(schema_id)) + '.' + QUOTENAME(name) from sys.objects where type='U'";
            DataSet dsTables = GetData(sql);
            var tableNames = new string[dsTables.Tables[0].Rows.Count];
            for (int i = 0; i < dsTables.Tables[0].Rows.Count; i++)
            {
                tableNames[i] = dsTables.Tables[0].Rows[i][0].ToString();
            }
            return tableNames;
        }

        public DataTable GetTable(string tableName)
        {
            string sql = "select * from " + tableName;
            DataSet ds = GetData(sql);
            return ds.Tables[0];
        }

        private DataSet GetData(string sql)
        {
            DataSet ds = new DataSet();
            using (SqlConnection cn =
                      new SqlConnection(sqlConnectionStringBuilder.ConnectionString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand(sql, cn);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // AddWithKey also loads primary key and column constraint information into the
                // filled tables.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                da.Fill(ds);
            }
            return ds;
        }
    }
}
