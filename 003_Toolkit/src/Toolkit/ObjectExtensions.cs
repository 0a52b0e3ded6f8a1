/*
 * Small helpers for wrapping, defaulting and null-propagating values. ToTask returns an
 * already-completed task. ToNullable turns a struct's default into null. The SelectOrDefault
 * overloads call func only when the input is non-null or has a value, and return null otherwise.
 */
using System;
using System.Threading.Tasks;

namespace Toolkit
{
    public static class ObjectExtensions
    {
        public static Task<T> ToTask<T>(this T x) => Task.Factory.FromResult(x);
        
        public static T? ToNullable<T>(this T x)
            where T : struct
        {
            // Uses Equals against default(T), so 0, false or an all-default struct all become
            // null.
            if (x.Equals(default(T)))
            {
                return null;
            }

            return x;
        }

        public static TResult SelectOrDefault<T, TResult>(this T x, Func<T, TResult> func)
            where T : class
            where TResult : class
        {
            if (x == null)
            {
                return null;
            }

            return func(x);
        }

        public static T SelectOrDefault<T>(this T x, Func<T> func)
            where T : class
        {
            if (x == null)
            {
                return null;
            }

            // This overload uses x only for the null check and never passes it to func.
            return func();
        }

        public static T? SelectOrDefault<T>(this T? t, Func<T, T> func)
            where T : struct
        {
            if (t.HasValue)
            {
                return func(t.Value);
            }

            return null;
        }
    }
}
