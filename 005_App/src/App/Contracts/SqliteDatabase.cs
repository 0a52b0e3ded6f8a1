#pragma warning disable 1591
using prinotix.HoursTracker.Csharp.Portable.Data;
using prinotix.HoursTracker.Csharp.Portable.Data.Sqlite;

namespace App.Contracts
{
    internal class AssemblyInfoAttribute : global::System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
namespace App.Contracts
{
    /// <summary>   "Sqlite database." </summary>
    public sealed class SqliteDatabase : ISqliteProxy
    {

        /// <summary>   The connection. </summary>
        private readonly global::Mono.Data.Sqlite.SqliteConnection _connection;

        /// <summary>   Initializes a new instance of the
        ///             <see cref="SqliteDatabase"/> class. </summary>
        /// <param name="connection">   The connection. </param>
        public SqliteDatabase(global::Mono.Data.Sqlite.SqliteConnection connection)
        {
            if ((null == connection))
            {
                throw new global::System.ArgumentNullException(ResourceStrings.LookupString(1));
            }

            _connection = connection;
        }

        /// <summary>   "Selects." </summary>
        /// <param name="sql">          "The SQL text." </param>
        /// <param name="tupleReader">  "The reader." </param>
        public void ExecNoArgVoidQuerySql(string sql, global::System.Action<ISqliteCursorProxy> tupleReader)
        {
            using (global::Mono.Data.Sqlite.SqliteCommand command = _connection.CreateCommand())
            {
                command.CommandText = sql;
                using (global::Mono.Data.Sqlite.SqliteDataReader reader = command.ExecuteReader())
                {
                    tupleReader.Invoke(new SqliteRowReader(reader));
                }
            }
        }

        /// <summary>   "Executes the select operation." </summary>
        /// <typeparam name="TResult">  Type of the result. </typeparam>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="commandBuilder">   "Builds select commands." </param>
        /// <param name="tupleReader">      "The reader." </param>
        public TResult ExecSql<TResult>(string sql, global::System.Action<ISqliteStatementProxy> commandBuilder, global::System.Func<ISqliteCursorProxy, TResult> tupleReader)
        {
            using (global::Mono.Data.Sqlite.SqliteCommand command = _connection.CreateCommand())
            {
                command.CommandText = sql;
                commandBuilder.Invoke(new ParameterBinder(command));

                using (global::Mono.Data.Sqlite.SqliteDataReader reader = command.ExecuteReader())
                {
                    return tupleReader.Invoke(new SqliteRowReader(reader));
                }
            }
        }

        public void FinalizeStatements()
        {
        }

        /// <summary>   "Executes a command that returns no data." </summary>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="commandBuilder">   "Builds select commands." </param>
        public void ExecNonQuerySql(string sql, global::System.Action<ISqliteStatementProxy> commandBuilder)
        {
            using (global::Mono.Data.Sqlite.SqliteCommand command = _connection.CreateCommand())
            {
                command.CommandText = sql;
                commandBuilder.Invoke(new ParameterBinder(command));

                int rowsAffected = command.ExecuteNonQuery();
            }
        }

        /// <summary>   "Executes the select operation." </summary>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="commandBuilder">   "Builds select commands." </param>
        /// <param name="tupleReader">      "The reader." </param>
        public void ExecSql(string sql, global::System.Action<ISqliteStatementProxy> commandBuilder, global::System.Action<ISqliteCursorProxy> tupleReader)
        {
            bool handled = ExecSql<bool>(sql, commandBuilder, reader =>
            {
                tupleReader.Invoke(reader);
                return true;
            });
        }

        /// <summary>   "Selects." </summary>
        /// <typeparam name="TResult">  "Type of the result." </typeparam>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="tupleReader">      "The reader." </param>
        public TResult ExecNoArgQuerySql<TResult>(string sql, global::System.Func<ISqliteCursorProxy, TResult> tupleReader)
        {
            return ExecSql<TResult>(sql, parameters => { }, tupleReader);
        }
    }
}
namespace App.Contracts
{
    /// <summary>   "SQLite data reader decorator." </summary>
    public sealed class SqliteRowReader : ISqliteCursorProxy
    {

        /// <summary>   The reader. </summary>
        private readonly global::Mono.Data.Sqlite.SqliteDataReader _reader;
        /// <summary>   Initializes a new instance of the
        ///             <see cref="T:App.Contracts.SqliteRowReader"/> class. </summary>
        /// <param name="reader">   The reader. </param>
        public SqliteRowReader(global::Mono.Data.Sqlite.SqliteDataReader reader)
        {
            _reader = reader;
        }

        /// <summary>   "Gets a double." </summary>
        /// <param name="index">    "Zero-based index of the." </param>
        /// <returns>   "The double." </returns>
        public double GetDouble(int index)
        {
            if (_reader.IsDBNull(index))
            {
                return 0;
            }

            return _reader.GetDouble(index);
        }

