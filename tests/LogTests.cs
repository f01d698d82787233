/*
 * These tests call log.TraceOut and log.TraceOutCritical and then read the file that TRACE_FILE
 * names. They check three things: each message lands as one line prefixed with the function's
 * name, messages longer than 5120 characters are dropped, and null messages leave the file
 * unchanged.
 */
using System;
using System.IO;
using Xunit;

namespace VelnoVan
{
    /// <summary>
    /// Reads the lines that the stand-in in stubs/ appends to the file TRACE_FILE names.
    /// </summary>
    public class LogTests
    {
        private static readonly string TraceFile = Environment.GetEnvironmentVariable("TRACE_FILE");

        private static string[] Lines()
        {
            return File.ReadAllLines(TraceFile);
        }

        [Fact]
        public void MessagesArriveWholeMarkedByTheirFunction()
        {
            // A fresh GUID marks each test's lines, so lines that earlier runs or other tests left
            // in the shared file can't satisfy the asserts.
            string id = Guid.NewGuid().ToString("N");
            log.TraceOut(id + " Grüße 日本 😀");
            log.TraceOutCritical(id + " disk full");

            Assert.Contains("TraceOutput: " + id + " Grüße 日本 😀", Lines());
            Assert.Contains("TraceOutputCritical: " + id + " disk full", Lines());
        }

        [Fact]
        public void MessageOver5120CharsIsDroppedWhole()
        {
            string fits = Guid.NewGuid().ToString("N");
            string over = Guid.NewGuid().ToString("N");
            log.TraceOut(fits.PadRight(5120, 'a'));
            // 5121 is one character past the limit, and the 5120-character line above is the
            // longest that must still appear.
            log.TraceOut(over.PadRight(5121, 'a'));
            log.TraceOutCritical(over.PadRight(5121, 'a'));

            Assert.Contains("TraceOutput: " + fits.PadRight(5120, 'a'), Lines());
            Assert.DoesNotContain(Lines(), line => line.Contains(over));
        }

        [Fact]
        public void NullMessageNeitherThrowsNorWrites()
        {
            log.TraceOut(Guid.NewGuid().ToString("N"));
            long before = new FileInfo(TraceFile).Length;

            log.TraceOut(null);
            log.TraceOutCritical(null);

            Assert.Equal(before, new FileInfo(TraceFile).Length);
        }
    }
}
