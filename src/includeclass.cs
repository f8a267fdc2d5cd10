using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;

namespace MasterDictionaries
{
    /// <summary>
    /// Работа с базой данных firma.mdb (users, areas). Access can't be had here: the file is an
    /// SQLite database, made from firma.sql by the build.
    /// </summary>
    public class includeclass
    {
        private readonly string sConnection;

        /// <summary>Текст последней ошибки</summary>
        public string sError = string.Empty;

        public includeclass(string sPathBD)
        {
            // Mode=ReadWrite creates nothing: a missing database is an error the caller reports.
            sConnection = "Data Source=" + sPathBD.Replace('\\', Path.DirectorySeparatorChar) + ";Mode=ReadWrite";
        }

        private SqliteCommand cmdMake(SqliteConnection conn, string sSql, object[] args)
        {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sSql;
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Чтение из БД: значения в запрос передаются параметрами @p0, @p1, ...
        /// </summary>
        /// <returns>записи, либо null при ошибке (текст в sError)</returns>
        public DataRow[] drReaBD(string sSql, params object[] args)
        {
            try
            {
                using (SqliteConnection conn = new SqliteConnection(sConnection))
                {
                    conn.Open();
                    using (SqliteCommand cmd = cmdMake(conn, sSql, args))
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        DataTable table = new DataTable();
                        for (int i = 0; i < reader.FieldCount; i++)
                            table.Columns.Add(reader.GetName(i), typeof(object));
                        object[] values = new object[reader.FieldCount];
                        while (reader.Read())
                        {
                            reader.GetValues(values);
                            table.Rows.Add(values);
                        }
                        return table.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Запись в БД: значения в запрос передаются параметрами @p0, @p1, ...
        /// </summary>
        /// <returns>0 выполнено, 1 ошибка (текст в sError)</returns>
        public int iWriteBD(string sSql, params object[] args)
        {
            try
            {
                using (SqliteConnection conn = new SqliteConnection(sConnection))
                {
                    conn.Open();
                    using (SqliteCommand cmd = cmdMake(conn, sSql, args))
                        cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return 1;
            }
        }
    }
}