        /// <summary>   "Gets an int." </summary>
        /// <param name="index">    "Zero-based index of the." </param>
        /// <returns>   "The int." </returns>
        public int GetInt32(int index)
        {
            if (_reader.IsDBNull(index))
            {
                return 0;
            }

            try
            {
                return _reader.GetInt32(index);
            }
            catch (global::System.InvalidCastException)
            {
                if (_reader.GetFieldType(index) == typeof(global::System.Int64))
                {
                    return global::System.Convert.ToInt32((long)_reader.GetValue(index));
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>   "Gets a string." </summary>
        /// <param name="index">    "Zero-based index of the." </param>
        /// <returns>   "The string." </returns>
        public string GetStringOrNull(int index)
        {
            if (_reader.IsDBNull(index))
            {
                return null;
            }

            return _reader.GetString(index);
        }

        /// <summary>   "Chunks a read stream." </summary>
        /// <param name="reader">   "The data reader." </param>
        /// <param name="ordinal">  "The ordinal." </param>
        /// <returns>   "An array of byte." </returns>
        private static byte[] ChunkReadStream(global::Mono.Data.Sqlite.SqliteDataReader reader, int ordinal)
        {
            byte[] buf = new byte[2048];
            long readBytes;
            long bufferStart = 0L;
            using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream())
            {
                while ((readBytes = reader.GetBytes(ordinal, bufferStart, buf, 0, buf.Length)) > 0)
                {
                    stream.Write(buf, 0, (int)readBytes);
                    bufferStart += readBytes;
                }

                return stream.ToArray();
            }

        }

        /// <summary>   "Gets the bytes." </summary>
        /// <param name="index">    "Zero-based index of the." </param>
        /// <returns>   "An array of byte." </returns>
        public byte[] GetBytesOrNull(int index)
        {
            if (_reader.IsDBNull(index))
            {
                return null;
            }

            return ChunkReadStream(_reader, index);
        }

        /// <summary>   "Gets a float." </summary>
        /// <param name="index">    "Zero-based index of the." </param>
        /// <returns>   "The float." </returns>
        public float GetFloat(int index)
        {
            if (_reader.IsDBNull(index))
            {
                return 0;
            }

            return _reader.GetFloat(index);
        }


        /// <summary>   "Reads all." </summary>
        /// <param name="tupleAcceptor">    "The tuple acceptor." </param>
        /// <param name="token">            "The token." </param>
        public void ForEachRead(global::System.Action tupleAcceptor, global::System.Threading.CancellationToken token = default(global::System.Threading.CancellationToken))
        {
            while (_reader.Read())
            {
                if (token.IsCancellationRequested)
                {
                    break;
                }

                tupleAcceptor();
            }
        }

        /// <summary>   "Reads." </summary>
        /// <param name="tupleReader">  "The tuple reader." </param>
        /// <returns>   "The default value if no row is present, else a TResult." </returns>
        public TResult SingleReadOrDefault<TResult>(global::System.Func<TResult> tupleReader)
        {
            if (_reader.Read())
            {
                return tupleReader();
            }

            return default(TResult);
        }

        /// <summary>   "Reads exactly one row." </summary>
        /// <typeparam name="TResult">  "The result." </typeparam>
        /// <param name="tupleReader">  "The tuple reader." </param>
        /// <returns>   "The TResult." </returns>
        /// <exception cref="System.Exception">
        ///     Thrown when no row is present.
        /// </exception>
        public TResult SingleRead<TResult>(global::System.Func<TResult> tupleReader)
        {
            if (_reader.Read())
            {
                return tupleReader();
            }

            throw new global::System.Exception(ResourceStrings.LookupString(22));
        }
    }
}
namespace App.Contracts
{
    internal sealed class ResourceStrings
    {
        internal static byte[] stringData;

        static ResourceStrings()
        {
            if ((stringData == null))
            {
                string resourceName = "SG91cnNUcmFja2VyQXBwLkdBbmRyb2lkLkRhdGEuU3FsaXRlJA==";
                byte[] data = global::System.Convert.FromBase64String(resourceName);
                resourceName = global::System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
                System.IO.Stream resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                stringData = ResourceLoader.ReadResourceData(97, resourceStream);
            }
        }

        internal static string LookupString(int num)
        {
            int length = 0;
            if (((stringData[num] & 128) == 0))
            {
                length = stringData[num];
                num = (num + 1);
            }
            else
            {
                if (((stringData[num] & 64) == 0))
                {
                    length = (((stringData[num] & -129) << 8));
                    length = (length | stringData[(num + 1)]);
                    num = (num + 2);
                }
                else
                {
                    length = (((stringData[num] & -193) << 24));
                    length = (length | (stringData[(num + 1)] << 16));
                    length = (length | (stringData[(num + 2)] << 8));
                    length = (length | stringData[(num + 3)]);
                    num = (num + 4);
                }
            }

            if ((length < 1))
            {
                return string.Empty;
            }

            string resultString = global::System.Text.Encoding.Unicode.GetString(stringData, num, length);
            return resultString;
        }
    }
}
namespace App.Contracts
{
    internal sealed class ResourceLoader
    {

