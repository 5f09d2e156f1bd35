using System.ServiceModel.DomainServices.Server;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using OA.SL.RIA.StoredProc.Web;

// Hosts DomainService1 where the client looks for it, beside the page: the address comes from --urls, the
// connection string from appsettings.json.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<CarRentalModel>(options => options.UseNpgsql(builder.Configuration.GetConnectionString("CarRental")));
var app = builder.Build();
app.MapDomainService<DomainService1>("/OA-SL-RIA-StoredProc-Web-DomainService1.svc");
app.Run();
