/*
 * Wraps one remote web service's list, get and PDF endpoints behind typed fetch methods. Each
 * method builds a relative path that names an endpoint and a method. Most of them add query
 * parameters from their arguments, or append a filter object's ToString text. The path then goes
 * through ApplyParametersToApiDomain, which prefixes the configured domain, adds the json format
 * flag and, when a BisonListFilter is given, the shared sorting and paging parameters. The
 * finished URL goes to the injected IBisonRequestService, and FetchDataFactory wraps the response
 * together with its mapped outward contract; the two PDF methods return the file result unmapped.
 * The only shared state is the two readonly fields set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.FetchServices
{
    /// <summary>
    /// Holds no state besides its constructor arguments, and every public method issues exactly one
    /// call on _request, either GetData or GetFileData.
    /// </summary>
    public class BisonFetchService : IBisonFetchService
    {
        /// <summary>
        /// Takes a finished URL and returns the deserialized response; this class only builds URLs
        /// and maps what comes back.
        /// </summary>
        private readonly IBisonRequestService _request;
        /// <summary>
        /// Prefix joined to every service path by plain concatenation with no separator, so it must
        /// already end where a WS/... path can follow directly, for example with a trailing slash.
        /// </summary>
        private readonly string _apiDomain;

        /// <summary>
        /// Stores both arguments as given, with no checks.
        /// </summary>
        public BisonFetchService(IBisonRequestService bisonRequestService, string apiDomain)
        {
            _request = bisonRequestService;
            _apiDomain = apiDomain;
        }

        /// <summary>
        /// Throws ArgumentException for a null or empty code before any request is made. The code
        /// is appended raw as SLT_LNDK on the list method, and the response is read as a single
        /// CountryBisonContract rather than a list.
        /// </summary>
        public FetchData<CountryContract> GetCountry(string countryRegionCode)
        {
            if (string.IsNullOrEmpty(countryRegionCode))
                throw new ArgumentException("Country region code is missing");

            var service = ApplyParametersToApiDomain(
                "WS/WEB3010?method=list&SLT_LNDK=" + countryRegionCode);
            var data = _request.GetData<CountryBisonContract>(service);


            return FetchDataFactory<CountryBisonContract, CountryContract>.Create(data,
                new CountryContract(data.data));
        }

        /// <summary>
        /// Without a filter only _format=json is added; with one, the sorting and paging parameters
        /// follow. Each raw item becomes one CountryContract, so count and order match the response
        /// list. If the response's data list were null, the LINQ Select would throw
        /// ArgumentNullException.
        /// </summary>
        public FetchData<List<CountryContract>> GetCountries(BisonListFilter filter = null)
        {
            var service = ApplyParametersToApiDomain(
                "WS/WEB3010?method=list"
                , filter);
            var data = _request.GetData<List<CountryBisonContract>>(service);
            return
                FetchDataFactory<List<CountryBisonContract>,List<CountryContract>>.Create(data,
                    data.data.Select(x => new CountryContract(x)).ToList());
        }

        /// <summary>
        /// Potato sorts and potato sizes share the WEB3090 list endpoint and differ only in the TYP
        /// value; GetAppleSizes uses the same endpoint with TYP=APPSIZE.
        /// </summary>
        public FetchData<List<PotatoSortContract>> GetPotatoSorts(BisonListFilter filter = null)
        {
            var service = ApplyParametersToApiDomain(
                "WS/WEB3090?method=list&TYP=POTSORT", filter);
            var data = _request.GetData<List<PotatoSortBisonContract>>(service);
            return
                FetchDataFactory<List<PotatoSortBisonContract>, List<PotatoSortContract>>.Create(data,
                    data.data.Select(x => new PotatoSortContract(x)).ToList());
        }

        public FetchData<List<PotatoSizeContract>> GetPotatoSizes(BisonListFilter filter = null)
        {
            var service = ApplyParametersToApiDomain(
                "WS/WEB3090?method=list&TYP=POTSIZE", filter);
            var data = _request.GetData<List<PotatoSizeBisonContract>>(service);
            return
                FetchDataFactory<List<PotatoSizeBisonContract>, List<PotatoSizeContract>>.Create(data,
                    data.data.Select(x => new PotatoSizeContract(x)).ToList());
        }

        /// <summary>
        /// SLT_PUB is added after ApplyParametersToApiDomain, so it lands after _format=json and
        /// any paging parameters. When onlyPublic is false, the parameter is left out rather than
        /// sent as false.
        /// </summary>
        public FetchData<List<CultureContract>> GetCultures(bool onlyPublic = false, BisonListFilter filter = null)
        {
            var service = ApplyParametersToApiDomain(
                "WS/WEB3000?method=list", filter);

            if (onlyPublic)
                service += "&SLT_PUB=true";

            var data = _request.GetData<List<CultureBisonContract>>(service);

            return
                FetchDataFactory<List<CultureBisonContract>, List<CultureContract>>.Create(data,
                    data.data.Select(x => new CultureContract(x)).ToList());
        }

        /// <summary>
        /// Rejects null or empty ids with ArgumentException. The explicit null filter means only
        /// _format=json is added, and the list method's response is read as a single
        /// VendorBisonContract.
        /// </summary>
        public FetchData<VendorContract> GetVendor(string vendorFilterId)
        {
            if (string.IsNullOrEmpty(vendorFilterId))
                throw new ArgumentException("Vendor id is missing");

            var service = ApplyParametersToApiDomain(
                "WS/WEB3100?method=list&SLT_LNR=" + vendorFilterId, null);
            var data = _request.GetData<VendorBisonContract>(service);

            return FetchDataFactory<VendorBisonContract, VendorContract>.Create(data, new VendorContract(data.data));
        }

        /// <summary>
        /// Optional arguments add parameters only when set: a null or empty cultureId is skipped,
        /// and onlyPublic=false adds nothing. Example: cultureId 12 with onlyPublic true and no
        /// filter gives domain +
        /// WS/WEB3100?method=list&amp;_format=json&amp;SLT_PGR=12&amp;SLT_PUB=true.
        /// </summary>
        public FetchData<List<VendorContract>> GetVendors(string cultureId = null, bool onlyPublic = false, BisonListFilter filter = null)
        {
            var service = ApplyParametersToApiDomain(
                "WS/WEB3100?method=list", filter);

            if (!string.IsNullOrEmpty(cultureId))
                service += "&SLT_PGR=" + cultureId;

            if (onlyPublic)
                service += "&SLT_PUB=true";

            var data = _request.GetData<List<VendorBisonContract>>(service);

            return
                FetchDataFactory<List<VendorBisonContract>, List<VendorContract>>.Create(data,
                    data.data.Select(x => new VendorContract(x)).ToList());
        }

        /// <summary>
        /// member is tri-state: null leaves SLT_MS out entirely, true sends SLT_MS=1 and false
        /// sends SLT_MS=0. The string filters are skipped when null or empty, and all four extra
        /// parameters follow the paging parameters.
        /// </summary>
        public FetchData<List<VendorCultureConnectionContract>> GetVendorCultureConnections(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, bool? member = null, bool onlyPublic = false)
        {
            var service = ApplyParametersToApiDomain(
                "WS/WEB3200?method=list", filter);

            if (!string.IsNullOrEmpty(cultureIdFilter))
                service += "&SLT_PGR=" + cultureIdFilter;
            if (!string.IsNullOrEmpty(vendorIdFilter))
                service += "&SLT_LNR=" + vendorIdFilter;
            if (member != null)
                service += "&SLT_MS=" + (member.Value ? 1 : 0);

            if (onlyPublic)
                service += "&SLT_PUB=true";

            var data = _request.GetData<List<VendorCultureConnectionBisonContract>>(service);

            return
                FetchDataFactory<List<VendorCultureConnectionBisonContract>, List<VendorCultureConnectionContract>>.Create(data,
                    data.data.Select(x => new VendorCultureConnectionContract(x)).ToList());
        }

        /// <summary>
        /// Same construction as GetVendorCultureConnections, on WEB3210, but only the culture and
        /// vendor filters are available.
        /// </summary>
        public FetchData<List<VendorSubCultureConnectionContract>> GetVendorSubCultureConnections(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null)
        {
            var service = ApplyParametersToApiDomain(
                "WS/WEB3210?method=list", filter);

            if (!string.IsNullOrEmpty(cultureIdFilter))
                service += "&SLT_PGR=" + cultureIdFilter;
            if (!string.IsNullOrEmpty(vendorIdFilter))
                service += "&SLT_LNR=" + vendorIdFilter;

            var data = _request.GetData<List<VendorSubCultureConnectionBisonContract>>(service);

            return
                FetchDataFactory<List<VendorSubCultureConnectionBisonContract>, List<VendorSubCultureConnectionContract>>.Create(data,
                    data.data.Select(x => new VendorSubCultureConnectionContract(x)).ToList());
        }

        /// <summary>
        /// transportArticles null leaves SLT_TR out; otherwise it is sent as the literal text true
        /// or false. The customer filter goes out as KNR, without the SLT_ prefix the other filters
        /// here use.
        /// </summary>
        public FetchData<List<ArticleContract>> GetArticles(BisonListFilter filter = null, string cultureIdFilter = null
            , string vendorIdFilter = null, string customerIdFilter = null, bool? transportArticles = null)
        {
            var service =
                ApplyParametersToApiDomain("WS/WEB3120?method=list", filter);

            if (!string.IsNullOrEmpty(cultureIdFilter))
                service += "&SLT_PGR=" + cultureIdFilter;
            if (!string.IsNullOrEmpty(vendorIdFilter))
                service += "&SLT_LNR=" + vendorIdFilter;
            if (!string.IsNullOrEmpty(customerIdFilter))
                service += "&KNR=" + customerIdFilter;
            if (transportArticles != null)
                service += "&SLT_TR=" + (transportArticles.Value ? "true" : "false");

            var data = _request.GetData<List<ArticleBisonContract>>(service);

            return
                FetchDataFactory<List<ArticleBisonContract>, List<ArticleContract>>.Create(data,
                    data.data.Select(x => new ArticleContract(x)).ToList());
        }

        /// <summary>
        /// Unlike the argument-driven methods above, this one appends the LabelOrderFilter text
        /// before ApplyParametersToApiDomain, directly after method=list with no separator added
        /// here. Its parameters therefore come before _format=json.
        /// </summary>
        public FetchData<List<LabelOrderContract>> GetLabelOrders(BisonListFilter filter = null
            , LabelOrderFilter labelOrderFilter = null)
        {
            var service = "WS/WEB3300?method=list";

            if (labelOrderFilter != null)
                service += labelOrderFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<LabelOrderBisonContract>>(url);

            return FetchDataFactory<List<LabelOrderBisonContract>, List<LabelOrderContract>>.Create(data, data.data.Select(x => new LabelOrderContract(x)).ToList());
        }

        /// <summary>
        /// Builds the query with string.Format, where placeholder {4} sits right after {0}, so the
        /// origin follows the vendor even though it is the last argument. Example: vendorId V1,
        /// isPrinted true, an origin with numeric value 2 and the default limit give
        /// ...method=list&amp;SLT_LNR=V1&amp;SLT_OUR=2&amp;SLT_PRT=true&amp;limit=1000&amp;SLT_DATF=
        /// followed by the eight-digit yyyyMMdd date.
        /// </summary>
        public FetchData<List<LabelOrderContract>> GetLabelOrders(string vendorId, bool isPrinted, OrderOriginType originType, DateTime fromDate, int limit = 1000, BisonListFilter filter = null)
        {
            var vendor = "";
            if (!string.IsNullOrEmpty(vendorId))
                vendor = "&SLT_LNR=" + vendorId;

            var orderOrigin = "";
            // An origin whose numeric value is negative leaves SLT_OUR out altogether; zero is
            // still sent.
            if ((int)originType >= 0)
                orderOrigin = "&SLT_OUR=" + ((int)originType);

            // bool.ToString yields True or False, so ToLower is what turns it into the lowercase
            // true or false in the query.
            var baseService = string.Format("WS/WEB3300?method=list{0}{4}&SLT_PRT={1}&limit={2}&SLT_DATF={3}", vendor, isPrinted.ToString().ToLower(), limit, fromDate.ToString("yyyyMMdd"), orderOrigin);
            var service = ApplyParametersToApiDomain(baseService, filter);
            var data = _request.GetData<List<LabelOrderBisonContract>>(service);

            return FetchDataFactory<List<LabelOrderBisonContract>, List<LabelOrderContract>>.Create(data, data.data.Select(x => new LabelOrderContract(x)).ToList());
        }

        /// <summary>
        /// A null purchaseOrderFilter sends the bare list call; otherwise its ToString text is
        /// inserted verbatim ahead of the format flag and paging parameters.
        /// </summary>
        public FetchData<List<PurchaseOrderContract>> GetPurchaseOrders(BisonListFilter filter = null, PurchaseOrderFilter purchaseOrderFilter = null)
        {
            var service = "WS/WEB2000?method=list";

            if (purchaseOrderFilter != null)
                service += purchaseOrderFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<PurchaseOrderBisonContract>>(url);

            return FetchDataFactory<List<PurchaseOrderBisonContract>, List<PurchaseOrderContract>>.Create(data, data.data.Select(x => new PurchaseOrderContract(x)).ToList());
        }

        /// <summary>
        /// Same filter-object construction as GetPurchaseOrders, on WEB3400, with each raw row
        /// mapped to one PricePerDayAndCultureContract.
        /// </summary>
        public FetchData<List<PricePerDayAndCultureContract>> GetPricesPerDayAndCulture(BisonListFilter filter = null, PricesPerDayAndCultureFilter methodFilter = null)
        {
            var service = "WS/WEB3400?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<PricePerDayAndCultureBisonContract>>(url);

            return FetchDataFactory<List<PricePerDayAndCultureBisonContract>,
                    List<PricePerDayAndCultureContract>>.Create(data,
                        data.data.Select(x => new PricePerDayAndCultureContract(x)).ToList());
        }

        /// <summary>
        /// Same construction on WEB3500; the CurrentDeliveriesFilter text, when present, precedes
        /// _format=json.
        /// </summary>
        public FetchData<List<CurrentDeliveryContract>> GetCurrentDeliveries(BisonListFilter filter = null, CurrentDeliveriesFilter methodFilter = null)
        {
            var service = "WS/WEB3500?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<CurrentDeliveryBisonContract>>(url);

            return FetchDataFactory<List<CurrentDeliveryBisonContract>, List<CurrentDeliveryContract>>.Create(data, data.data.Select(x => new CurrentDeliveryContract(x)).ToList());
        }

        /// <summary>
        /// Customers have no method-specific filter, so only the sorting and paging from
        /// BisonListFilter narrow the list.
        /// </summary>
        public FetchData<List<CustomerContract>> GetCustomers(BisonListFilter filter = null)
        {
            var service = "WS/WEB8100?method=list";
            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<CustomerBisonContract>>(url);

            return FetchDataFactory<List<CustomerBisonContract>, List<CustomerContract>>.Create(data, data.data.Select(x => new CustomerContract(x)).ToList());
        }

        /// <summary>
        /// History and ongoing orders live on separate endpoints, WEB8300 and WEB8200. Both are
        /// built the same way, and each has a single-item get counterpart further down.
        /// </summary>
        public FetchData<List<OrderHistoryContract>> GetOrdersHistory(BisonListFilter filter = null, OrderHistoryFilter methodFilter = null)
        {
            var service = "WS/WEB8300?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<OrderHistoryBisonContract>>(url);

            return FetchDataFactory<List<OrderHistoryBisonContract>,
                        List<OrderHistoryContract>>.Create(data,
                            data.data.Select(x => new OrderHistoryContract(x)).ToList());
        }

        public FetchData<List<OrderOngoingContract>> GetOrdersOngoing(BisonListFilter filter = null, OrderOnGoingFilter methodFilter = null)
        {
            var service = "WS/WEB8200?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<OrderOngoingBisonContract>>(url);

            return FetchDataFactory<List<OrderOngoingBisonContract>,
                        List<OrderOngoingContract>>.Create(data,
                            data.data.Select(x => new OrderOngoingContract(x)).ToList());
        }

        /// <summary>
        /// Same construction on WEB3600; GetReturnReasons reads the related WEB3601 list.
        /// </summary>
        public FetchData<List<ReturnShipmentContract>> GetReturnShipments(BisonListFilter filter = null, ReturnShipmentFilter methodFilter = null)
        {
            var service = "WS/WEB3600?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<ReturnShipmentBisonContract>>(url);

            return FetchDataFactory<List<ReturnShipmentBisonContract>,
                        List<ReturnShipmentContract>>.Create(data,
                            data.data.Select(x => new ReturnShipmentContract(x)).ToList());
        }

        /// <summary>
        /// Returns FreightDocumentContract items, as do GetFreightDocumentsBelongingDocNumber and
        /// GetFreightDocumentsForVendor, since all three read FreightDocumentBisonContract lists.
        /// </summary>
        public FetchData<List<FreightDocumentContract>> GetFreightDocuments(BisonListFilter filter = null, FreightDocumentFilter methodFilter = null)
        {
            var service = "WS/WEB7000?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<FreightDocumentBisonContract>>(url);

            return FetchDataFactory<List<FreightDocumentBisonContract>,
                        List<FreightDocumentContract>>.Create(data,
                            data.data.Select(x => new FreightDocumentContract(x)).ToList());
        }

        /// <summary>
        /// Built exactly like GetFreightDocuments; only the endpoint path and the filter type
        /// differ.
        /// </summary>
        public FetchData<List<FreightDocumentContract>> GetFreightDocumentsBelongingDocNumber(BisonListFilter filter = null, FreightDocumentBelongingDocNumberFilter methodFilter = null)
        {
            var service = "WS/WEBXXXX?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<FreightDocumentBisonContract>>(url);

            return FetchDataFactory<List<FreightDocumentBisonContract>,
                        List<FreightDocumentContract>>.Create(data,
                            data.data.Select(x => new FreightDocumentContract(x)).ToList());
        }

        /// <summary>
        /// Lines are fetched from WEB3710 with the same filter-object construction, each row mapped
        /// to one FreightDocumentLineContract.
        /// </summary>
        public FetchData<List<FreightDocumentLineContract>> GetFreightDocumentLines(BisonListFilter filter = null, FreightDocumentLineFilter methodFilter = null)
        {
            var service = "WS/WEB3710?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<FreightDocumentLineBisonContract>>(url);

            return FetchDataFactory<List<FreightDocumentLineBisonContract>,
                        List<FreightDocumentLineContract>>.Create(data,
                            data.data.Select(x => new FreightDocumentLineContract(x)).ToList());
        }

        /// <summary>
        /// Unlike the other single-item getters, an empty or null freightNumber throws nothing. PLN
        /// is simply left out and the get call goes out without it.
        /// </summary>
        public FetchData<FreightDocumentContract> GetFreightDocument(string freightNumber)
        {
            var service = "WS/WEB3700?method=get";

            if (!string.IsNullOrEmpty(freightNumber))
                service += "&PLN=" + freightNumber;

            var url = ApplyParametersToApiDomain(service);
            var data = _request.GetData<FreightDocumentBisonContract>(url);

            return FetchDataFactory<FreightDocumentBisonContract,
                    FreightDocumentContract>.Create(data, new FreightDocumentContract(data.data));
        }

        /// <summary>
        /// WEB3700 is called with several method values in this class: get, listdat for dates, list
        /// for PDF entries and getpdf for the file itself. WEB3800 is used the same way for quality
        /// documents.
        /// </summary>
        public FetchData<List<FreightPdfDocumentDateContract>> GetFreightPdfDocumentDates(BisonListFilter filter = null, FreightPdfDocumentDateFilter methodFilter = null)
        {
            var service = "WS/WEB3700?method=listdat";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<FreightPdfDocumentDateBisonContract>>(url);

            return FetchDataFactory<List<FreightPdfDocumentDateBisonContract>,
                       List<FreightPdfDocumentDateContract>>.Create(data,
                           data.data.Select(x => new FreightPdfDocumentDateContract(x)).ToList());
        }

        public FetchData<List<FreightPdfDocumentContract>> GetFreightPdfDocuments(BisonListFilter filter = null, FreightPdfDocumentFilter methodFilter = null)
        {
            var service = "WS/WEB3700?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<FreightPdfDocumentBisonContract>>(url);

            return FetchDataFactory<List<FreightPdfDocumentBisonContract>,
                        List<FreightPdfDocumentContract>>.Create(data,
                            data.data.Select(x => new FreightPdfDocumentContract(x)).ToList());
        }

        /// <summary>
        /// Mirrors GetFreightPdfDocumentDates on WEB3800 with listdat.
        /// </summary>
        public FetchData<List<QualityPdfDocumentDateContract>> GetQualityPdfDocumentDates(BisonListFilter filter = null, QualityPdfDocumentDateFilter methodFilter = null)
        {
            var service = "WS/WEB3800?method=listdat";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<QualityPdfDocumentDateBisonContract>>(url);

            return FetchDataFactory<List<QualityPdfDocumentDateBisonContract>,
                        List<QualityPdfDocumentDateContract>>.Create(data,
                            data.data.Select(x => new QualityPdfDocumentDateContract(x)).ToList());
        }

        /// <summary>
        /// Mirrors GetFreightPdfDocuments on WEB3800 with list.
        /// </summary>
        public FetchData<List<QualityPdfDocumentContract>> GetQualityPdfDocuments(BisonListFilter filter = null, QualityPdfDocumentFilter methodFilter = null)
        {
            var service = "WS/WEB3800?method=list";

            if (methodFilter != null)
                service += methodFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<QualityPdfDocumentBisonContract>>(url);

            return FetchDataFactory<List<QualityPdfDocumentBisonContract>,
                        List<QualityPdfDocumentContract>>.Create(data,
                            data.data.Select(x => new QualityPdfDocumentContract(x)).ToList());
        }

        /// <summary>
        /// No range check is made on entryNo; zero or negative numbers are sent as they are.
        /// </summary>
        public FetchData<OrderOngoingContract> GetOrderOngoing(int entryNo)
        {
            var service = "WS/WEB8200?method=get&SLT_ENTRYNO=" + entryNo;

            var url = ApplyParametersToApiDomain(service);
            var data = _request.GetData<OrderOngoingBisonContract>(url);

            return FetchDataFactory<OrderOngoingBisonContract,
                OrderOngoingContract>.Create(data, new OrderOngoingContract(data.data));
        }

        /// <summary>
        /// ApplyParametersToApiDomain runs first here, so the filter's text is appended after
        /// _format=json. String concatenation calls the filter's ToString, and a null filter leaves
        /// the bare get call.
        /// </summary>
        public FetchData<ShipAddressContract> GetShipAddress(ShipAddressFilter filter)
        {
            var service = ApplyParametersToApiDomain("WS/WEB8850?method=get");

            if (filter != null)
                service += filter;

            var data = _request.GetData<ShipAddressBisonContract>(service);

            return FetchDataFactory<ShipAddressBisonContract,
                    ShipAddressContract>.Create(data, new ShipAddressContract(data.data));
        }

        /// <summary>
        /// customerNo is not checked; a null value concatenates as empty text, so SLT_KNR is sent
        /// with no value.
        /// </summary>
        public FetchData<List<ShipAddressContract>> GetShipAddresses(string customerNo)
        {
            var service = "WS/WEB8850?method=list&SLT_KNR=" + customerNo;

            var url = ApplyParametersToApiDomain(service);
            var data = _request.GetData<List<ShipAddressBisonContract>>(url);

            return FetchDataFactory<List<ShipAddressBisonContract>,
                List<ShipAddressContract>>.Create(data,
                    data.data.Select(x => new ShipAddressContract(x)).ToList());
        }

        /// <summary>
        /// All three keys are always sent; null strings become empty values, and lineNo is written
        /// as its decimal number. Example: C1, D7 and 3 give
        /// ...method=get&amp;SLT_KNR=C1&amp;SLT_ANR=D7&amp;SLT_POS=3, and _format=json is then
        /// added.
        /// </summary>
        public FetchData<OrderHistoryContract> GetOrderHistory(string customerId, string documentNo, int lineNo)
        {
            var service = "WS/WEB8300?method=get&SLT_KNR=" + customerId + "&SLT_ANR=" + documentNo + "&SLT_POS=" + lineNo;

            var url = ApplyParametersToApiDomain(service);
            var data = _request.GetData<OrderHistoryBisonContract>(url);

            return FetchDataFactory<OrderHistoryBisonContract,
                        OrderHistoryContract>.Create(data, new OrderHistoryContract(data.data));
        }

        /// <summary>
        /// Reason list from WEB3601, narrowed only by the optional sorting and paging filter.
        /// </summary>
        public FetchData<List<ReturnReasonContract>> GetReturnReasons(BisonListFilter filter = null)
        {
            var service = ApplyParametersToApiDomain("WS/WEB3601?method=list", filter);
            var data = _request.GetData<List<ReturnReasonBisonContract>>(service);

            return FetchDataFactory<List<ReturnReasonBisonContract>,
                List<ReturnReasonContract>>.Create(data,
                    data.data.Select(x => new ReturnReasonContract(x)).ToList());
        }

        /// <summary>
        /// Like GetCountry, this uses the list method narrowed by SLT_KNR but deserializes a single
        /// CustomerBisonContract; GetCustomers reads the same endpoint as a list.
        /// </summary>
        public FetchData<CustomerContract> GetCustomer(string customerId)
        {
            if (string.IsNullOrEmpty(customerId))
                throw new ArgumentException("Customer id is missing");

            var service = ApplyParametersToApiDomain(
                "WS/WEB8100?method=list&SLT_KNR=" + customerId);
            var data = _request.GetData<CustomerBisonContract>(service);


            return FetchDataFactory<CustomerBisonContract, CustomerContract>.Create(data,
                new CustomerContract(data.data));
        }

        /// <summary>
        /// Both ids are required and checked in order, so a call missing both reports the vendor
        /// id. The file result is returned as GetFileData yields it, without the contract mapping
        /// the other methods perform.
        /// </summary>
        public FetchData<FileContract> GetFreightPdfBytes(string vendorId, string freightNumber)
        {
            if (string.IsNullOrEmpty(vendorId))
                throw new ArgumentException("vendor id is missing");

            if (string.IsNullOrEmpty(freightNumber))
                throw new ArgumentException("freightNumber is missing");

            var service = ApplyParametersToApiDomain("WS/WEB3700?method=getpdf&SLT_LNR=" + vendorId + "&SLT_PLN=" + freightNumber);
            return _request.GetFileData(service);
        }

        /// <summary>
        /// Same checks and flow as GetFreightPdfBytes, using WEB3800 with SLT_QCID instead of
        /// SLT_PLN.
        /// </summary>
        public FetchData<FileContract> GetQualityPdfBytes(string vendorId, string qualityId)
        {
            if (string.IsNullOrEmpty(vendorId))
                throw new ArgumentException("vendor id is missing");

            if (string.IsNullOrEmpty(qualityId))
                throw new ArgumentException("Quality id is missing");

            var service = ApplyParametersToApiDomain("WS/WEB3800?method=getpdf&SLT_LNR=" + vendorId + "&SLT_QCID=" + qualityId);
            return _request.GetFileData(service);
        }

        /// <summary>
        /// Purchase invoice headers come from WEB2010 and their lines from WEB2011; both use the
        /// filter-object construction.
        /// </summary>
        public FetchData<List<PurchaseInvoiceOrderHeaderContract>> GetPurchaseInvOrderHeaders(BisonListFilter filter = null
            , PurchaseInvOrderHeadersFilter purchaseInvOrderHeadersFilter = null)
        {
            var service = "WS/WEB2010?method=list";

            if (purchaseInvOrderHeadersFilter != null)
                service += purchaseInvOrderHeadersFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<PurchaseInvoiceOrderHeaderBisonContract>>(url);

            return FetchDataFactory<List<PurchaseInvoiceOrderHeaderBisonContract>, List<PurchaseInvoiceOrderHeaderContract>>.Create(data, data.data.Select(x => new PurchaseInvoiceOrderHeaderContract(x)).ToList());
        }

        /// <summary>
        /// The parameters here are FRNR and LNR, without the SLT_ prefix, and neither is validated
        /// before being appended.
        /// </summary>
        public FetchData<List<ArrangeFreightDocumentContract>> GetArrangeFreightDocumentLines(string freightDocumentNumber, string vendorId)
        {
            var service = "WS/WEB3320?method=listrows&FRNR=" + freightDocumentNumber + "&LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(service);
            var data = _request.GetData<List<ArrangeFreightDocumentBisonContract>>(url);

            return FetchDataFactory<List<ArrangeFreightDocumentBisonContract>,
                List<ArrangeFreightDocumentContract>>.Create(data,
                    data.data.Select(x => new ArrangeFreightDocumentContract(x)).ToList());
        }

        /// <summary>
        /// Looks up one pallet item through the getsscc method; sscc and vendorId are appended as
        /// given, without checks.
        /// </summary>
        public FetchData<ArrangePalletSsccContract> GetArrangePalletSsccItem(string sscc, string vendorId)
        {
            var service = "WS/WEB3320?method=getsscc&SSCC=" + sscc + "&LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(service);
            var data = _request.GetData<ArrangePalletSsccBisonContract>(url);

            return FetchDataFactory<ArrangePalletSsccBisonContract,
                    ArrangePalletSsccContract>.Create(data,
                        new ArrangePalletSsccContract(data.data));
        }

        /// <summary>
        /// The vendor parameter is appended after the method filter's text and before
        /// ApplyParametersToApiDomain, so it always follows that text. methodFilter has no default
        /// but may still be null.
        /// </summary>
        public FetchData<List<FreightDocumentContract>> GetFreightDocumentsForVendor(string vendorId, FreightDocumentFilter methodFilter,
            BisonListFilter filter = null)
        {
            var service = "WS/WEB3330?method=list";

            if(methodFilter != null)
                service += methodFilter.ToString();

            service += "&SLT_LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<FreightDocumentBisonContract>>(url);

            return FetchDataFactory<List<FreightDocumentBisonContract>,
                List<FreightDocumentContract>>.Create(data,
                    data.data.Select(x => new FreightDocumentContract(x)).ToList());

        }

        /// <summary>
        /// Same construction as GetPurchaseInvOrderHeaders, on WEB2011, mapping each row to one
        /// PurchaseInvoiceOrderLineContract.
        /// </summary>
        public FetchData<List<PurchaseInvoiceOrderLineContract>> GetPurchaseInvOrderLines(BisonListFilter filter = null
    , PurchaseInvOrderLinesFilter purchaseInvOrderLinesFilter = null)
        {
            var service = "WS/WEB2011?method=list";

            if (purchaseInvOrderLinesFilter != null)
                service += purchaseInvOrderLinesFilter.ToString();

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<PurchaseInvoiceOrderLineBisonContract>>(url);

            return FetchDataFactory<List<PurchaseInvoiceOrderLineBisonContract>, List<PurchaseInvoiceOrderLineContract>>.Create(data, data.data.Select(x => new PurchaseInvoiceOrderLineContract(x)).ToList());
        }

        /// <summary>
        /// producePalletFilter is concatenated directly, which calls its ToString. LNR with
        /// vendorId is always added after it and before the format flag.
        /// </summary>
        public FetchData<List<ProducePalletContract>> GetProducedPallets(string vendorId, BisonListFilter filter = null, ProducePalletFilter producePalletFilter = null)
        {
            var service = "WS/WEB3311?method=list";

            if (producePalletFilter != null)
                service += producePalletFilter;
            service += "&LNR=" + vendorId;
            
            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<ProducePalletBisonContract>>(url);

            return FetchDataFactory<List<ProducePalletBisonContract>, List<ProducePalletContract>>.Create(data, data.data.Select(x => new ProducePalletContract(x)).ToList());
        }

        /// <summary>
        /// listbors is a separate method on the same WEB3311 endpoint as GetProducedPallets, always
        /// scoped by LNR.
        /// </summary>
        public FetchData<List<DeleteProducedPalletsReasonContract>> GetProducedPalletsDeleteReasons(string vendorId, BisonListFilter filter = null)
        {
            var service = "WS/WEB3311?method=listbors&LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(service, filter);
            var data = _request.GetData<List<DeleteProducedPalletsReasonBisonContract>>(url);

            return FetchDataFactory<List<DeleteProducedPalletsReasonBisonContract>, List<DeleteProducedPalletsReasonContract>>.Create(data, data.data.Select(x => new DeleteProducedPalletsReasonContract(x)).ToList());
        }

        /// <summary>
        /// Throws for a null or empty barcode, then sends it as BAR on the getbar method of WEB3310
        /// and maps the single result.
        /// </summary>
        public FetchData<PalletInformationContract> GetPalletInformation(string palletBarcode)
        {
            if (string.IsNullOrEmpty(palletBarcode))
                throw new ArgumentException("Pallet barcode is missing");

            var service = ApplyParametersToApiDomain(
                "WS/WEB3310?method=getbar&BAR=" + palletBarcode);
            var data = _request.GetData<PalletInformationBisonContract>(service);

            return FetchDataFactory<PalletInformationBisonContract, PalletInformationContract>.Create(data,
                new PalletInformationContract(data.data));
        }

        /// <summary>
        /// Turns a relative service path into the full request URL. The steps run in a fixed order:
        /// domain prefix, then _format=json unless already present, then, only when a filter is
        /// given, orderBy, orderDir, start and limit. Example: WS/WEB3601?method=list with
        /// OrderByProperty Code, SortType Desc, Skip 20 and Take 10 gives domain +
        /// WS/WEB3601?method=list&amp;_format=json&amp;orderBy=Code&amp;orderDir=desc&amp;start=20&amp;limit=10.
        /// </summary>
        private string ApplyParametersToApiDomain(string service, BisonListFilter filter = null)
        {
            var url = _apiDomain + service;

            // A path that already contains &_format=json does not get a second copy. The check is
            // only for that exact text, including the leading ampersand.
            if (!url.Contains("&_format=json"))
                url += "&_format=json";

            if (filter == null)
                return url;

            if (!string.IsNullOrEmpty(filter.OrderByProperty))
                url += "&orderBy=" + filter.OrderByProperty;
            // Only Asc and Desc add orderDir; any other SortTypes value falls through the switch,
            // and no direction is sent.
            switch (filter.SortType)
            {
                case SortTypes.Asc:
                    url += "&orderDir=asc";
                    break;
                case SortTypes.Desc:
                    url += "&orderDir=desc";
                    break;
            }

            // Skip and Take are nullable: zero is a value and is sent as start=0 or limit=0, and
            // only null leaves them out.
            if (filter.Skip.HasValue)
                url += "&start=" + filter.Skip.Value;

            if (filter.Take.HasValue)
                url += "&limit=" + filter.Take.Value;

            return url;
        }


        /// <summary>
        /// Rejects a null or empty vendorId, then sets that same id as SourceVendorId on every
        /// mapped contract before wrapping, so each item carries the vendor it was requested for.
        /// </summary>
        public FetchData<List<VendorToVendorConnectionContract>> GetVendorToVendorConnections(string vendorId)
        {
            if (string.IsNullOrEmpty(vendorId))
                throw new ArgumentException("Vendor id is missing");

            var service = ApplyParametersToApiDomain(
                "WS/WEB3110?method=list&SLT_LNR=" + vendorId);
            var data = _request.GetData<List<VendorToVendorConnectionBisonContract>>(service);

            // ToList materializes the contracts first, so the loop below changes the very objects
            // handed to FetchDataFactory. Re-enumerating a lazy Select would build fresh objects
            // without SourceVendorId.
            var contracts = data.data.Select(x => new VendorToVendorConnectionContract(x)).ToList();

            foreach (var vendor in contracts)
                vendor.SourceVendorId = vendorId;

            return FetchDataFactory<List<VendorToVendorConnectionBisonContract>, List<VendorToVendorConnectionContract>>.Create(data, contracts);
        }

        /// <summary>
        /// Takes no filter, so only _format=json is added to the APPSIZE list request.
        /// </summary>
        public FetchData<List<AppleSizeContract>> GetAppleSizes()
        {
            var service = ApplyParametersToApiDomain("WS/WEB3090?method=list&TYP=APPSIZE");
            var data = _request.GetData<List<AppleSizeBisonContract>>(service);

            var contracts = data.data.Select(x => new AppleSizeContract(x)).ToList();
            return FetchDataFactory<List<AppleSizeBisonContract>, List<AppleSizeContract>>.Create(data, contracts);
        }

        /// <summary>
        /// The date is formatted by BisonConvertHelper rather than by the yyyyMMdd format string
        /// used in GetLabelOrders; dispatcherId is appended unchecked as SLT_SPED.
        /// </summary>
        public FetchData<List<TransportPlaningOutContract>> GetTransportPlaningOutList(DateTime date, string dispatcherId)
        {
            var service = ApplyParametersToApiDomain("WS/WEB5510?method=list&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) + "&SLT_SPED=" + dispatcherId);
            var data = _request.GetData<List<TransportPlaningOutBisonContract>>(service);

            var contracts = data.data.Select(x => new TransportPlaningOutContract(x)).ToList();

            return FetchDataFactory<List<TransportPlaningOutBisonContract>, List<TransportPlaningOutContract>>.Create(data, contracts);
        }

        /// <summary>
        /// Inbound counterpart of GetTransportPlaningOutList, identical except for the WEB5500
        /// endpoint and its contract types.
        /// </summary>
        public FetchData<List<TransportPlaningInContract>> GetTransportPlaningInList(DateTime date, string dispatcherId)
        {
            var service = ApplyParametersToApiDomain("WS/WEB5500?method=list&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) + "&SLT_SPED=" + dispatcherId);
            var data = _request.GetData<List<TransportPlaningInBisonContract>>(service);

            var contracts = data.data.Select(x => new TransportPlaningInContract(x)).ToList();

            return FetchDataFactory<List<TransportPlaningInBisonContract>, List<TransportPlaningInContract>>.Create(data, contracts);
        }
    }
}
