/*
 * Records working sessions, program runs and application log entries in a SQLite database file.
 * The static constructor runs once before first use. It creates the file if missing, opens one
 * shared connection, creates each of the three tables that sqlite_master lacks, and inserts a
 * session row with the machine, the user and the application folder. Any failure there is written
 * to the file log and turns off all later writes, after which the Add methods just return false.
 */
using System;
using System.Data.SQLite;
using System.IO;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities.Logger
{
    internal class SQLiteLog
    {
        /// <summary>
        /// Set to false only in the static constructor's catch; no shown code sets it back.
        /// </summary>
        private static bool _CanWrite = true;
        private static SQLiteConnection _Connection = null;
        /// <summary>
        /// Replaced on each execute call and shared by all callers.
        /// </summary>
        private static SQLiteCommand _Command = null;
        private static string _Sql = string.Empty;

        public const string _TableNameItemExecutions = "ItemExecutions";
        public const string _TableNameWorkingSession = "WorkingSession";
        public const string _TableNameErrorLog = "ApplicationLog";

        /// <summary>
        /// The numbered file-log markers show how far setup got before a failure.
        /// </summary>
        static SQLiteLog()
        {
            FileInfo appDataBaseFullPath = ConfigurationHelper.FileLogActivitiesFullPath;
            FileLogHelper.WriteInfo("SQLLiteLog ctor level 00");
            try
            {
                FileLogHelper.WriteInfo("SQLLiteLog ctor level 01");
                if (appDataBaseFullPath.Exists == false)
                {
                    SQLiteConnection.CreateFile(appDataBaseFullPath.FullName);
                }

                FileLogHelper.WriteInfo("SQLLiteLog ctor level 02");
                _Connection = new SQLiteConnection($"Data Source={appDataBaseFullPath};Version=3;");
                _Connection.Open();

                FileLogHelper.WriteInfo("SQLLiteLog ctor level 03");
                _Sql = $"SELECT name FROM sqlite_master WHERE type='table' AND name='{_TableNameWorkingSession}';";
                // ExecuteScalar returns null when the query yields no row, which here means the
                // table does not exist yet.
                if (ExecuteScalar(_Sql) == null)
                {
                    _Sql = $"CREATE TABLE {_TableNameWorkingSession} (IDWorkingSession INTEGER PRIMARY KEY,PCName varchar(100),User varchar(100),SyMenuPath varchar(200),Timestamp DATETIME DEFAULT CURRENT_TIMESTAMP)";
                    ExecuteNonQuery(_Sql);
                }

                FileLogHelper.WriteInfo("SQLLiteLog ctor level 04");
                _Sql = $"SELECT name FROM sqlite_master WHERE type='table' AND name='{_TableNameErrorLog}';";
                if (ExecuteScalar(_Sql) == null)
                {
                    _Sql = $"CREATE TABLE {_TableNameErrorLog} (IDApplicationLog INTEGER PRIMARY KEY,LogLevel varchar(20),Message varchar(1000),ExceptionMessage varchar(1000),Timestamp DATETIME DEFAULT CURRENT_TIMESTAMP)";
                    ExecuteNonQuery(_Sql);
                }

                FileLogHelper.WriteInfo("SQLLiteLog ctor level 05");
                _Sql = $"SELECT name FROM sqlite_master WHERE type='table' AND name='{_TableNameItemExecutions}';";
                if (ExecuteScalar(_Sql) == null)
                {
                    _Sql = $"CREATE TABLE {_TableNameItemExecutions} (IDItemExecution INTEGER PRIMARY KEY,ProgramName varchar(100),Guid varchar(50),Version varchar(50),Arguments varchar(200),Timestamp DATETIME DEFAULT CURRENT_TIMESTAMP)";
                    ExecuteNonQuery(_Sql);
                }

                FileLogHelper.WriteInfo("SQLLiteLog ctor level 06");
                // Timestamp is filled by the column default.
                _Sql = $"INSERT INTO {_TableNameWorkingSession} (PCName, User, SyMenuPath) VALUES (@pcName, @user, @path);";
                ExecuteNonQuery(_Sql,
                    new SQLiteParameter("@pcName", System.Environment.MachineName),
                    new SQLiteParameter("@user", System.Environment.UserName),
                    new SQLiteParameter("@path", ConfigurationHelper.AppFolder?.ToString()));

            }
            catch (Exception ex)
            {
                // From here on every Add call returns false without touching the database.
                FileLogHelper.WriteError("Error in SQLiteLog.SQLiteLog", ex);
                _CanWrite = false;
            }
        }

        private static object ExecuteScalar(string sql)
        {
            _Command = new SQLiteCommand(sql, _Connection);
            return _Command.ExecuteScalar();
        }

        /// <summary>
        /// Parameters are bound by name, so values containing quotes go in as data and not as SQL
        /// text.
        /// </summary>
        private static int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            _Command = new SQLiteCommand(sql, _Connection);
            _Command.Parameters.AddRange(parameters);
            return _Command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns false only when setup failed; errors from the insert itself are not caught here
        /// and reach the caller.
        /// </summary>
        public bool AddItemExecution(string name, string guid, string version, string param)
        {
            if (_CanWrite == false) return false;
            _Sql = $"INSERT INTO {_TableNameItemExecutions} (ProgramName, Guid, Version, Arguments) VALUES (@name, @guid, @version, @param);";
            ExecuteNonQuery(_Sql,
                new SQLiteParameter("@name", name),
                new SQLiteParameter("@guid", guid),
                new SQLiteParameter("@version", version),
                new SQLiteParameter("@param", param));
            return true;
        }

        /// <summary>
        /// Follows the same rules as AddItemExecution; the level is stored as its enum name.
        /// </summary>
        public bool AddLogEntry(EnumLogErrorLevel level, string message, string exception)
        {
            if (_CanWrite == false) return false;
            _Sql = $"INSERT INTO {_TableNameErrorLog} (LogLevel, Message, ExceptionMessage) VALUES (@level, @message, @exception);";
            ExecuteNonQuery(_Sql,
                new SQLiteParameter("@level", level.ToString()),
                new SQLiteParameter("@message", message),
                new SQLiteParameter("@exception", exception));
            return true;
        }
    }
}
