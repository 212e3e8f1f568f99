// QualaTec.Erp.Service (001) with QualaTec.Shared (003) against a Bison web API, such as the stand-in:
//   dotnet run --project stubs/BisonServer -- http://127.0.0.1:5080/ examples/bison-data.json
//   dotnet run --project examples/ErpServiceExample -- http://127.0.0.1:5080/
using System;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.PostServices;
using QualaTec.Shared.SharedImplementations;

namespace ErpServiceExample
{
    public static class Program
    {
        /// <summary>
        /// Returns 2 when the argument count is wrong and 0 otherwise, including when nothing is
        /// created.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ErpServiceExample <apiDomain>   (the Bison URL, like http://127.0.0.1:5080/)");
                return 2;
            }

            string apiDomain = args[0].EndsWith("/") ? args[0] : args[0] + "/";
            var fetch = new ErpFetchService(new SharedErpRequestService(new SharedJsonConverter()), apiDomain);
            // The post service gets its own sender, which is bound to the same apiDomain, along
            // with an XML helper and a post helper, each with a fresh JSON converter.
            var post = new ErpPostService(new SharedErpSendDataService(apiDomain, new SharedJsonConverter()), new SharedXmlHelper(), new ErpPostHelper(new SharedJsonConverter()));

            Console.WriteLine("Countries: " + string.Join(", ", fetch.GetCountries().data.Select(x => x.Id + " " + x.Name)));
            Console.WriteLine("Cultures:  " + string.Join(", ", fetch.GetCultures().data.Select(x => x.Id + " " + x.Name)));
            var vendors = fetch.GetVendors().data;
            Console.WriteLine("Vendors:   " + string.Join(", ", vendors.Select(x => x.Id + " " + x.Name)));

            // The first vendor returned is the one whose label orders are listed and then used.
            string vendorId = vendors.First().Id;
            // Asks for the label orders whose dates fall between seven days ago and today, with no
            // filter on order origin.
            var labelOrders = fetch.GetLabelOrders(vendorId, false, OrderOriginType.NoFilter, DateTime.Today.AddDays(-7), DateTime.Today).data;
            Console.WriteLine("Label orders not printed for vendor " + vendorId + ":");
            foreach (var order in labelOrders)
            {
                Console.WriteLine("  " + order.Id + ": " + order.QuantityOfPallets + " pallets of " + order.ArticleId + " " + order.ArticleName + ", ships " + order.ShipmentDate.ToString("yyyy-MM-dd"));
            }

            // A new label order needs an article id, and here it is taken from an existing order,
            // so an empty list ends the run.
            if (labelOrders.Count == 0)
            {
                Console.WriteLine("No label order to take an article from; nothing created.");
                return 0;
            }

            // Creates a label order for the same vendor and the first listed order's article, at
            // label type 1 with 2 pallets.
            var created = post.LabelOrderCreate(vendorId, labelOrders.First().ArticleId, 1, 2);
            Console.WriteLine("Label order creation: success " + created.Success + ", answer " + created.DataAsString);
            return 0;
        }
    }
}
