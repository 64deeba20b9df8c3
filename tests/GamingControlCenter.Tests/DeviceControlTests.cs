/*
 * Runs the console WMI demo twice in one process and checks what it prints. The device settings
 * are static and last for the whole process, so the first run reads the starting state (first enum
 * members, fans at 0 0) and the second run reads back what the first run set.
 */
using System;
using System.IO;
using Xunit;

// The tests share the console, the current directory and the environment, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GamingControlCenter.Tests
{
    public class DeviceControlTests
    {
        private static string RunDemo()
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            // The 32 empty lines give the demo an empty line for each input line it reads.
            Console.SetIn(new StringReader(new string('\n', 32)));
            try
            {
                ComputerInfo.WMI_METHOD_DEMO();
            }
            finally
            {
                // Only the output writer is restored; input stays as the string reader.
                Console.SetOut(console);
            }
            // Windows line endings are normalised so the \n-based expectations match on any
            // platform.
            return output.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void DemoReadsStartingStateSetsEverythingAndReadsBackWhatItSet()
        {
            string first = RunDemo();
            string second = RunDemo();

            Assert.Contains("GetValue=SystemPerMode\nQuietMode\n", first);
            Assert.Contains("GetValue=GPUMode\nHybridMode\n", first);
            Assert.Contains("GetValue=TPLock\nOFF\n", first);
            Assert.Contains("GetValue=CPUGPUFanSpeed\n0 0\n", first);
            Assert.Contains("GetValue=RGBKeyboardMode\nMode_RGBAutoCyclic\n", first);
            // Splitting on a line reading True and subtracting one counts those lines; the test
            // expects 13 such lines.
            Assert.Equal(13, first.Split("\nTrue\n").Length - 1);
            Assert.DoesNotContain("False", first);
            Assert.Contains("WMI EVENT Listening...", first);

            Assert.Contains("GetValue=SystemPerMode\nQuietMode\n", second);
            Assert.Contains("GetValue=GPUMode\nDiscreteMode\n", second);
            Assert.Contains("GetValue=FnLock\nOFF\n", second);
            Assert.Contains("GetValue=TPLock\nON\n", second);
            Assert.Contains("GetValue=Ambientlight\nOFF\n", second);
            Assert.Contains("GetValue=RGBKeyboardMode\nMode_RGBFixedMode\n", second);
        }
    }
}
