/*
 * Every call but Execute opens its own connection and closes it on return; Execute works on a
 * caller's connection so that several statements can share InTransaction's transaction. Open
 * builds a new database from the script before handing the connection out.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Torvoza.Core
{
    /// <summary>
    /// Runs parameterised SQL on the SQLite database that App.config names. The values of a
    /// statement are bound in order to @p0, @p1, ...
    /// </summary>
    public static class DbHelper
    {
        public static string DatabaseFile
        {
            // A relative setting is resolved against the program's base directory.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFile"]); }
        }

        /// <summary>Opens the database, making it from Database.sql when the file is absent.</summary>
        public static SqliteConnection Open()
        {
            // Checked before Open, because opening a missing file makes an empty one, after which
            // it would look present.
            bool isNew = !File.Exists(DatabaseFile);
            SqliteConnection conn = new SqliteConnection("Data Source=" + DatabaseFile);
            conn.Open();
            if (isNew)
            {
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    // The whole script runs as one command text, so it may hold several
                    // statements.
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database.sql"));
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        public static DataTable Query(string strTableName, string strSql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = CreateCommand(conn, strSql, values))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                DataTable dt = new DataTable(strTableName);
                // The rows are copied into the table before the connection closes, so the returned
                // table outlives it.
                adapter.Fill(dt);
                return dt;
            }
        }

        public static object ExecuteScalar(string strSql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = CreateCommand(conn, strSql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static int Execute(SqliteConnection conn, string strSql, params object[] values)
        {
            using (SqliteCommand cmd = CreateCommand(conn, strSql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs the work in one transaction: all of it is written, or none.</summary>
        public static void InTransaction(Action<SqliteConnection> work)
        {
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                work(conn);
                // An exception from work skips Commit, and disposing the uncommitted transaction
                // leaves nothing of it written.
                tran.Commit();
            }
        }

        private static SqliteCommand CreateCommand(SqliteConnection conn, string strSql, object[] values)
        {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            for (int i = 0; i < values.Length; i++)
            {
                // The third value binds to @p2; null is bound as DBNull.Value so it reaches SQL as
                // NULL.
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }
    }
}
