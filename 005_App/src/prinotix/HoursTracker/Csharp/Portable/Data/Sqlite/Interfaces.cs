/*
 * Declares the contracts the SQLite layer runs SQL through: a proxy executes statement text,
 * passing a statement proxy to one callback that binds parameters by index and a cursor proxy to
 * another that reads result columns by index.
 */
using System;
using System.Threading;

namespace prinotix.HoursTracker.Csharp.Portable.Data.Sqlite {
    public interface ISqliteCursorProxy {
        double GetDouble(int index);
        int GetInt32(int index);
        string GetStringOrNull(int index);
        float GetFloat(int index);
        /// <summary>
        /// The action takes no row argument, so it reads each row through this cursor's index
        /// getters.
        /// </summary>
        void ForEachRead(Action action, CancellationToken cancellationToken = default(CancellationToken));
        T SingleReadOrDefault<T>(Func<T> func);
        T SingleRead<T>(Func<T> func);
        byte[] GetBytesOrNull(int index);
    }
    public interface ISqliteDataConnector : IDataConnector, IDatabaseVersionDataConnector
    {
        void FinalizeStatements();
    }
    public interface ISqliteProxy {
        void FinalizeStatements();
        void ExecNonQuerySql(string sql, Action<ISqliteStatementProxy> cmdAction);
        /// <summary>
        /// The NoArg variants take no binding callback.
        /// </summary>
        void ExecNoArgVoidQuerySql(string sql, Action<ISqliteCursorProxy> readerAction);
        TResult ExecNoArgQuerySql<TResult>(string sql, Func<ISqliteCursorProxy, TResult> func);
        /// <summary>
        /// The overloads differ only in whether the read callback returns a result.
        /// </summary>
        void ExecSql(string sql, Action<ISqliteStatementProxy> setArgsAction, Action<ISqliteCursorProxy> action);
        TResult ExecSql<TResult>(string sql, Action<ISqliteStatementProxy> setArgsAction, Func<ISqliteCursorProxy, TResult> func);
    }
    public interface ISqliteStatementProxy {
        void BindParameter(int index, int value);
        void BindParameter(int index, double value);
        void BindParameter(int index, string value);
        void BindParameter(int index, byte[] blob);
    }
}
