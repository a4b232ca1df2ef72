/*
 * Holds the connection string and the report date range, and wraps the database access the forms
 * use. sQlExec and GetTable each use a fresh connection for a single command, and every other
 * query helper goes through GetTable. Values are bound to ? placeholders by position through
 * NewCommand. Table names, column names and condition text are pasted into the SQL as they are
 * given.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace miriTia
{
    public static class cSystemLib
    {
        /// <summary>
        /// Data Source names the database file that the connection opens.
        /// </summary>
        public static string strOLEDBconn = "Provider=SQLOLEDB;Data Source=miriTia.db";
        public static bool _isOK;
        /// <summary>
        /// Together with m_todate, this is the date range that dated ListReport queries bind as
        /// their two parameters.
        /// </summary>
        public static string m_frdate;
        public static DateTime m_todate;

        private static OleDbCommand NewCommand(string sql, OleDbConnection conn, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            foreach (object value in values)
            {
                // The "?" name is never matched; each value binds to the next ? in the text by its
                // order in the array.
                cmd.Parameters.AddWithValue("?", value);
            }
            return cmd;
        }

        public static int sQlExec(string sql, params object[] values)
        {
            OleDbConnection conn = new OleDbConnection(strOLEDBconn);
            conn.Open();
            try
            {
                return NewCommand(sql, conn, values).ExecuteNonQuery();
            }
            finally
            {
                // Closing in finally releases the connection even when ExecuteNonQuery throws.
                conn.Close();
            }
        }

        public static DataTable GetTable(string sql, params object[] values)
        {
            DataTable tbl = new DataTable();
            // The connection is left unopened on purpose, because DbDataAdapter.Fill opens a
            // closed connection and closes it again afterwards.
            new OleDbDataAdapter(NewCommand(sql, new OleDbConnection(strOLEDBconn), values)).Fill(tbl);
            return tbl;
        }

        public static double ObjCdbl(object value)
        {
            if (value == null || value == DBNull.Value || value.ToString().Trim() == "")
            {
                return 0.0;
            }
            return Convert.ToDouble(value);
        }

        public static DialogResult NewMsgBox(string text, int type)
        {
            // Only type 2 asks a Yes/No question; any other number shows an OK notice.
            if (type == 2)
            {
                return MessageBox.Show(text, "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return MessageBox.Show(text, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static int CHECKRECCOUNT(string table, string condition)
        {
            // The condition must bring its own WHERE. For example, "WHERE status = 1" with tblUnit
            // becomes "SELECT COUNT(*) FROM tblUnit WHERE status = 1".
            return Convert.ToInt32(GetTable("SELECT COUNT(*) FROM " + table + " " + condition).Rows[0][0]);
        }

        public static bool isExists(string table, string column, string value)
        {
            return GetTable("SELECT 1 FROM " + table + " WHERE " + column + " = ?", value).Rows.Count > 0;
        }

        // True when the text is the password of user 1, the program's user.
        public static bool isPassword(string password)
        {
            return GetTable("SELECT user_id FROM tblUser WHERE user_id = 1 AND password = ?", password).Rows.Count > 0;
        }

        public static string SysVarValue(string name)
        {
            DataTable tbl = GetTable("SELECT var_value FROM tblSysVar WHERE var_id = ?", name);
            // A missing variable gives an empty string rather than throwing.
            return tbl.Rows.Count == 0 ? "" : tbl.Rows[0][0].ToString();
        }
    }
}
