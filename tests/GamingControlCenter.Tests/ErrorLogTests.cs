/*
 * Checks that LogHelper.WriteLog, given a message or an exception, appends to
 * ErrorLog/<date>_<hour>_Log.log under the current directory. Each entry is a timestamp that ends
 * in the section name, followed by the text on the next line.
 */
using System;
using System.IO;
using GamingControlCenter.Provider;
using Xunit;

namespace GamingControlCenter.Tests
{
    public class ErrorLogTests
    {
        [Fact]
        public void SectionAndExceptionEntriesLandInTheHourlyFileInOrder()
        {
            string previous = Environment.CurrentDirectory;
            // A fresh directory holds only these two entries, so the pattern can be anchored with
            // ^.
            Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
            try
            {
                string path = Path.Combine("ErrorLog", DateTime.Now.ToString("yyyy-MM-dd_HH") + "_Log.log");

                LogHelper.WriteLog("Fan", "speed unread");
                LogHelper.WriteLog("MainWindow", new InvalidOperationException("no WMI"));

                // The timestamp is a date, then colon-separated two-digit parts and a four-digit
                // part, ending in a colon just before the section name.
                string stamp = @"\d{4}-\d{2}-\d{2}:\d{2}:\d{2}:\d{2}:\d{4}:";
                // For the exception, only its Message text is expected.
                Assert.Matches("^" + stamp + "Fan\r\nspeed unread\r\n" + stamp + "MainWindow\r\nno WMI\r\n",
                    File.ReadAllText(path));
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }
        }
    }
}
