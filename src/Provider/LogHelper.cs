/*
 * Appends error text to a UTF-8 log file for each hour, kept in an ErrorLog folder under the
 * current directory, and creates that folder when it is missing. The exception and section
 * overloads format their input into lines and pass it to the single-string overload. That overload
 * swallows any failure, so logging never throws to its caller.
 */
using System;
using System.IO;
using System.Text;

namespace GamingControlCenter.Provider
{
    public class LogHelper
    {
        public static void WriteLog(string sourceName,Exception ex)
        {
            WriteLog($"{sourceName}\r\n{ex.Message}\r\n{ex.Source}\r\n{ex.StackTrace}\r\n{ex.TargetSite}");
        }

        public static void WriteLog(string section,string message)
        {
            WriteLog($"{section}\r\n{message}");
        }

        public static void WriteLog(string logInfo)
        {
            try
            {
                string errorLogDirPath = Path.Combine(Environment.CurrentDirectory, "ErrorLog");
                if (!Directory.Exists(errorLogDirPath))
                {
                    Directory.CreateDirectory(errorLogDirPath);
                }

                // All entries written within the same clock hour go to one file, for example one
                // named in the form yyyy-MM-dd_HH_Log.log.
                string fileDate = DateTime.Now.ToString("yyyy-MM-dd_HH") + "_Log.log";
                //日志文件的路径
                string FileUrl = Path.Combine(errorLogDirPath, fileDate);

                // Each entry starts with a timestamp down to ten-thousandths of a second, then a
                // colon, and ends with CRLF.
                File.AppendAllText((FileUrl), DateTime.Now.ToString("yyyy-MM-dd:HH:mm:ss:ffff") + ":" + logInfo + "\r\n", Encoding.UTF8);
            }
            catch { }
        }
    }
}
