/*
 * Serves the car-rental data with one service per HTTP request, built around that request's
 * database context. Queries return the context's sets unexecuted, and they run when the endpoint
 * copies them into a QueryResult. Submitted entries reach the change methods by name (operation
 * plus entity type name), and those methods only stage entities in the context until
 * PersistChangeSet writes them.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Server;
using Microsoft.EntityFrameworkCore;

namespace OA.SL.RIA.StoredProc.Web
{
    /// <summary>
    /// The server side of the client's DomainService1: its queries and invokes over the car-rental database,
    /// and the insert, update and delete methods that a submitted change set runs through, saved as one.
    /// </summary>
    public class DomainService1 : DomainService
    {
        public DomainService1(CarRentalModel dataContext)
        {
            DataContext = dataContext;
        }

        public CarRentalModel DataContext { get; }

        public IQueryable<Car> GetCars() => DataContext.Cars;

        public IQueryable<Car> GetCarsFromStoredProcedure() => DataContext.Cars.FromSql($"SELECT * FROM select_cars()");

        public IQueryable<Category> GetCategories() => DataContext.Categories;

        public IQueryable<Customer> GetCustomers() => DataContext.Customers;

        public IQueryable<Employee> GetEmployees() => DataContext.Employees;

        public IQueryable<RentalOrder> GetRentalOrders() => DataContext.RentalOrders;

        public IQueryable<RentalRate> GetRentalRates() => DataContext.RentalRates;

        /// <summary>
        /// CarInfo is not an entity set, so ToList runs the query here; because the return type is
        /// not IQueryable, the endpoint answers it as a plain value rather than a QueryResult.
        /// </summary>
        public IEnumerable<CarInfo> GetCarMakeModel() => DataContext.Database.SqlQuery<CarInfo>($"SELECT * FROM select_car_make_model()").ToList();

        public bool CommitChanges()
        {
            DataContext.SaveChanges();
            return true;
        }

        /// <summary>
        /// Marks the entity Added; SaveChanges then writes the generated key back into this object,
        /// which the endpoint returns to the client.
        /// </summary>
        public void InsertCar(Car car) => DataContext.Add(car);

        public void UpdateCar(Car car) => Update(car);

        /// <summary>
        /// An untracked entity is attached and marked Deleted, so the row is found by the key the
        /// client sent.
        /// </summary>
        public void DeleteCar(Car car) => DataContext.Remove(car);

        public void InsertCategory(Category category) => DataContext.Add(category);

        public void UpdateCategory(Category category) => Update(category);

        public void DeleteCategory(Category category) => DataContext.Remove(category);

        public void InsertCustomer(Customer customer) => DataContext.Add(customer);

        public void UpdateCustomer(Customer customer) => Update(customer);

        public void DeleteCustomer(Customer customer) => DataContext.Remove(customer);

        public void InsertEmployee(Employee employee) => DataContext.Add(employee);

        public void UpdateEmployee(Employee employee) => Update(employee);

        public void DeleteEmployee(Employee employee) => DataContext.Remove(employee);

        public void InsertRentalOrder(RentalOrder rentalOrder) => DataContext.Add(rentalOrder);

        public void UpdateRentalOrder(RentalOrder rentalOrder) => Update(rentalOrder);

        public void DeleteRentalOrder(RentalOrder rentalOrder) => DataContext.Remove(rentalOrder);

        public void InsertRentalRate(RentalRate rentalRate) => DataContext.Add(rentalRate);

        public void UpdateRentalRate(RentalRate rentalRate) => Update(rentalRate);

        public void DeleteRentalRate(RentalRate rentalRate) => DataContext.Remove(rentalRate);

        /// <summary>
        /// Runs only after every entry has been staged, so one SaveChanges writes the whole change
        /// set in one transaction; if it throws, nothing is saved and the client gets the error
        /// message.
        /// </summary>
        protected override bool PersistChangeSet()
        {
            DataContext.SaveChanges();
            return true;
        }

        /// <summary>The client's values over the ones it loaded: a row changed since then is a concurrency conflict.</summary>
        void Update<TEntity>(TEntity current) where TEntity : class
        {
            // Attaching the original marks it Unchanged, and SetValues then marks as Modified only
            // the properties whose client value differs, such as one loaded as 40 and sent as 45,
            // so the UPDATE writes just those columns.
            DataContext.Attach(ChangeSet.GetOriginal(current)).CurrentValues.SetValues(current);
        }
    }
}
