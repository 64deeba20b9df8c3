/*
 * Checks that the CPU temperature follows the folder named by THERMAL_ZONE: with no "temp" file it
 * reads 0, and a file holding 47500 reads 47.5 °C.
 */
using System;
using System.IO;
using Xunit;

namespace GamingControlCenter.Tests
{
    public class CpuTemperatureTests
    {
        [Fact]
        public void ReadsTheThermalZoneInDegreesAndZeroWithoutIt()
        {
            string zone = Directory.CreateTempSubdirectory().FullName;
            try
            {
                Environment.SetEnvironmentVariable("THERMAL_ZONE", zone);
                PCInfoFormat.GetCPUTemp(out double missing);
                Assert.Equal(0, missing);

                File.WriteAllText(Path.Combine(zone, "temp"), "47500\n");
                PCInfoFormat.GetCPUTemp(out double temp);
                Assert.Equal(47.5, temp);
            }
            finally
            {
                // This restores the default zone for other tests.
                Environment.SetEnvironmentVariable("THERMAL_ZONE", null);
            }
        }
    }
}
