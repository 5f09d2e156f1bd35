/*
 * Tests the client's DomainService1 context against the running web project. Each test resets the
 * rows, then loads or invokes through a fresh context and waits on Done before checking results.
 * The checks cover every entity query, the stored-procedure query merging into cars already
 * loaded, the two invoke operations, and a load against a port where nothing listens. Expected
 * values are the rows WebProject.Rows inserts.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using OA.SL.RIA.StoredProc.Web;
using Xunit;
using static OA.SL.RIA.StoredProc.Tests.WebProject;

namespace OA.SL.RIA.StoredProc.Tests
{
    [Collection("web project")]
    public class DataPathTests
    {
        readonly WebProject web;

        public DataPathTests(WebProject web)
        {
            this.web = web;
            // xUnit makes a new instance for each test, so this resets the shared database before
            // every test and undoes changes left by EditTests.
            Rows();
        }

        [Fact]
        public async Task EachQueryLoadsItsRowsIntoItsEntitySet()
        {
            var context = web.Context();
            await Done(context.Load(context.GetCarsQuery()));
            await Done(context.Load(context.GetCategoriesQuery()));
            await Done(context.Load(context.GetCustomersQuery()));
            await Done(context.Load(context.GetEmployeesQuery()));
            await Done(context.Load(context.GetRentalOrdersQuery()));
            await Done(context.Load(context.GetRentalRatesQuery()));
            // Copied to a list before the stored-procedure load, so it holds only what
            // GetCarsQuery put into the set.
            var cars = context.Cars.ToList();
            var fromProcedure = await Done(context.Load(context.GetCarsFromStoredProcedureQuery()));

            Assert.Equal(new[] { "Audi", "BMW" }, cars.Select(c => c.Make));
            Assert.Equal("Compact", context.Categories.Single().CategoryName);
            Assert.Equal("Ann Lee", context.Customers.Single().FullName);
            Assert.Equal("Bob Day", context.Employees.Single().FullName);
            Assert.Equal(1, context.RentalOrders.Single().CarID);
            Assert.Equal(30m, context.RentalRates.Single().Daily);
            // The stored procedure's rows are the cars already loaded: merged by identity, the same instances.
            Assert.Equal(cars, fromProcedure.Entities);
            Assert.Equal(cars, context.Cars);
        }

        [Fact]
        public async Task GetCarMakeModelAnswersTheMakeAndModelOfEachCar()
        {
            var invoke = await Done(web.Context().GetCarMakeModel());

            // The expected strings join Make and Model of the two cars that Rows inserts.
            Assert.Equal(new[] { "Audi A4", "BMW X5" }, invoke.Value.Select(c => c.Make + " " + c.Model));
        }

        [Fact]
        public async Task CommitChangesAnswersTheServersBool()
        {
            var invoke = await Done(web.Context().CommitChanges());

            // The test only checks that the invoke operation completes and its value is true.
            Assert.True(invoke.Value);
        }

        [Fact]
        public async Task LoadFromAnAddressWhereNothingListensEndsWithError()
        {
            // FreePort's listener is already stopped, so the connection is refused and the load
            // should complete with an error instead of entities.
            var context = new DomainService1(new Uri($"http://127.0.0.1:{FreePort()}/OA-SL-RIA-StoredProc-Web-DomainService1.svc"));

            var load = await Done(context.Load(context.GetCarsQuery()));

            Assert.IsType<HttpRequestException>(load.Error);
            Assert.Empty(load.Entities);
        }
    }
}
