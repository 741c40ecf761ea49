/*
 * Shared state of AppClient: the row of the connected device and the local database.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace AppClient
{
    public static class CSysMess
    {
        /// <summary>
        /// The device the forms work on; columns mess (DevMess), defdt (default parameters),
        /// proid (product id) and guid (key of the device's frame queue).
        /// </summary>
        public static DataRow CurDevRow;

        public static SqliteDb DB = new SqliteDb(Path.Combine(Application.StartupPath, "AppClient.db"), Path.Combine(Application.StartupPath, "AppClient.sql"));
    }

    /// <summary>
    /// The local SQLite database; when its file is missing it is made from the SQL script that
    /// ships beside the executable.
    /// </summary>
    public class SqliteDb
    {
        private readonly string _path;
        private readonly string _script;

        public SqliteDb(string path, string script)
        {
            _path = path;
            _script = script;
        }

        /// <summary>
        /// Runs sql with args bound to $p0, $p1, ... and returns the rows it gives.
        /// </summary>
        public DataTable ExecSql(string sql, params object[] args)
        {
            bool create = !File.Exists(_path);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + _path))
            {
                conn.Open();
                if (create)
                    using (SqliteCommand init = conn.CreateCommand())
                    {
                        init.CommandText = File.ReadAllText(_script);
                        init.ExecuteNonQuery();
                    }
                return Run(conn, sql, args);
            }
        }

        private static DataTable Run(SqliteConnection conn, string sql, object[] args)
        {
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("$p" + i, args[i]);
                DataTable dt = new DataTable();
                using (SqliteDataReader rd = cmd.ExecuteReader())
                    dt.Load(rd);
                return dt;
            }
        }
    }
}
