using System;
using Mono.Data.Sqlite;
using System.Data;
using prinotix.HoursTracker.Csharp.Portable.Data.Sqlite;

namespace App.Contracts
{
    /// <summary>   "SQLite command list decorator." </summary>
    public sealed class ParameterBinder : ISqliteStatementProxy
    {
        /// <summary>   The command. </summary>
        private readonly SqliteCommand _command;

        /// <summary>   Initializes a new instance of the
        ///             <see cref="T:App.Contracts.ParameterBinder"/> class. </summary>
        /// <param name="command">  The command. </param>
        public ParameterBinder(SqliteCommand command)
        {
            // Parameters are bound to this command, so every Set call must finish before the
            // command executes.
            this._command = command;
        }



        /// <summary>   "Adds." </summary>
        /// <param name="parameterIndex">   Zero-based index of the parameter. </param>
        /// <param name="value">            The value value. </param>
        public void BindParameter(int parameterIndex, byte[] value)
        {
            // The parameter's position comes only from the order of Set calls, because
            // parameterIndex is never read; callers must bind values in the order the SQL
            // placeholders appear.
            SqliteParameter paramater = this._command.CreateParameter();
            // Binary type binds the array as a blob; a null array is passed through as the
            // parameter value.
            paramater.DbType = DbType.Binary;
            paramater.Value = value;
            // Adding appends to the command's list, so calling Set twice for one placeholder adds
            // a second parameter rather than replacing the first.
            this._command.Parameters.Add(paramater);
        }

        /// <summary>   "Adds." </summary>
        /// <param name="parameterIndex">   Zero-based index of the parameter. </param>
        /// <param name="value">            The value value. </param>
        public void BindParameter(int parameterIndex, int value)
        {
            SqliteParameter paramater = this._command.CreateParameter();
            paramater.DbType = DbType.Int32;
            paramater.Value = value;
            this._command.Parameters.Add(paramater);
        }

        /// <summary>   "Adds." </summary>
        /// <param name="parameterIndex">   Zero-based index of the parameter. </param>
        /// <param name="value">            The value value. </param>
        public void BindParameter(int parameterIndex, double value)
        {
            SqliteParameter paramater = this._command.CreateParameter();
            paramater.DbType = DbType.Double;
            paramater.Value = value;
            this._command.Parameters.Add(paramater);
        }

        /// <summary>   "Adds." </summary>
        /// <param name="parameterIndex">   Zero-based index of the parameter. </param>
        /// <param name="value">            The value value. </param>
        public void BindParameter(int parameterIndex, string value)
        {
            SqliteParameter paramater = this._command.CreateParameter();
            // String type binds text; a null string is passed through unchanged as the value.
            paramater.DbType = DbType.String;
            paramater.Value = value;
            this._command.Parameters.Add(paramater);
        }
    }
}
