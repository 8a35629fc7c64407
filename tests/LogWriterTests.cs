/*
 * Checks that LogWriter appends entries in call order, with each title line followed directly by
 * its message line.
 */
using System;
using System.IO;
using eBuzz.BaseClassesNStructs;
using Xunit;

// The registries in BaseMessageCategory are static, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eBuzz.Tests
{
    public class LogWriterTests
    {
        [Fact]
        public void WriteErrorLogAppendsEveryEntry()
        {
            // GUID suffixes make these messages unique, so IndexOf finds this run's entries in a
            // log that earlier runs have also written to.
            string first = "first " + Guid.NewGuid();
            string second = "second " + Guid.NewGuid();

            LogWriter.WriteErrorLog("A.cs", "ClassA", "MethodA", first);
            LogWriter.WriteErrorLog("B.cs", "ClassB", "MethodB", second);

            string log = File.ReadAllText(Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"));
            // The search text spans the Title and Message lines, which proves they are adjacent in
            // one entry.
            int firstAt = log.IndexOf("Title    : A.cs : ClassA : MethodA"
                + Environment.NewLine + "Message  : " + first);
            int secondAt = log.IndexOf("Title    : B.cs : ClassB : MethodB"
                + Environment.NewLine + "Message  : " + second);
            // A later position for the second entry shows that entries are appended rather than
            // overwritten.
            Assert.True(firstAt >= 0 && secondAt > firstAt);
        }
    }
}
