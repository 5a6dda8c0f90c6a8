// Stand-in for the attendance server: a SOAP service (namespace http://tempuri.org/) at
// /WorkingHoursWebService/WorkingHoursWebService.asmx that answers every web method the client
// calls. Tenants and their masters come from data.json beside it; terminals and persons are kept
// in the JSON file given by --State (in memory without it), and each accepted stamp is printed.
// Start: dotnet run --project stubs/WorkingHoursServer -- --urls http://127.0.0.1:8089 --State state.json
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SoapCore;
using WorkingHoursServer;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning).AddFilter("SoapCore", LogLevel.None);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(ServerData.Load(Path.Combine(AppContext.BaseDirectory, "data.json")));
builder.Services.AddSingleton(ServerState.Load(builder.Configuration["State"]));
builder.Services.AddSingleton<IWorkingHoursWebService, WorkingHoursService>();

var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<IWorkingHoursWebService>(
    "/WorkingHoursWebService/WorkingHoursWebService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

namespace System.Web.Services.Protocols
{
    // The client's DTO files import this .NET Framework namespace; nothing in it is used here.
}
