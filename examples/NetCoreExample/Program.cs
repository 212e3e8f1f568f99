// Example for QualaTec.Erp.Service.NetCore: the Bison services wired as the portal wires them, a few reads and one post.
// Usage: dotnet run --project examples/NetCoreExample -- <apiDomain>   (the Bison API's base URL, e.g. the stand-in's)
using System;
using QualaTec.Erp.Service._NetCore;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.PostServices;

// Exactly one argument is required; otherwise the usage text goes to standard error and exit code
// 2 is returned, against 0 at the end.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: NetCoreExample <apiDomain>   (like http://127.0.0.1:5080/)");
    return 2;
}

string apiDomain = args[0].EndsWith("/") ? args[0] : args[0] + "/";
// The fetch service takes the domain directly, the post service gets it through the send-data
// service, and each gets its own converter instance.
var fetch = new BisonFetchService(new BisonRequestService(new NetCoreConfigJsonConverter()), apiDomain);
var post = new BisonPostService(new BisonSendDataService(apiDomain, new NetCoreConfigJsonConverter()));

var cultures = fetch.GetCultures(onlyPublic: true);
Console.WriteLine($"Public cultures ({cultures.COUNT}):");
foreach (var culture in cultures.data)
    Console.WriteLine($"  {culture.Id,-6} {culture.Name}");

// Sorts by NAMN ascending with 0 and 10 as the filter's last two arguments; the header prints both
// NbrOfRows and COUNT.
var vendors = fetch.GetVendors(filter: new BisonListFilter("NAMN", SortTypes.Asc, 0, 10));
Console.WriteLine($"Vendors ({vendors.NbrOfRows} of {vendors.COUNT}, by name):");
foreach (var vendor in vendors.data)
    Console.WriteLine($"  {vendor.Id,-6} {vendor.Name}, {vendor.City}  org.no {vendor.OrganisationNumber}");

var labelOrders = fetch.GetLabelOrders(null, new LabelOrderFilter { LabelOrderType = LabelOrderType.InHouse });
Console.WriteLine($"Open in-house label orders ({labelOrders.COUNT}):");
foreach (var order in labelOrders.data)
    Console.WriteLine($"  {order.Id,-6} vendor {order.VendorId}, {order.ArticleName}, {order.QuantityOfPallets} pallets, " +
                      $"ships {order.ShipmentDate:yyyy-MM-dd}, date on label: {order.LabelDateType}");

// Only the response's Success flag is read; the vendor, article and pallet figures in the message
// are written out by hand, not taken from the response.
var created = post.LabelOrderCreate("100", "A1", 1, 2);
Console.WriteLine($"Label order for vendor 100, article A1, 2 pallets created: {created.Success}");
return 0;
