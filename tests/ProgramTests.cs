/*
 * Runs the OutlookMailer entry point in-process with chosen arguments, capturing console output to
 * check its exit code and printed text.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace OutlookMailer.Tests
{
    public class ProgramTests
    {
        static int Run(string[] args, out string output)
        {
            var writer = new StringWriter();
            var console = Console.Out;
            // Console.Out is process-wide, so the finally block restores it even if the invoked
            // code throws.
            Console.SetOut(writer);
            try
            {
                // The cast requires the entry point to return an int.
                return (int)Assembly.Load("OutlookMailer").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
                output = writer.ToString();
            }
        }

        [Fact]
        public void FewerThanFourArgumentsPrintUsage()
        {
            Assert.Equal(-1, Run(new[] { "a@b.c", "Subject" }, out string output));
            Assert.StartsWith("Usage: OutlookMailer.exe <mailTo> <subject> <body> <attachmentsPaths>", output);
        }

        [Fact]
        public void WithoutOutlookReportsErrorInsteadOfThrowing()
        {
            // Expects code -4 and an "Error: " message, not an exception escaping Invoke.
            Assert.Equal(-4, Run(new[] { "a@b.c", "Hello", "Body text", "missing.txt" }, out string output));
            Assert.StartsWith("Error: ", output);
        }
    }
}