        internal static byte[] ReadResourceData(long key, global::System.IO.Stream stream)
        {
            byte c = ((byte)(stream.ReadByte()));
            c = ((byte)(~c));
            int i;
            for (i = 1; (i < 3); i = (i + 1))
            {
                int temp = stream.ReadByte();
            }

            byte[] b = new byte[((int)((stream.Length - stream.Position)))];
            int length = stream.Read(b, 0, b.Length);
            if (((c & 32) != 0))
            {
                for (int j = 0; (j < b.Length); j = (j + 1))
                {
                    b[j] = ((byte)(~b[j]));
                }
            }

            return b;
        }
    }
}
namespace App.Contracts
{
    /// <summary>   "Sqlite repository." </summary>
    public class SqliteMetricsQuery : SqliteDatabaseVersionDataConnector
    {
        /// <summary>   Initializes a new instance of the
        ///             <see cref="SqliteMetricsQuery"/> class. </summary>
        /// <param name="connection">   The connection. </param>
        public SqliteMetricsQuery(ISqliteProxy connection) : base(connection)
        {
        }

        /// <summary>   "Reads the first column of the first row as a double." </summary>
        /// <returns>   "The value, or zero if no row is present." </returns>
        public double GetAverageValue()
        {
            string select = ResourceStrings.LookupString(73);
            return ExecNoArgQuerySql<double>(select, reader =>
            {
                return reader.SingleReadOrDefault<double>(() => reader.GetDouble(0));
            });
        }
    }
}
namespace App.Contracts
{
    /// <summary>   "Sqlite repository base." </summary>
    public abstract class SqliteDatabaseVersionDataConnector : IDatabaseVersionDataConnector
    {
        /// <summary>   The connection. </summary>
        private readonly ISqliteProxy _connection;

        protected readonly object _lockObject = new object();

        /// <summary>   Initializes a new instance of the
        ///             <see cref="SqliteDatabaseVersionDataConnector"/> class. </summary>
        /// <param name="connection">   The connection. </param>
        protected SqliteDatabaseVersionDataConnector(ISqliteProxy connection)
        {
            _connection = connection;
        }

        /// <summary>   "Releases the statements that the connection holds." </summary>
        public virtual void FinalizeStatements()
        {
            _connection.FinalizeStatements();
        }

        /// <summary>   "Reads the schema version; zero if no row is present." </summary>
        public double GetDatabaseVersion()
        {
            return ExecNoArgQuerySql(
                "SELECT versionNumber FROM DatabaseVersion",
                reader => reader.SingleReadOrDefault(() => reader.GetDouble(0)));
        }

        /// <summary>   "Executes a command that returns no data." </summary>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="commandBuilder">       "The builder." </param>
        protected void ExecNonQuerySql(string sql, global::System.Action<ISqliteStatementProxy> commandBuilder)
        {
            _connection.ExecNonQuerySql(sql, commandBuilder);
        }

        /// <summary>   "Selects." </summary>
        /// <param name="sql">          "The SQL text." </param>
        /// <param name="tupleReader">  "The reader." </param>
        protected void ExecNoArgVoidQuerySql(string sql, global::System.Action<ISqliteCursorProxy> tupleReader)
        {
            _connection.ExecNoArgVoidQuerySql(sql, tupleReader);
        }

        /// <summary>   "Selects." </summary>
        /// <typeparam name="TResult">  "Type of the result." </typeparam>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="tupleReader">      "The reader." </param>
        /// <returns>   "The result of the reader." </returns>
        protected TResult ExecNoArgQuerySql<TResult>(string sql, global::System.Func<ISqliteCursorProxy, TResult> tupleReader)
        {
            return _connection.ExecNoArgQuerySql<TResult>(sql, tupleReader);
        }

        /// <summary>   "Selects." </summary>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="commandBuilder">   "Sets the command." </param>
        /// <param name="tupleReader">      "The reader." </param>
        protected void ExecSql(string sql, global::System.Action<ISqliteStatementProxy> commandBuilder, global::System.Action<ISqliteCursorProxy> tupleReader)
        {
            _connection.ExecSql(sql, commandBuilder, tupleReader);
        }

        /// <summary>   "Selects." </summary>
        /// <typeparam name="TResult">  "Type of the result." </typeparam>
        /// <param name="sql">              "The SQL text." </param>
        /// <param name="commandBuilder">   "Sets the command." </param>
        /// <param name="tupleReader">      "The reader." </param>
        /// <returns>   "The result of the reader." </returns>
        protected TResult ExecSql<TResult>(string sql, global::System.Action<ISqliteStatementProxy> commandBuilder, global::System.Func<ISqliteCursorProxy, TResult> tupleReader)
        {
            return _connection.ExecSql<TResult>(sql, commandBuilder, tupleReader);
        }
    }
}
#pragma warning restore 1591
