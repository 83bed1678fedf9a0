/*
 * Tests how IndicatorWorker scans the Indicators subfolder. Each loadable DLL becomes an entry,
 * and a failed load is logged and skipped. A null or missing folder gives an empty list. Parallel
 * test runs are disabled for the assembly because these tests redirect the process-wide
 * Console.Error.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FT2toFT3SettingsConverter.Tests
{
    public class IndicatorWorkerTests
    {
        [Fact]
        public void LoadsDllsAndLogsAndSkipsOneThatFails()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string indicators = Directory.CreateDirectory(Path.Combine(folder, "Indicators")).FullName;
            // Good.dll starts with the "MZ" bytes that IndicatorParameters checks. Bad.dll
            // doesn't, so loading it throws BadImageFormatException.
            File.WriteAllBytes(Path.Combine(indicators, "Good.dll"), new byte[] { (byte)'M', (byte)'Z', 0x90, 0 });
            File.WriteAllText(Path.Combine(indicators, "Bad.dll"), "not a dll");
            var errors = new StringWriter();
            var oldError = Console.Error;
            Console.SetError(errors);

            var list = new IndicatorWorker(folder).IndicatorsList;

            Console.SetError(oldError);
            Directory.Delete(folder, true);
            Assert.Equal("Good.dll", Path.GetFileName(Assert.Single(list).FilePath));
            // The log line names both the failing path and the exception type.
            Assert.Contains("Could not load " + Path.Combine(indicators, "Bad.dll"), errors.ToString());
            Assert.Contains("BadImageFormatException", errors.ToString());
        }

        [Theory]
        [InlineData(null)]
        [InlineData("no-such-folder")]
        public void FolderWithoutIndicatorsGivesEmptyList(string folder)
        {
            Assert.Empty(new IndicatorWorker(folder).IndicatorsList);
        }
    }
}
