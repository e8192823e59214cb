/*
 * Moves log writing off the calling thread. Info, Warn and Error queue a closure that calls
 * LogHelper.Write, and one background thread runs the closures in order. Until Initialize has run,
 * calls write synchronously instead. Flush queues a marker behind the pending writes and waits for
 * it, so it returns once earlier lines are written or after the timeout.
 */
using System.Collections.Concurrent;

namespace LB_SmartVisionCommon
{
    /// <summary>
    /// 异步日志：调用方只把行放进队列，后台线程按 LogHelper 的格式写到文件
    /// </summary>
    public static class AsyncLogHelper
    {
        private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private static Thread _worker;

        public static void Initialize()
        {
            if (_worker != null) return;
            // There is a single consumer, so lines are written in the order they were queued.
            _worker = new Thread(() => { foreach (var write in _queue.GetConsumingEnumerable()) write(); })
            { IsBackground = true, Name = "AsyncLogHelper" };
            _worker.Start();
            // Flushing on process exit gives lines queued just before shutdown a chance to reach
            // the file before the background thread ends.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush();
        }

        public static void Info(string msg) => Enqueue("Run", "INFO", msg);
        public static void Warn(string msg) => Enqueue("Warn", "WARN", msg);
        public static void Error(string msg) => Enqueue("Error", "ERROR", msg);

        /// <summary>
        /// 等待队列中已有的行写完（最多 2 秒）
        /// </summary>
        public static void Flush()
        {
            if (_worker == null) return;
            using var done = new ManualResetEventSlim();
            // The queue is first-in first-out with one consumer, so this marker runs only after
            // every line added before it.
            _queue.Add(() => done.Set());
            done.Wait(2000);
        }

        private static void Enqueue(string folder, string level, string msg)
        {
            if (_worker == null) LogHelper.Write(folder, level, msg);
            else _queue.Add(() => LogHelper.Write(folder, level, msg));
        }
    }
}
