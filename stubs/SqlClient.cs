// Stand-in for SQL Server's in-process provider (the context connection): SQLite does the work.
global using SqlCommand = Microsoft.Data.Sqlite.SqliteCommand;
global using SqlDataReader = Microsoft.Data.Sqlite.SqliteDataReader;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        // An in-memory session stands for the caller's.
        public SqlConnection(string connectionString) : base("Data Source=:memory:") { }

        public override void Open()
        {
            base.Open();
            foreach (string file in Directory.GetFiles(".", "*.db"))
            {
                using (SqliteCommand command = new SqliteCommand("ATTACH $file AS " + Path.GetFileNameWithoutExtension(file), this))
                {
                    command.Parameters.AddWithValue("$file", file);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}

namespace Microsoft.SqlServer.Server
{
    public class SqlProcedureAttribute : System.Attribute { }
}
