using System;
using System.IO;

namespace Student
{
    /// <summary>
    /// Appends timestamped lines to Student.log beside the program; callers on any thread share one lock.
    /// </summary>
    public class LogWriter
    {
        public static readonly LogWriter Instance = new LogWriter();

        public readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Student.log");

        public void WriteToLog(string line)
        {
            lock (this)
            {
                File.AppendAllText(FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + line + Environment.NewLine);
            }
        }
    }
}
