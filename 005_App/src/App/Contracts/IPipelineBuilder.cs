/*
 * Keys each operation by a string argument and pairs it with an IValueSetter action for
 * parameters, an IDataReader callback for results, or both.
 */
using System;

namespace App.Contracts
{
    public interface IPipelineBuilder
    {
        void Close();

        void Configure(string npm, Action<IValueSetter> parameters);
        void Register(string npm, Action<IDataReader> callback);
        T Query<T>(string npm, Func<IDataReader, T> callback);

        void Process(string npm, Action<IValueSetter> parameters, Action<IDataReader> callback);
        T Process<T>(string npm, Action<IValueSetter> parameters, Func<IDataReader, T> callback);
    }
}
