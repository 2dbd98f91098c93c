using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elite.galnoFen.Common
{
    /// <summary>
    /// Named background tasks that repeat an action at a fixed interval until they are closed.
    /// </summary>
    public static class TaskHelper
    {
        private static readonly ConcurrentDictionary<string, (Task task, CancellationTokenSource cts)> tasks =
            new ConcurrentDictionary<string, (Task, CancellationTokenSource)>();

        /// <summary>
        /// Starts the action every interval milliseconds under the name; a name already running
        /// is left as it is.
        /// </summary>
        public static void CreateTaskOne(string name, Action action, TaskCreationOptions options, int interval)
        {
            if (tasks.ContainsKey(name))
                return;
            var cts = new CancellationTokenSource();
            var task = new Task(() =>
            {
                while (!cts.Token.WaitHandle.WaitOne(interval))
                {
                    try { action(); } catch { }
                }
            }, cts.Token, options);
            if (tasks.TryAdd(name, (task, cts)))
                task.Start();
        }

        /// <summary>
        /// Stops the named task, waiting at most timeout milliseconds for it to end.
        /// </summary>
        public static void CloseTaskOne(string name, int timeout)
        {
            if (tasks.TryRemove(name, out var entry))
            {
                entry.cts.Cancel();
                try { entry.task.Wait(timeout); } catch { }
            }
        }

        public static void CloseAllTask()
        {
            foreach (var name in tasks.Keys.ToList())
                CloseTaskOne(name, 10);
        }

        /// <summary>
        /// The names of the running tasks, or null when none runs.
        /// </summary>
        public static List<string> GetTaskName()
        {
            var names = tasks.Keys.ToList();
            return names.Count == 0 ? null : names;
        }
    }
}
