/*
 * Builds tasks that are already completed through TaskCompletionSource. The non-generic form is a
 * Task<object> whose result is null.
 */
using System.Threading.Tasks;

namespace Toolkit
{
    public static class TaskFactoryExtensions
    {
        public static Task CompletedTask(this TaskFactory c)
        {
            return FromResult<object>(c, null);
        }

        public static Task<T> FromResult<T>(this TaskFactory c, T x)
        {
            var t = new TaskCompletionSource<T>();
            t.SetResult(x);
            return t.Task;
        }
    }
}
