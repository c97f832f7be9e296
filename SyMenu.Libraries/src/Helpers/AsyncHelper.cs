/*
 * Runs an async delegate to completion from synchronous code: the delegate starts on the default
 * thread-pool scheduler, its inner task is unwrapped, and the caller blocks until it ends, getting
 * any exception rethrown directly rather than wrapped.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SyMenu.Libraries.Helpers;

internal static class AsyncHelper
{
    private static readonly TaskFactory _myTaskFactory = new TaskFactory(CancellationToken.None,
        TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

    public static TResult RunSync<TResult>(Func<Task<TResult>> func)
    {
        return _myTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
    }

    public static void RunSync(Func<Task> func)
    {
        _myTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
    }
}
