/*
 * Serialises error entries into ErrorLog.txt beside the running program, with a timestamp, a "file
 * : class : method" title and the message text.
 */
using System;
using System.IO;

namespace eBuzz.BaseClassesNStructs
{
    /// <summary>
    /// Appends error entries to ErrorLog.txt in the running program's base directory.
    /// </summary>
    public class LogWriter
    {
        /// <summary>
        /// One lock shared by all callers in the process keeps concurrent entries from interleaving
        /// inside the file.
        /// </summary>
        private static readonly object logLock = new object();

        public static void WriteErrorLog(string fileName, string className,
            string methodName, string message)
        {
            LogInfo oLogInfo = new LogInfo();
            // A local time with milliseconds, such as 2-digit parts plus ".fff", helps tell apart
            // entries written close together.
            oLogInfo.DateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            oLogInfo.Title = fileName + " : " + className + " : " + methodName;
            oLogInfo.Message = message;

            // Each entry is three labelled lines followed by a blank line; the tests search for
            // the Title and Message lines next to each other.
            string entry = "DateTime : " + oLogInfo.DateTime + Environment.NewLine
                + "Title    : " + oLogInfo.Title + Environment.NewLine
                + "Message  : " + oLogInfo.Message + Environment.NewLine
                + Environment.NewLine;

            lock (logLock)
            {
                File.AppendAllText(Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"), entry);
            }
        }
    }
}
