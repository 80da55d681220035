// Stand-in for the application server's facade SystemProfileFacade1, over a SQLite file.
// NetAccesser calls its methods in process, each with the client's Hashtable of arguments.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace StandInServer
{
    public class SystemProfileFacade1
    {
        /// <summary>The data file; made from T_SystemProfile.sql beside the program when missing.</summary>
        public static string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemProfile.db");

        private const string BrowseSql = "select * from T_SystemProfile a where 1=1";
        private const string RowWhere = " from T_SystemProfile where FCategory=@SysKey and FKey=@Key";

        public DataSet dsBrowse(Hashtable args)
        {
            return Select(BrowseSql + args["FilterString"], null);
        }

        public DataSet dsByFilterSql(Hashtable args)
        {
            return Select(BrowseSql + args["SqlFilter"], null);
        }

        public DataSet dsDetail(Hashtable args)
        {
            return Select("select *" + RowWhere, args);
        }

        public bool isSystem(Hashtable args)
        {
            return Flag("Fsystem", args);
        }

        public bool isReadOnly(Hashtable args)
        {
            return Flag("FReadonly", args);
        }

        /// <summary>Runs the client's SQL; "" on success, else the database's message.</summary>
        public string execSqlString(Hashtable args)
        {
            // SQL Server's "delete <table> where ..." is "delete from <table> where ..." in SQLite.
            string sql = Regex.Replace((string)args["Sql"], @"^\s*delete\s+(?!from\s)", "delete from ", RegexOptions.IgnoreCase);
            try
            {
                using (SqliteConnection connection = Open())
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
                return string.Empty;
            }
            catch (SqliteException ex)
            {
                return ex.Message;
            }
        }

        /// <summary>The signed-in operator: this stand-in signs in the user of the operating system.</summary>
        public string GetOperatorName(Hashtable args)
        {
            return Environment.UserName;
        }

        private static bool Flag(string column, Hashtable args)
        {
            DataTable table = Select("select " + column + RowWhere, args).Tables[0];
            return table.Rows.Count > 0 && Convert.ToBoolean(table.Rows[0][0]);
        }

        private static DataSet Select(string sql, Hashtable args)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                if (args != null)
                {
                    foreach (DictionaryEntry entry in args)
                    {
                        command.Parameters.AddWithValue("@" + entry.Key, entry.Value);
                    }
                }
                DataSet ds = new DataSet();
                new SqliteDataAdapter(command).Fill(ds, "T_SystemProfile");
                return ds;
            }
        }

        private static SqliteConnection Open()
        {
            bool missing = !File.Exists(DataFile);
            SqliteConnection connection = new SqliteConnection("Data Source=" + DataFile);
            connection.Open();
            if (missing)
            {
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T_SystemProfile.sql"));
                using (SqliteCommand command = new SqliteCommand(schema, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
            return connection;
        }
    }
}
