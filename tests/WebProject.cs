/*
 * Provides the shared fixture for the "web project" collection. xUnit builds one WebProject for
 * DataPathTests, EditTests and PlugInTests together. It starts the web project with dotnet run on
 * a free loopback port, waits until the page answers, and kills the process on dispose. The static
 * helpers reset the seed rows, run single SQL statements, find free ports, start other projects
 * and wait for client operations to complete.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel.DomainServices.Client;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using OA.SL.RIA.StoredProc.Web;
using Xunit;

namespace OA.SL.RIA.StoredProc.Tests
{
    [CollectionDefinition("web project")]
    public sealed class WebProjectCollection : ICollectionFixture<WebProject>
    {
    }

    /// <summary>
    /// The web project started as the README starts it, on a free loopback port, against the database that
    /// .ci/database made; and the rows that each test starts from.
    /// </summary>
    public sealed class WebProject : IDisposable
    {
        /// <summary>
        /// Four levels above the test output folder is the folder holding the projects, and every
        /// project path is joined to it.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));

        /// <summary>
        /// Uses the web project's own CarRental connection string, so Sql and the server work on
        /// one database.
        /// </summary>
        static readonly string ConnectionString = JsonDocument.Parse(File.ReadAllText(Path.Combine(Root, "OA.SL.RIA.StoredProc.Web/appsettings.json")))
            .RootElement.GetProperty("ConnectionStrings").GetProperty("CarRental").GetString();

        readonly Process process;

        public WebProject()
        {
            PageAddress = $"http://127.0.0.1:{FreePort()}/";
            process = Start("OA.SL.RIA.StoredProc.Web", "--urls", PageAddress);
            using var http = new HttpClient();
            // Polls every 200 ms. A failed request surfaces from Wait as AggregateException and is
            // retried, and any HTTP status counts as up. After 150 failures, about 30 seconds, the
            // filter lets the exception escape and the fixture fails.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    http.GetAsync(PageAddress).Wait();
                    break;
                }
                catch (AggregateException) when (tries < 150)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public string PageAddress { get; }

        public DomainService1 Context() => new DomainService1(new Uri(PageAddress + "OA-SL-RIA-StoredProc-Web-DomainService1.svc"));

        public static int FreePort()
        {
            // Port 0 makes the system choose an unused port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped at once, so nothing holds the port: a server can bind it,
            // and when none does, connections to it are refused.
            listener.Stop();
            return port;
        }

        public static Process Start(string project, params string[] arguments)
        {
            // --no-build runs the existing build, and arguments after -- go to the program rather
            // than to dotnet. All three streams are redirected so tests can write input and read
            // output.
            var start = new ProcessStartInfo("dotnet", new[] { "run", "--no-build", "--project", Path.Combine(Root, project), "--" }.Concat(arguments))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            return Process.Start(start);
        }

        /// <summary>Two cars, Audi A4 and BMW X5, and one row in each other table, keys from 1.</summary>
        public static void Rows()
        {
            // Empties all six tables in one statement and resets their key sequences, so the
            // inserts below get keys from 1.
            Sql("TRUNCATE \"Cars\", \"Categories\", \"Customers\", \"Employees\", \"RentalOrders\", \"RentalRates\" RESTART IDENTITY");
            Sql("INSERT INTO \"Cars\" (\"Make\", \"Model\") VALUES ($1, $2), ($3, $4)", "Audi", "A4", "BMW", "X5");
            Sql("INSERT INTO \"Categories\" (\"CategoryName\") VALUES ($1)", "Compact");
            Sql("INSERT INTO \"Customers\" (\"FullName\") VALUES ($1)", "Ann Lee");
            Sql("INSERT INTO \"Employees\" (\"FullName\") VALUES ($1)", "Bob Day");
            // $1 fills all three columns, so the order points at car 1, customer 1 and employee 1.
            Sql("INSERT INTO \"RentalOrders\" (\"CarID\", \"CustomerID\", \"EmployeeID\") VALUES ($1, $1, $1)", 1);
            Sql("INSERT INTO \"RentalRates\" (\"Daily\") VALUES ($1)", 30m);
        }

        public static object Sql(string sql, params object[] values)
        {
            using var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            foreach (var value in values)
            {
                // Unnamed parameters bind by position to $1, $2 and so on, in the order the values
                // are given.
                command.Parameters.Add(new NpgsqlParameter { Value = value });
            }
            // Returns the first column of the first row, or null when the statement returns no
            // rows; counts arrive as long.
            return command.ExecuteScalar();
        }

        /// <summary>Waits for the operation's end; its error, if any, is marked handled for the test to read.</summary>
        public static async Task<TOperation> Done<TOperation>(TOperation operation) where TOperation : OperationBase
        {
            var done = new TaskCompletionSource();
            operation.Completed += (sender, e) =>
            {
                operation.MarkErrorAsHandled();
                done.SetResult();
            };
            // An operation that never completes fails the test after 30 seconds instead of hanging
            // it.
            await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
            return operation;
        }

        /// <summary>
        /// Kill(true) ends the whole process tree, because dotnet run starts the web project as a
        /// child process.
        /// </summary>
        public void Dispose() => process.Kill(true);
    }
}
