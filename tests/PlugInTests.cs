/*
 * Runs the client application in a separate process started through the plug-in project and drives
 * it as text. Writing a button name such as Load to standard input stands for the click the test
 * names. The lists appear on standard output, and scripts evaluated on the page appear on standard
 * error, where HtmlWindow.Eval writes them. ReadUntil waits on either stream, and End expects a
 * clean exit once input closes. The last test builds App inside the test process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using OA.SL.RIA.StoredProc.Web;
using Xunit;
using static OA.SL.RIA.StoredProc.Tests.WebProject;

namespace OA.SL.RIA.StoredProc.Tests
{
    /// <summary>App started through the plug-in stand-in, as the README starts it.</summary>
    [Collection("web project")]
    public class PlugInTests
    {
        readonly WebProject web;

        public PlugInTests(WebProject web)
        {
            this.web = web;
            Rows();
        }

        /// <summary>
        /// Arguments are the client assembly name and the page address, which is either the running
        /// web project's address or a port where nothing listens.
        /// </summary>
        static Process PlugIn(string pageAddress) => Start("stubs/PlugIn", "OA.SL.RIA.StoredProc", pageAddress);

        /// <summary>Reads until what was read holds the text, or fails after 30 seconds or at the end.</summary>
        static void ReadUntil(StreamReader reader, string text)
        {
            var read = new StringBuilder();
            while (!read.ToString().Contains(text))
            {
                // WaitAsync limits each line to 30 seconds, so a silent process fails the test at
                // Result instead of blocking forever.
                var line = reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(30)).Result;
                // A null line means the stream ended before the expected text appeared.
                Assert.True(line != null, $"ended without \"{text}\" in:\n{read}");
                read.AppendLine(line);
            }
        }

        static void End(Process plugIn)
        {
            // The tests expect the process to exit once standard input closes. A hang past 30
            // seconds or a nonzero exit code fails.
            plugIn.StandardInput.Close();
            Assert.True(plugIn.WaitForExit(30000));
            Assert.Equal(0, plugIn.ExitCode);
        }

        [Fact]
        public void StartupListShowsEachCarsMake()
        {
            using var plugIn = PlugIn(web.PageAddress);

            // The expected output shows each list's name followed by one indented line per item.
            // ListCarMakeModel appears with nothing under it, because no click has happened yet.
            ReadUntil(plugIn.StandardOutput, "ListCarStoredProcedureOnStart\n  Audi\n  BMW\nListCarMakeModel\n");
            End(plugIn);
        }

        [Fact]
        public void ClickOnLoadShowsMakeAndModelInTheOtherTwoLists()
        {
            using var plugIn = PlugIn(web.PageAddress);

            plugIn.StandardInput.WriteLine("Load");

            ReadUntil(plugIn.StandardOutput, "ListCarMakeModel\n  Audi A4\n  BMW X5\nListCarStoredProcedure\n  Audi A4\n  BMW X5\n");
            End(plugIn);
        }

        [Fact]
        public void UnreachableServiceIsReportedToThePage()
        {
            using var plugIn = PlugIn($"http://127.0.0.1:{FreePort()}/");

            // The connection failure reaches the page as a script that Eval sends to standard
            // error.
            ReadUntil(plugIn.StandardError, "throw new Error(\"Unhandled Error in Silverlight Application Connection refused");
            // Both calls of a click on Load fail as well, each reported with its own error.
            plugIn.StandardInput.WriteLine("Load");
            ReadUntil(plugIn.StandardError, "Unhandled Error in Silverlight Application Connection refused");
            ReadUntil(plugIn.StandardError, "Unhandled Error in Silverlight Application Connection refused");
            End(plugIn);
        }

        [Fact]
        public void WebContextCurrentIsTheApplicationsOwn()
        {
            // Constructing App sets Application.Current. The assertion requires that its
            // ApplicationLifetimeObjects hold exactly one WebContext and that WebContext.Current
            // returns that same object.
            var app = new App();

            Assert.Same(app.ApplicationLifetimeObjects.OfType<WebContext>().Single(), WebContext.Current);
        }
    }
}
