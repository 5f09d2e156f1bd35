/*
 * Tests saving through the context: one SubmitChanges that carries an add, an edit and a delete;
 * the length check that runs when Car.Make is assigned; and a submit that fails because a loaded
 * car was changed in the database. Results are read straight from the database with Sql, not
 * through the context.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using OA.SL.RIA.StoredProc.Web;
using Xunit;
using static OA.SL.RIA.StoredProc.Tests.WebProject;

namespace OA.SL.RIA.StoredProc.Tests
{
    [Collection("web project")]
    public class EditTests
    {
        readonly WebProject web;

        public EditTests(WebProject web)
        {
            this.web = web;
            Rows();
        }

        [Fact]
        public async Task AddEditAndDeleteAreSavedInOneSubmit()
        {
            var context = web.Context();
            await Done(context.Load(context.GetCustomersQuery()));
            await Done(context.Load(context.GetCategoriesQuery()));
            var car = new Car { Make = "Fiat", Model = "Panda" };
            context.Cars.Add(car);
            context.Customers.Single().City = "Oslo";
            context.Categories.Remove(context.Categories.Single());

            var submit = await Done(context.SubmitChanges());

            Assert.Null(submit.Error);
            // RESTART IDENTITY in Rows gives the seeded cars keys 1 and 2, so the added car gets
            // 3, and the submit writes that key back onto the entity.
            Assert.Equal(3, car.CarID);
            Assert.Equal("Panda", Sql("SELECT \"Model\" FROM \"Cars\" WHERE \"CarID\" = $1", 3));
            Assert.Equal("Oslo", Sql("SELECT \"City\" FROM \"Customers\""));
            // The count comes back as a boxed long, so an int 0 would not compare equal.
            Assert.Equal(0L, Sql("SELECT count(*) FROM \"Categories\""));
        }

        [Fact]
        public void MakeLongerThanItsStringLengthIsRefused()
        {
            var car = new Car { Make = "Audi" };

            // At 51 characters the setter throws, and the next assertion shows Make still holds
            // its old value.
            Assert.Throws<ValidationException>(() => car.Make = new string('x', 51));
            Assert.Equal("Audi", car.Make);
        }

        [Fact]
        public async Task CarChangedInTheDatabaseAfterLoadingIsAConflict()
        {
            var context = web.Context();
            await Done(context.Load(context.GetCarsQuery()));
            // This changes the row after the context loaded it, so the car's loaded values no
            // longer match when the Make edit is submitted.
            Sql("UPDATE \"Cars\" SET \"Model\" = $1 WHERE \"CarID\" = $2", "A6", 1);
            context.Cars.First().Make = "Skoda";
            // The unrelated insert shows the submit is all or nothing: after the conflict, neither
            // the car edit nor the new customer reaches the database.
            context.Customers.Add(new Customer { FullName = "Cy Ode" });

            var submit = await Done(context.SubmitChanges());

            Assert.Contains("modified", submit.Error.Message);
            Assert.Equal("Audi", Sql("SELECT \"Make\" FROM \"Cars\" WHERE \"CarID\" = $1", 1));
            Assert.Equal(1L, Sql("SELECT count(*) FROM \"Customers\""));
        }
    }
}
