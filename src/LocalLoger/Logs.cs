/*
 * Appends one timestamped line per call to a log file in the application's base directory. Info
 * and Error both pass a level tag to one writer, which serializes the appends through a single
 * shared lock.
 */
using System;
using System.IO;

namespace LocalLoger
{
    /// <summary>
    /// 日志：带时间的行追加到程序目录下的日志文件，可在多个线程中调用
    /// </summary>
    public static class Logs
    {
        public static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "speaker1x2.log");
        private static readonly object _lock = new object();

        public static void Info(string title, string message = "")
        {
            write("INFO", title, message);
        }
        public static void Error(string title, string message)
        {
            write("ERROR", title, message);
        }
        private static void write(string level, string title, string message)
        {
            // Holding the lock keeps lines from threads in this process from interleaving or
            // clashing on the file.
            lock (_lock)
            {
                File.AppendAllText(FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + title + " " + message + Environment.NewLine);
            }
        }
    }
}
