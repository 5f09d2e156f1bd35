using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel.DomainServices.Client;
using OA.SL.RIA.StoredProc.Web;
using System;

namespace OA.SL.RIA.StoredProc
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// One context serves both the startup load and the button loads, so their cars share the
        /// same entity set.
        /// </summary>
        OA.SL.RIA.StoredProc.Web.DomainService1 service = new OA.SL.RIA.StoredProc.Web.DomainService1();
        public MainPage()
        {
            InitializeComponent();
            OnStart();
        }

        private void OnStart()
        {
            var cars = service.Load(service.GetCarsFromStoredProcedureQuery());
           
            // Bound at once. The asynchronous load has not finished when this line runs.
            ListCarStoredProcedureOnStart.ItemsSource = cars.Entities;

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var carMakeModel = service.GetCarMakeModel();
            carMakeModel.Completed += delegate(object s, EventArgs ev)
                               {
                                   // Runs only once the call completes. Make "Audi" and Model "A4"
                                   // give "Audi A4". A null Make gives " A4", because
                                   // concatenation treats null as empty.
                                   // A failed call has no Value: its Error is left to the operation,
                                   // which raises it as unhandled.
                                   if (carMakeModel.Error != null) return;
                                   var cma = carMakeModel.Value.Select(c => c.Make + " " + c.Model);
                                   ListCarMakeModel.ItemsSource = cma;
                               };

            var cars = service.Load(service.GetCarsFromStoredProcedureQuery());

            cars.Completed += delegate(object s, EventArgs ev)
                              {
                                  var c = cars.Entities.Select(car => car.Make + " " + car.Model);
                                  ListCarStoredProcedure.ItemsSource = c;
                              };
           
        }
    }
}
