/*
 * Checks the behaviour when WMI yields nothing. A query returns 0 with an empty string, building
 * the snapshot throws and leaves the init flag false, and saving still writes a single
 * pc_info-*.csv in the current directory with a heading for each of six sections.
 */
using System;
using System.IO;
using Xunit;

namespace GamingControlCenter.Tests
{
    public class HardwareReportTests
    {
        [Fact]
        public void WithoutWmiTheSnapshotFailsButTheReportIsStillSaved()
        {
            Assert.Equal(0, new WmiService().GetValueByKey("Win32_Processor", "Name", out string values));
            Assert.Equal("", values);

            Assert.ThrowsAny<Exception>(() => PCInfoFormat.InitComputerInformation());
            Assert.False(PCInfoFormat.GetInit());

            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
            try
            {
                PCInfoFormat.SaveComputerInfomation();

                // Assert.Single fails if more than one matching CSV exists, which is why a fresh
                // directory is used.
                string report = File.ReadAllText(Assert.Single(Directory.GetFiles(".", "pc_info-*.csv")));
                foreach (string heading in new[] { "CPU", "Memory", "Disk", "GPU", "Network Adapter", "OS" })
                {
                    // Each heading must end with a \n line ending.
                    Assert.Contains(heading + " Informations\n", report);
                }
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }
        }
    }
}
