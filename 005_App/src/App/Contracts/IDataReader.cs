/*
 * Declares reads of double, int, string, float and byte-array values by ordinal, plus calls taking
 * delegates; IPipelineBuilder callbacks receive an instance.
 */
using System;
using System.Threading;

namespace App.Contracts
{
    public interface IDataReader
    {
        double ReadDouble(int ordinal);
        int ReadInt(int ordinal);
        string ReadString(int ordinal);
        float ReadFloat(int ordinal);

        void Execute(Action commandParameters, CancellationToken cancellationToken = default);
        T Attempt<T>(Func<T> commandParameters);
        T Recover<T>(Func<T> recordMapper);

        byte[] ReadBytes(int ordinal);
    }
}
