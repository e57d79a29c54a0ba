// Stand-in for the shop's back end (ShopData.asmx, orderservice.asmx): SoapCore services over
// in-memory state seeded from data.json, or kept in the file that --state names, served on a
// loopback address only (--urls, default http://127.0.0.1:5080). The SMS gateway prints the codes
// it would send on this console.
using System.Net;
using BranoZa.ShopServer;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
var urls = builder.Configuration["urls"] ?? "http://127.0.0.1:5080";
foreach (var url in urls.Split(';'))
    if (!IPAddress.TryParse(new Uri(url).Host, out var ip) || !IPAddress.IsLoopback(ip))
        throw new ArgumentException("ShopServer serves only 127.0.0.1: " + url);
builder.WebHost.UseUrls(urls);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(ShopState.Load(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json"), builder.Configuration["state"]));
builder.Services.AddSingleton<ShopData>();
builder.Services.AddSingleton<OrderService>();

var app = builder.Build();
IApplicationBuilder soap = app;
soap.UseSoapEndpoint<ShopData>("/ShopData.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
soap.UseSoapEndpoint<OrderService>("/orderservice.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("ShopServer listening on " + urls));
app.Run();
