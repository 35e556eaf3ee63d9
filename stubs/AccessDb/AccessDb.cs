// Stand-in for the Microsoft Access database engine, which this machine can't have: an ADO.NET
// provider that keeps the database in SQLite through Mono.Data.Sqlite. It speaks the bits of
// Access SQL that the programs use: #date# literals become SQLite's text dates, and UCASE() is
// given to SQLite as a function. Everything else is passed to SQLite as it is.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace AccessDb
{
    public sealed class AccessFactory : DbProviderFactory
    {
        public static readonly AccessFactory Instance = new AccessFactory();

        public override DbConnection CreateConnection()
        {
            return new AccessConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new AccessCommand(new SqliteCommand());
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }
    }

    [SqliteFunction(Name = "UCASE", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class UCase : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0] is string ? ((string)args[0]).ToUpper() : args[0];
        }
    }

    public class AccessConnection : DbConnection
    {
        internal readonly SqliteConnection inner = new SqliteConnection();

        static AccessConnection()
        {
            SqliteFunction.RegisterFunction(typeof(UCase));
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            set { inner.ConnectionString = value; }
        }
        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }

        public override void Open()
        {
            inner.Open();
        }

        public override void Close()
        {
            inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            AccessCommand command = new AccessCommand(inner.CreateCommand());
            command.Connection = this;
            return command;
        }

        /// <summary>
        /// As Access does, only text columns report a CHARACTER_MAXIMUM_LENGTH.
        /// </summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            DataTable schema = inner.GetSchema(collectionName, restrictionValues);
            if (schema.Columns.Contains("CHARACTER_MAXIMUM_LENGTH") && schema.Columns.Contains("DATA_TYPE"))
                foreach (DataRow row in schema.Rows)
                    if (!Regex.IsMatch(row["DATA_TYPE"].ToString(), "char|text", RegexOptions.IgnoreCase))
                        row["CHARACTER_MAXIMUM_LENGTH"] = DBNull.Value;
            return schema;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class AccessCommand : DbCommand
    {
        private readonly SqliteCommand inner;
        private DbConnection connection;

        // A quoted string, which stays as it is, or an Access date literal.
        private static readonly Regex literals = new Regex(@"'(?:[^']|'')*'|#([^#']+)#");

        internal AccessCommand(SqliteCommand command)
        {
            inner = command;
        }

        /// <summary>
        /// #2026-12-14# becomes '2026-12-14', the text form in which SQLite keeps dates.
        /// </summary>
        public static string Translate(string sql)
        {
            return literals.Replace(sql, m =>
            {
                DateTime date;
                if (!m.Groups[1].Success || !DateTime.TryParse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return m.Value;
                // Access keeps Date/Time values as numbers, while here dates become SQLite text,
                // so they compare as text; yyyy-MM-dd keeps that order the same as date order.
                return "'" + date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss") + "'";
            });
        }

        public override string CommandText
        {
            get { return inner.CommandText; }
            set { inner.CommandText = value == null ? null : Translate(value); }
        }
        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }
        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }
        public override bool DesignTimeVisible
        {
            get { return inner.DesignTimeVisible; }
            set { inner.DesignTimeVisible = value; }
        }
        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = value;
                inner.Connection = value is AccessConnection ? ((AccessConnection)value).inner : (SqliteConnection)value;
            }
        }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return inner.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        public override void Prepare()
        {
            inner.Prepare();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
