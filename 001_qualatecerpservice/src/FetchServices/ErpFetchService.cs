/*
 * Reads records from the ERP web service and converts each response into the application's
 * contract types. Most public methods follow the same path: they build a relative service path
 * with its query parameters, pass it to ApplyParametersToApiDomain (which adds the configured
 * domain, the _format=json parameter, and paging and sorting from an optional BisonListFilter),
 * and fetch the result through the shared request service. The deserialized Bison contracts are
 * then mapped one by one into contracts, and ErpFetchDataFactory.Create wraps them together with
 * the raw response. Sync methods also add modification-date bounds and default ordering through
 * ApplyDatePeriodTimeFilterToApiDomain. A few methods run a second pass that turns nested dynamic
 * fields into typed lists. The only state is the two readonly values injected through the
 * constructor.
 */
using System.Linq;
using QualaTec.Auth.Contract.Models;
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using System.Collections.Generic;
using System;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.Helpers;
using QualaTec.Erp.Service.BisonContracts.Types;

namespace QualaTec.Erp.Service.FetchServices
{
    /// <summary>
    /// Each call builds its URL in local variables and only reads the two readonly fields, so calls
    /// do not affect one another through this class.
    /// </summary>
    public class ErpFetchService : IErpFetchService
    {
        /// <summary>
        /// Makes every request this class issues. GetData returns JSON results as one record or a
        /// list, GetFileData serves the PDF downloads, and ConvertDynamicToListJson types nested
        /// lists that stay dynamic after the first deserialization.
        /// </summary>
        private readonly ISharedErpRequestService _requestService;
        /// <summary>
        /// Put in front of every service path by plain concatenation. The paths start with "WS/"
        /// and have no leading slash, so any separator must already be part of this value.
        /// </summary>
        private readonly string _apiDomain;

        /// <summary>
        /// Stores both values as given, without checks. A null request service only fails with a
        /// NullReferenceException on the first fetch, and a null domain concatenates as an empty
        /// string.
        /// </summary>
        public ErpFetchService(ISharedErpRequestService sharedRequestService, string apiDomain)
        {
            _requestService = sharedRequestService;
            _apiDomain = apiDomain;
        }

        public ErpFetchDataResult<CountryContract> GetCountry(string countryRegionCode)
        {
            // Null and empty codes are rejected before a URL is built. Whitespace-only codes pass
            // and are sent as they are.
            if (string.IsNullOrEmpty(countryRegionCode))
            {
                throw new ArgumentException("Country region code is missing");
            }

            // The code is placed in the query exactly as given. The list method is called, but the
            // response is deserialized as a single CountryBisonContract.
            var url = ApplyParametersToApiDomain("WS/WEB3010?method=list&SLT_LNDK=" + countryRegionCode);

            var data = _requestService.GetData<CountryBisonContract>(url);

            // The contract is built from data.data before Create runs, so a null response from
            // GetData throws a NullReferenceException here rather than inside the factory.
            return ErpFetchDataFactory<CountryBisonContract, CountryContract>.Create(data, new CountryContract(data.data));
        }

        public ErpFetchDataResult<List<CountryContract>> GetCountries(BisonListFilter filter = null)
        {
            // With a filter, the caller controls paging and sorting. For example, OrderByProperty
            // Name, SortType Asc, Skip 20 and Take 10 append
            // &orderBy=Name&orderDir=asc&start=20&limit=10 after &_format=json.
            var url = ApplyParametersToApiDomain("WS/WEB3010?method=list", filter);

            var data = _requestService.GetData<List<CountryBisonContract>>(url);

            // ToList runs the mapping before Create is called. A null data list makes Select throw
            // ArgumentNullException, and an empty list gives an empty contract list.
            return ErpFetchDataFactory<List<CountryBisonContract>, List<CountryContract>>.Create(
                data,
                data.data.Select(x => new CountryContract(x)).ToList());
        }

        public ErpFetchDataResult<List<PotatoSortContract>> GetPotatoSorts(BisonListFilter filter = null)
        {
            // WEB3090 serves several lookup lists. This method, GetPotatoSizes and GetAppleSizes
            // differ only in the TYP value they send.
            var url = ApplyParametersToApiDomain("WS/WEB3090?method=list&TYP=POTSORT", filter);

            var data = _requestService.GetData<List<PotatoSortBisonContract>>(url);

            return ErpFetchDataFactory<List<PotatoSortBisonContract>, List<PotatoSortContract>>.Create(
                data,
                data.data.Select(x => new PotatoSortContract(x)).ToList());
        }

        public ErpFetchDataResult<List<PotatoSizeContract>> GetPotatoSizes(BisonListFilter filter = null)
        {
            // Same endpoint as GetPotatoSorts, with TYP=POTSIZE and its own contract pair.
            var url = ApplyParametersToApiDomain("WS/WEB3090?method=list&TYP=POTSIZE", filter);

            var data = _requestService.GetData<List<PotatoSizeBisonContract>>(url);

            return ErpFetchDataFactory<List<PotatoSizeBisonContract>, List<PotatoSizeContract>>.Create(
                data,
                data.data.Select(x => new PotatoSizeContract(x)).ToList());
        }

        public ErpFetchDataResult<List<CultureContract>> GetCultures(bool onlyPublic = false, BisonListFilter filter = null)
        {
            // The filter is applied first, so the format and paging parameters come before the
            // optional public flag.
            string baseUrl = ApplyParametersToApiDomain("WS/WEB3000?method=list", filter);
            // When onlyPublic is false, no SLT_PUB is sent at all (not SLT_PUB=false), so the
            // server's default applies.
            if (onlyPublic)
            {
                baseUrl = baseUrl + "&SLT_PUB=true";
            }

            var data = _requestService.GetData<List<CultureBisonContract>>(baseUrl);

            return ErpFetchDataFactory<List<CultureBisonContract>, List<CultureContract>>.Create(
                data,
                data.data.Select(x => new CultureContract(x)).ToList());
        }

        public ErpFetchDataResult<VendorContract> GetVendor(string vendorFilterId)
        {
            // Rejects null and empty ids before any request is made.
            if (string.IsNullOrEmpty(vendorFilterId))
            {
                throw new ArgumentException("Vendor id is missing");
            }

            // The list method is called with a vendor id filter, but the response is read as one
            // VendorBisonContract.
            var url = ApplyParametersToApiDomain("WS/WEB3100?method=list&SLT_LNR=" + vendorFilterId);

            var data = _requestService.GetData<VendorBisonContract>(url);

            return ErpFetchDataFactory<VendorBisonContract, VendorContract>.Create(data, new VendorContract(data.data));
        }

        public ErpFetchDataResult<List<VendorContract>> GetVendors(string cultureId = null, bool onlyPublic = false, BisonListFilter filter = null)
        {
            // Culture id and public flag are both optional. An empty culture id and a false flag
            // each add nothing to the query.
            string baseUrl = ApplyParametersToApiDomain("WS/WEB3100?method=list", filter);
            if (!string.IsNullOrEmpty(cultureId))
            {
                baseUrl = baseUrl + "&SLT_PGR=" + cultureId;
            }
            if (onlyPublic)
            {
                baseUrl = baseUrl + "&SLT_PUB=true";
            }

            var data = _requestService.GetData<List<VendorBisonContract>>(baseUrl);

            return ErpFetchDataFactory<List<VendorBisonContract>, List<VendorContract>>.Create(
                data,
                data.data.Select(x => new VendorContract(x)).ToList());
        }

        public ErpFetchDataResult<List<VendorCultureConnectionContract>> GetVendorCultureConnections(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, bool? member = null, bool onlyPublic = false)
        {
            // Every extra filter is added only when it carries a value. With no arguments the call
            // asks for the plain list with just the format parameter.
            string baseUrl = ApplyParametersToApiDomain("WS/WEB3200?method=list", filter);
            if (!string.IsNullOrEmpty(cultureIdFilter))
            {
                baseUrl = baseUrl + "&SLT_PGR=" + cultureIdFilter;
            }
            if (!string.IsNullOrEmpty(vendorIdFilter))
            {
                baseUrl = baseUrl + "&SLT_LNR=" + vendorIdFilter;
            }
            // member is tri-state: null sends no SLT_MS, true sends 1 and false sends 0.
            // GetArticles writes its SLT_TR flag as true/false text instead.
            if (member.HasValue)
            {
                baseUrl = baseUrl + "&SLT_MS=" + (member.Value ? "1" : "0");
            }
            if (onlyPublic)
            {
                baseUrl = baseUrl + "&SLT_PUB=true";
            }

            var data = _requestService.GetData<List<VendorCultureConnectionBisonContract>>(baseUrl);

            return ErpFetchDataFactory<List<VendorCultureConnectionBisonContract>, List<VendorCultureConnectionContract>>.Create(
                data,
                data.data.Select(x => new VendorCultureConnectionContract(x)).ToList());
        }

        public ErpFetchDataResult<List<VendorSubCultureConnectionContract>> GetVendorSubCultureConnections(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null)
        {
            // Same pattern as GetVendorCultureConnections, but without the membership and public
            // filters.
            string baseUrl = ApplyParametersToApiDomain("WS/WEB3210?method=list", filter);
            if (!string.IsNullOrEmpty(cultureIdFilter))
            {
                baseUrl = baseUrl + "&SLT_PGR=" + cultureIdFilter;
            }
            if (!string.IsNullOrEmpty(vendorIdFilter))
            {
                baseUrl = baseUrl + "&SLT_LNR=" + vendorIdFilter;
            }

            var data = _requestService.GetData<List<VendorSubCultureConnectionBisonContract>>(baseUrl);

            return ErpFetchDataFactory<List<VendorSubCultureConnectionBisonContract>, List<VendorSubCultureConnectionContract>>.Create(
                data,
                data.data.Select(x => new VendorSubCultureConnectionContract(x)).ToList());
        }

        public ErpFetchDataResult<ArticleContract> GetArticle(string articleId, string vendorId = null)
        {
            // articleId is not checked. A null value concatenates as an empty string, and the get
            // call still goes out with an empty SLT_AID.
            var url = ApplyParametersToApiDomain("WS/WEB3120?method=get&SLT_AID=" + articleId);
            // The vendor id is added to the finished URL, so it follows the format parameter.
            if (!string.IsNullOrEmpty(vendorId))
            {
                url = url + "&SLT_LNR=" + vendorId;
            }

            var data = _requestService.GetData<ArticleBisonContract>(url);

            return ErpFetchDataFactory<ArticleBisonContract, ArticleContract>.Create(data, new ArticleContract(data.data));
        }

        public ErpFetchDataResult<List<ArticleContract>> GetArticles(BisonListFilter filter = null,
                                                                     string cultureIdFilter = null,
                                                                     string vendorIdFilter = null,
                                                                     string customerIdFilter = null,
                                                                     bool? transportArticles = null)
        {
            // The filter parameters go in first. The optional article filters below are then
            // appended after them, one by one.
            string baseUrl = ApplyParametersToApiDomain("WS/WEB3120?method=list", filter);
            if (!string.IsNullOrEmpty(cultureIdFilter))
            {
                baseUrl = baseUrl + "&SLT_PGR=" + cultureIdFilter;
            }
            if (!string.IsNullOrEmpty(vendorIdFilter))
            {
                baseUrl = baseUrl + "&SLT_LNR=" + vendorIdFilter;
            }
            // The customer id is sent as KNR, without the SLT_ prefix the other filters on this
            // endpoint use.
            if (!string.IsNullOrEmpty(customerIdFilter))
            {
                baseUrl = baseUrl + "&KNR=" + customerIdFilter;
            }
            // Null leaves SLT_TR out. A value is written as lowercase true or false.
            if (transportArticles.HasValue)
            {
                baseUrl = baseUrl + "&SLT_TR=" + (transportArticles.Value ? "true" : "false");
            }

            var data = _requestService.GetData<List<ArticleBisonContract>>(baseUrl);

            return ErpFetchDataFactory<List<ArticleBisonContract>, List<ArticleContract>>.Create(
                data,
                data.data.Select(x => new ArticleContract(x)).ToList());
        }

        public ErpFetchDataResult<List<LabelOrderContract>> GetLabelOrders(BisonListFilter filter = null, LabelOrderFilter labelOrderFilter = null)
        {
            var baseParameters = "WS/WEB3300?method=list";
            // The filter's ToString output is appended straight after method=list with no
            // separator added here, so it must supply its own leading ampersands. It lands before
            // the format and paging parameters.
            if (labelOrderFilter != null)
            {
                baseParameters += labelOrderFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<LabelOrderBisonContract>>(url);

            return ErpFetchDataFactory<List<LabelOrderBisonContract>, List<LabelOrderContract>>.Create(
                data,
                data.data.Select(x => new LabelOrderContract(x)).ToList());
        }

        public ErpFetchDataResult<List<LabelOrderContract>> GetLabelOrders(string vendorId, bool isPrinted, OrderOriginType originType, DateTime fromDate, DateTime toDate, int limit = 1000, BisonListFilter filter = null)
        {
            var vendorIdBaseParameters = "";
            // An empty or null vendor id leaves the vendor out of the query instead of sending an
            // empty SLT_LNR.
            if (!string.IsNullOrEmpty(vendorId))
            {
                vendorIdBaseParameters = "&SLT_LNR=" + vendorId;
            }

            var orderOriginBaseParameters = "";
            // A negative enum value leaves SLT_OUR out entirely. Zero and above are sent as the
            // integer value, so an origin type whose value is 2 gives &SLT_OUR=2.
            if (((int)originType) >= 0)
            {
                orderOriginBaseParameters = "&SLT_OUR=" + ((int)originType).ToString();
            }

            // The placeholders are filled out of order. Fragments {0} (vendor) and {5} (origin)
            // come first, then the printed flag as lowercase text, the limit, and both dates as
            // eight-digit yyyyMMdd strings. With vendor V1, origin 2, isPrinted false and limit
            // 1000, the query begins method=list&SLT_LNR=V1&SLT_OUR=2&SLT_PRT=false&limit=1000.
            var baseParameters = string.Format("WS/WEB3300?method=list{0}{5}&SLT_PRT={1}&limit={2}&SLT_DATF={3}&SLT_DATT={4}",
                vendorIdBaseParameters, isPrinted.ToString().ToLower(), limit, fromDate.ToString("yyyyMMdd"), toDate.ToString("yyyyMMdd"), orderOriginBaseParameters);

            // The format and any filter parameters are added only after the whole date and flag
            // query is in place.
            var url = ApplyParametersToApiDomain(baseParameters, filter);
            var data = _requestService.GetData<List<LabelOrderBisonContract>>(url);

            return ErpFetchDataFactory<List<LabelOrderBisonContract>, List<LabelOrderContract>>.Create(
                data, data.data.Select(x => new LabelOrderContract(x)).ToList());
        }

        public ErpFetchDataResult<List<LabelOrderContract>> GetLabelOrders(string vendorId, List<int> labelOrderIds, BisonListFilter filter = null)
        {
            var vendorIdBaseParameters = "";
            // As in the dated overload, the vendor fragment is empty unless a vendor id is given.
            if (!string.IsNullOrEmpty(vendorId))
            {
                vendorIdBaseParameters = "&SLT_LNR=" + vendorId;
            }

            // Ids are joined by a comma and an encoded space, so [5, 7, 9] becomes
            // SLT_EID=5,%207,%209. An empty list sends an empty SLT_EID, and a null list makes
            // string.Join throw ArgumentNullException.
            var baseParameters = string.Format("WS/WEB3300?method=list{0}&SLT_EID={1}",
                vendorIdBaseParameters, string.Join(",%20", labelOrderIds));

            var url = ApplyParametersToApiDomain(baseParameters, filter);
            var data = _requestService.GetData<List<LabelOrderBisonContract>>(url);

            return ErpFetchDataFactory<List<LabelOrderBisonContract>, List<LabelOrderContract>>.Create(
                data, data.data.Select(x => new LabelOrderContract(x)).ToList());
        }

        public ErpFetchDataResult<LabelOrderContract> GetLabelOrder(string vendorId, int labelOrderId, BisonListFilter filter = null)
        {
            var vendorIdBaseParameters = "";
            if (!string.IsNullOrEmpty(vendorId))
            {
                vendorIdBaseParameters = "&SLT_LNR=" + vendorId;
            }

            // Same endpoint and parameter as the id-list overload, but with one int id. The
            // response is deserialized as a single LabelOrderBisonContract.
            var baseParameters = string.Format("WS/WEB3300?method=list{0}&SLT_EID={1}",
                vendorIdBaseParameters, labelOrderId);

            var url = ApplyParametersToApiDomain(baseParameters, filter);
            var data = _requestService.GetData<LabelOrderBisonContract>(url);

            return ErpFetchDataFactory<LabelOrderBisonContract, LabelOrderContract>.Create(
                data, new LabelOrderContract(data.data));
        }

        /// <summary>
        /// Builds the same query as the dated GetLabelOrders overload. It differs in its default
        /// limit of 5000 and in mapping to the smaller LabelOrderMinimalContract.
        /// </summary>
        public ErpFetchDataResult<List<LabelOrderMinimalContract>> GetLabelOrdersMinimal(string vendorId, bool isPrinted, OrderOriginType originType, DateTime fromDate, DateTime toDate, int limit = 5000, BisonListFilter filter = null)
        {
            var vendorIdBaseParameters = "";
            if (!string.IsNullOrEmpty(vendorId))
            {
                vendorIdBaseParameters = "&SLT_LNR=" + vendorId;
            }

            var orderOriginBaseParameters = "";
            if (((int)originType) >= 0)
            {
                orderOriginBaseParameters = "&SLT_OUR=" + ((int)originType).ToString();
            }

            // Same placeholder order as the full overload: vendor and origin fragments first, then
            // printed flag, limit, from date and to date.
            var baseParameters = string.Format("WS/WEB3300?method=list{0}{5}&SLT_PRT={1}&limit={2}&SLT_DATF={3}&SLT_DATT={4}",
                vendorIdBaseParameters, isPrinted.ToString().ToLower(), limit, fromDate.ToString("yyyyMMdd"), toDate.ToString("yyyyMMdd"), orderOriginBaseParameters);

            var url = ApplyParametersToApiDomain(baseParameters, filter);
            var data = _requestService.GetData<List<LabelOrderMinimalBisonContract>>(url);

            return ErpFetchDataFactory<List<LabelOrderMinimalBisonContract>, List<LabelOrderMinimalContract>>.Create(
                data, data.data.Select(x => new LabelOrderMinimalContract(x)).ToList());
        }

        public ErpFetchDataResult<List<PurchaseOrderContract>> GetPurchaseOrders(BisonListFilter filter = null, PurchaseOrderFilter purchaseOrderFilter = null)
        {
            var baseParameters = "WS/WEB2000?method=list";
            // The purchase order filter's text goes before ApplyParametersToApiDomain, so it
            // precedes the format and paging parameters.
            if (purchaseOrderFilter != null)
            {
                baseParameters += purchaseOrderFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<PurchaseOrderBisonContract>>(url);

            return ErpFetchDataFactory<List<PurchaseOrderBisonContract>, List<PurchaseOrderContract>>.Create(
                data,
                data.data.Select(x => new PurchaseOrderContract(x)).ToList());
        }

        public ErpFetchDataResult<List<PricePerDayAndCultureContract>> GetPricesPerDayAndCulture(BisonListFilter filter = null, PricesPerDayAndCultureFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB3400?method=list";
            // Like the other filtered list methods, a null method filter just sends method=list
            // with format and paging.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<PricePerDayAndCultureBisonContract>>(url);

            return ErpFetchDataFactory<List<PricePerDayAndCultureBisonContract>, List<PricePerDayAndCultureContract>>.Create(
                data,
                data.data.Select(x => new PricePerDayAndCultureContract(x)).ToList());
        }

        public ErpFetchDataResult<List<DeliveryStatisticContract>> GetDeliveryStatistics(BisonListFilter filter = null, DeliveryStatisticsFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB3520?method=list";
            // Same pattern as GetPricesPerDayAndCulture, on the delivery statistics endpoint.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<DeliveryStatisticBisonContract>>(url);

            return ErpFetchDataFactory<List<DeliveryStatisticBisonContract>, List<DeliveryStatisticContract>>.Create(
                data,
                data.data.Select(x => new DeliveryStatisticContract(x)).ToList());
        }

        public ErpFetchDataResult<List<ForecastContract>> GetForecastList(string vendorId, int week, string cultureId, string subCultureId, BisonListFilter filter = null)
        {
            // All four values are concatenated without checks. A null string becomes an empty
            // value, so a null subCultureId still sends SLT_SPGR with nothing after it. week is
            // written in decimal.
            var baseParameters = "WS/WEB3510?method=list&SLT_LNR=" + vendorId + "&SLT_WEEK=" + week + "&SLT_PGR=" + cultureId + "&SLT_SPGR=" + subCultureId;

            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<ForecastBisonContract>>(url);

            return ErpFetchDataFactory<List<ForecastBisonContract>, List<ForecastContract>>.Create(
                data,
                data.data.Select(x => new ForecastContract(x)).ToList());
        }

        public ErpFetchDataResult<List<CurrentDeliveryContract>> GetCurrentDeliveries(BisonListFilter filter = null, CurrentDeliveriesFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB3500?method=list";
            // Method filter text first, then format and paging through ApplyParametersToApiDomain.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<CurrentDeliveryBisonContract>>(url);

            return ErpFetchDataFactory<List<CurrentDeliveryBisonContract>, List<CurrentDeliveryContract>>.Create(
                data,
                data.data.Select(x => new CurrentDeliveryContract(x)).ToList());
        }

        public ErpFetchDataResult<List<CustomerContract>> GetCustomers(BisonListFilter filter = null)
        {
            // Same endpoint as GetCustomer, which adds SLT_KNR and reads a single record instead
            // of a list.
            var baseParameters = "WS/WEB8100?method=list";
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<CustomerBisonContract>>(url);

            return ErpFetchDataFactory<List<CustomerBisonContract>, List<CustomerContract>>.Create(
                data,
                data.data.Select(x => new CustomerContract(x)).ToList());
        }

        public ErpFetchDataResult<List<OrderHistoryContract>> GetOrdersHistory(BisonListFilter filter = null, OrderHistoryFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB8300?method=list";
            // Order history uses WEB8300 here; GetOrderHistory calls the get method on the same
            // endpoint.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<OrderHistoryBisonContract>>(url);

            return ErpFetchDataFactory<List<OrderHistoryBisonContract>, List<OrderHistoryContract>>.Create(
                data,
                data.data.Select(x => new OrderHistoryContract(x)).ToList());
        }

        public ErpFetchDataResult<List<OrderOngoingContract>> GetOrdersOngoing(BisonListFilter filter = null, OrderOnGoingFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB8200?method=list";
            // WEB8200 list; GetOrderOngoing fetches one entry from the same endpoint with
            // method=get.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<OrderOngoingBisonContract>>(url);

            return ErpFetchDataFactory<List<OrderOngoingBisonContract>, List<OrderOngoingContract>>.Create(
                data,
                data.data.Select(x => new OrderOngoingContract(x)).ToList());
        }

        public ErpFetchDataResult<List<ReturnShipmentContract>> GetReturnShipments(BisonListFilter filter = null, ReturnShipmentFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB3600?method=list";
            // Same filter-then-format sequence as the other list methods.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<ReturnShipmentBisonContract>>(url);

            return ErpFetchDataFactory<List<ReturnShipmentBisonContract>, List<ReturnShipmentContract>>.Create(
                data,
                data.data.Select(x => new ReturnShipmentContract(x)).ToList());
        }

        public ErpFetchDataResult<List<FreightDocumentContract>> GetFreightDocuments(BisonListFilter filter = null, FreightDocumentFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB7000?method=list";
            // Freight documents for all vendors; GetFreightDocumentsForVendor uses WEB3330 and
            // always adds a vendor id.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<FreightDocumentBisonContract>>(url);

            return ErpFetchDataFactory<List<FreightDocumentBisonContract>, List<FreightDocumentContract>>.Create(
                data,
                data.data.Select(x => new FreightDocumentContract(x)).ToList());
        }

        public ErpFetchDataResult<List<FreightDocumentContract>> GetFreightDocumentsBelongingDocNumber(BisonListFilter filter = null, FreightDocumentBelongingDocNumberFilter methodFilter = null)
        {
            var baseParameters = "WS/WEBXXXX?method=list";
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<FreightDocumentBisonContract>>(url);

            return ErpFetchDataFactory<List<FreightDocumentBisonContract>, List<FreightDocumentContract>>.Create(
                data,
                data.data.Select(x => new FreightDocumentContract(x)).ToList());
        }

        public ErpFetchDataResult<List<FreightDocumentLineContract>> GetFreightDocumentLines(BisonListFilter filter = null, FreightDocumentLineFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB3710?method=list";
            // Freight document lines come from WEB3710, separate from the WEB3700 document
            // endpoint.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<FreightDocumentLineBisonContract>>(url);

            return ErpFetchDataFactory<List<FreightDocumentLineBisonContract>, List<FreightDocumentLineContract>>.Create(
                data,
                data.data.Select(x => new FreightDocumentLineContract(x)).ToList());
        }

        public ErpFetchDataResult<FreightDocumentContract> GetFreightDocument(string freightNumber)
        {
            string baseParameters = "WS/WEB3700?method=get";
            // An empty freight number leaves PLN out, so the get call goes out without a key. No
            // list filter is accepted, so no paging or sorting is added.
            if (!string.IsNullOrEmpty(freightNumber))
            {
                baseParameters = baseParameters + "&PLN=" + freightNumber;
            }

            var url = ApplyParametersToApiDomain(baseParameters);

            var data = _requestService.GetData<FreightDocumentBisonContract>(url);

            return ErpFetchDataFactory<FreightDocumentBisonContract, FreightDocumentContract>.Create(data, new FreightDocumentContract(data.data));
        }

        public ErpFetchDataResult<List<FreightPdfDocumentDateContract>> GetFreightPdfDocumentDates(BisonListFilter filter = null, FreightPdfDocumentDateFilter methodFilter = null)
        {
            // WEB3700 serves three methods in this class: listdat for the date list here, list in
            // GetFreightPdfDocuments, and getpdf in GetFreightPdfBytes.
            var baseParameters = "WS/WEB3700?method=listdat";
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<FreightPdfDocumentDateBisonContract>>(url);

            return ErpFetchDataFactory<List<FreightPdfDocumentDateBisonContract>, List<FreightPdfDocumentDateContract>>.Create(
                data,
                data.data.Select(x => new FreightPdfDocumentDateContract(x)).ToList());
        }

        public ErpFetchDataResult<List<FreightPdfDocumentContract>> GetFreightPdfDocuments(BisonListFilter filter = null, FreightPdfDocumentFilter methodFilter = null)
        {
            // The list counterpart to GetFreightPdfDocumentDates on the same endpoint.
            var baseParameters = "WS/WEB3700?method=list";
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<FreightPdfDocumentBisonContract>>(url);

            return ErpFetchDataFactory<List<FreightPdfDocumentBisonContract>, List<FreightPdfDocumentContract>>.Create(
                data,
                data.data.Select(x => new FreightPdfDocumentContract(x)).ToList());
        }

        public ErpFetchDataResult<List<QualityPdfDocumentDateContract>> GetQualityPdfDocumentDates(BisonListFilter filter = null, QualityPdfDocumentDateFilter methodFilter = null)
        {
            // WEB3800 mirrors the freight PDF layout: listdat here, list in
            // GetQualityPdfDocuments, and getpdf in GetQualityPdfBytes.
            var baseParameters = "WS/WEB3800?method=listdat";
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<QualityPdfDocumentDateBisonContract>>(url);

            return ErpFetchDataFactory<List<QualityPdfDocumentDateBisonContract>, List<QualityPdfDocumentDateContract>>.Create(
                data,
                data.data.Select(x => new QualityPdfDocumentDateContract(x)).ToList());
        }

        public ErpFetchDataResult<List<QualityPdfDocumentContract>> GetQualityPdfDocuments(BisonListFilter filter = null, QualityPdfDocumentFilter methodFilter = null)
        {
            // Same shape as GetFreightPdfDocuments, on the quality endpoint.
            var baseParameters = "WS/WEB3800?method=list";
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<QualityPdfDocumentBisonContract>>(url);

            return ErpFetchDataFactory<List<QualityPdfDocumentBisonContract>, List<QualityPdfDocumentContract>>.Create(
                data,
                data.data.Select(x => new QualityPdfDocumentContract(x)).ToList());
        }

        public ErpFetchDataResult<OrderOngoingContract> GetOrderOngoing(int entryNo)
        {
            // entryNo is an int, so no emptiness check is needed. It is written in decimal after
            // SLT_ENTRYNO.
            var url = ApplyParametersToApiDomain("WS/WEB8200?method=get&SLT_ENTRYNO=" + entryNo);
            var data = _requestService.GetData<OrderOngoingBisonContract>(url);
            return ErpFetchDataFactory<OrderOngoingBisonContract, OrderOngoingContract>.Create(data, new OrderOngoingContract(data.data));
        }

        public ErpFetchDataResult<ShipAddressContract> GetShipAddress(ShipAddressFilter filter)
        {
            var url = ApplyParametersToApiDomain("WS/WEB8850?method=get");
            // The filter text is appended after &_format=json. A null filter sends the get call
            // with no selection parameters at all.
            if(filter != null)
            {
                url = url + filter.ToString();
            }
            var data = _requestService.GetData<ShipAddressBisonContract>(url);
            return ErpFetchDataFactory<ShipAddressBisonContract, ShipAddressContract>.Create(data, new ShipAddressContract(data.data));
        }

        public ErpFetchDataResult<List<ShipAddressContract>> GetShipAddresses(string customerNo)
        {
            // customerNo is unchecked; a null value sends an empty SLT_KNR.
            var url = ApplyParametersToApiDomain("WS/WEB8850?method=list&SLT_KNR=" + customerNo);

            var data = _requestService.GetData<List<ShipAddressBisonContract>>(url);

            return ErpFetchDataFactory<List<ShipAddressBisonContract>, List<ShipAddressContract>>.Create(
                data, data.data.Select(x => new ShipAddressContract(x)).ToList());
        }

        public ErpFetchDataResult<OrderHistoryContract> GetOrderHistory(string customerId, string documentNo, int lineNo)
        {
            // All three keys are concatenated without checks, and lineNo is written in decimal.
            var url = ApplyParametersToApiDomain("WS/WEB8300?method=get&SLT_KNR=" + customerId + "&SLT_ANR=" + documentNo + "&SLT_POS=" + lineNo);
            var data = _requestService.GetData<OrderHistoryBisonContract>(url);

            return ErpFetchDataFactory<OrderHistoryBisonContract, OrderHistoryContract>.Create(data, new OrderHistoryContract(data.data));
        }

        public ErpFetchDataResult<List<ReturnReasonContract>> GetReturnReasons(BisonListFilter filter = null)
        {
            // Return reasons come from WEB3601, next to the WEB3600 return shipment list.
            var url = ApplyParametersToApiDomain("WS/WEB3601?method=list", filter);

            var data = _requestService.GetData<List<ReturnReasonBisonContract>>(url);

            return ErpFetchDataFactory<List<ReturnReasonBisonContract>, List<ReturnReasonContract>>.Create(
                data, data.data.Select(x => new ReturnReasonContract(x)).ToList());
        }

        public ErpFetchDataResult<CustomerContract> GetCustomer(string customerId)
        {
            // Unlike GetCustomers, a customer id is required. Null or empty throws before any
            // request.
            if (string.IsNullOrEmpty(customerId))
            {
                throw new ArgumentException("Customer id is missing");
            }
            // The list method is filtered by customer number, and the response is read as one
            // CustomerBisonContract.
            var url = ApplyParametersToApiDomain("WS/WEB8100?method=list&SLT_KNR=" + customerId);

            var data = _requestService.GetData<CustomerBisonContract>(url);

            return ErpFetchDataFactory<CustomerBisonContract, CustomerContract>.Create(data, new CustomerContract(data.data));
        }

        public ErpFetchDataResult<FileContract> GetFreightPdfBytes(string vendorId, string freightNumber)
        {
            // Both ids must be non-empty. The vendor check runs first, so when both are missing
            // the caller sees the vendor message.
            if (string.IsNullOrEmpty(vendorId))
            {
                throw new ArgumentException("vendor id is missing");
            }
            if (string.IsNullOrEmpty(freightNumber))
            {
                throw new ArgumentException("freightNumber is missing");
            }
            var url = ApplyParametersToApiDomain("WS/WEB3700?method=getpdf&SLT_LNR=" + vendorId + "&SLT_PLN=" + freightNumber);
            // GetFileData already returns the wrapped file result, so there is no Bison contract
            // to map and no factory call.
            return _requestService.GetFileData(url);
        }

        public ErpFetchDataResult<FileContract> GetQualityPdfBytes(string vendorId, string qualityId)
        {
            // Same two-step validation as GetFreightPdfBytes: vendor first, then the quality id.
            if (string.IsNullOrEmpty(vendorId))
            {
                throw new ArgumentException("vendor id is missing");
            }
            if (string.IsNullOrEmpty(qualityId))
            {
                throw new ArgumentException("Quality id is missing");
            }
            var url = ApplyParametersToApiDomain("WS/WEB3800?method=getpdf&SLT_LNR=" + vendorId + "&SLT_QCID=" + qualityId);
            // Returned unchanged from the request service, like the freight PDF download.
            return _requestService.GetFileData(url);
        }

        public ErpFetchDataResult<List<PurchaseInvoiceOrderHeaderContract>> GetPurchaseInvOrderHeaders(BisonListFilter filter = null, PurchaseInvOrderHeadersFilter purchaseInvOrderHeadersFilter = null)
        {
            var baseParameters = "WS/WEB2010?method=list";
            if (purchaseInvOrderHeadersFilter != null)
            {
                baseParameters += purchaseInvOrderHeadersFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<PurchaseInvoiceOrderHeaderBisonContract>>(url);

            return ErpFetchDataFactory<List<PurchaseInvoiceOrderHeaderBisonContract>, List<PurchaseInvoiceOrderHeaderContract>>.Create(
                data,
                data.data.Select(x => new PurchaseInvoiceOrderHeaderContract(x)).ToList());
        }

        public ErpFetchDataResult<List<ArrangeFreightDocumentContract>> GetArrangeFreightDocumentLines(string freightDocumentNumber, string vendorId)
        {
            // FRNR and LNR are sent without the SLT_ prefix. Passing null as the filter means only
            // the format parameter is added.
            var baseParameters = "WS/WEB3320?method=listrows&FRNR=" + freightDocumentNumber + "&LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(baseParameters, null);

            var data = _requestService.GetData<List<ArrangeFreightDocumentBisonContract>>(url);

            return ErpFetchDataFactory<List<ArrangeFreightDocumentBisonContract>, List<ArrangeFreightDocumentContract>>.Create(
                 data,
                 data.data.Select(x => new ArrangeFreightDocumentContract(x)).ToList());
        }

        public ErpFetchDataResult<ArrangePalletSsccContract> GetArrangePalletSsccItem(string sscc, string vendorId)
        {

            // SSCC and LNR are concatenated without checks, and the response is read as a single
            // record.
            var baseParameters = "WS/WEB3320?method=getsscc&SSCC=" + sscc + "&LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(baseParameters);

            var data = _requestService.GetData<ArrangePalletSsccBisonContract>(url);

            return ErpFetchDataFactory<ArrangePalletSsccBisonContract, ArrangePalletSsccContract>.Create(
                data, new ArrangePalletSsccContract(data.data));
        }

        public ErpFetchDataResult<List<FreightDocumentContract>> GetFreightDocumentsForVendor(string vendorId, FreightDocumentFilter methodFilter, BisonListFilter filter = null)
        {
            var baseParameters = "WS/WEB3330?method=list";
            // A null methodFilter is allowed and just adds nothing.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            // The vendor id is always appended after the filter text, so a null vendorId still
            // sends an empty SLT_LNR.
            baseParameters = baseParameters + "&SLT_LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<FreightDocumentBisonContract>>(url);

            return ErpFetchDataFactory<List<FreightDocumentBisonContract>, List<FreightDocumentContract>>.Create(
                data,
                data.data.Select(x => new FreightDocumentContract(x)).ToList());
        }

        public ErpFetchDataResult<List<PurchaseInvoiceOrderLineContract>> GetPurchaseInvOrderLines(BisonListFilter filter = null, PurchaseInvOrderLinesFilter purchaseInvOrderLinesFilter = null)
        {
            var baseParameters = "WS/WEB2011?method=list";
            if (purchaseInvOrderLinesFilter != null)
            {
                baseParameters += purchaseInvOrderLinesFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<PurchaseInvoiceOrderLineBisonContract>>(url);

            return ErpFetchDataFactory<List<PurchaseInvoiceOrderLineBisonContract>, List<PurchaseInvoiceOrderLineContract>>.Create(
                data,
                data.data.Select(x => new PurchaseInvoiceOrderLineContract(x)).ToList());
        }

        public ErpFetchDataResult<List<ProducePalletContract>> GetProducedPallets(string vendorId, BisonListFilter filter = null, ProducePalletFilter producePalletFilter = null)
        {
            var baseParameters = "WS/WEB3311?method=list";
            // Same shape as GetFreightDocumentsForVendor, but the vendor goes in as LNR without
            // the SLT_ prefix.
            if (producePalletFilter != null)
            {
                baseParameters += producePalletFilter.ToString();
            }
            // Always appended, even for a null or empty vendor id.
            baseParameters = baseParameters + "&LNR=" + vendorId;

            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<ProducePalletBisonContract>>(url);

            return ErpFetchDataFactory<List<ProducePalletBisonContract>, List<ProducePalletContract>>.Create(
                data,
                data.data.Select(x => new ProducePalletContract(x)).ToList());
        }

        public ErpFetchDataResult<List<DeleteProducedPalletsReasonContract>> GetProducedPalletsDeleteReasons(string vendorId, BisonListFilter filter = null)
        {
            // listbors is a separate method on WEB3311 from the produced pallets list. It takes
            // the vendor as LNR.
            var baseParameters = "WS/WEB3311?method=listbors&LNR=" + vendorId;
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<DeleteProducedPalletsReasonBisonContract>>(url);

            return ErpFetchDataFactory<List<DeleteProducedPalletsReasonBisonContract>, List<DeleteProducedPalletsReasonContract>>.Create(
                data,
                data.data.Select(x => new DeleteProducedPalletsReasonContract(x)).ToList());
        }

        public ErpFetchDataResult<PalletInformationContract> GetPalletInformation(string palletBarcode)
        {
            // Null or empty barcodes throw before a request is made.
            if (string.IsNullOrEmpty(palletBarcode))
            {
                throw new ArgumentException("Pallet barcode is missing");
            }

            // The barcode goes into BAR through the getbar method, and the response is read as one
            // record.
            var url = ApplyParametersToApiDomain("WS/WEB3310?method=getbar&BAR=" + palletBarcode);

            var data = _requestService.GetData<PalletInformationBisonContract>(url);

            return ErpFetchDataFactory<PalletInformationBisonContract, PalletInformationContract>.Create(data, new PalletInformationContract(data.data));
        }

        /// <summary>
        /// Turns a relative service path into the full request URL. The path must already contain
        /// the ? and the method parameter, because every parameter added here starts with &amp;.
        /// </summary>
        private string ApplyParametersToApiDomain(string service, BisonListFilter filter = null)
        {
            string baseUrl = _apiDomain + service;

            // The Contains check keeps the format parameter from being added twice when the path
            // already carries it.
            if (!baseUrl.Contains("&_format=json"))
            {
                baseUrl += "&_format=json";
            }

            // Without a filter the URL ends here, so callers that pass null get no ordering,
            // offset or limit from this method.
            if (filter == null)
            {
                return baseUrl;
            }

            // The property name is inserted as given; an empty or null name adds no orderBy.
            if (!String.IsNullOrEmpty(filter.OrderByProperty))
            {
                baseUrl = baseUrl + "&orderBy=" + filter.OrderByProperty;
            }

            // Only Asc and Desc add orderDir. Any other SortType value leaves the direction out,
            // which ApplyDatePeriodTimeFilterToApiDomain later treats as no direction given.
            switch (filter.SortType)
            {
                case SortTypes.Asc:
                    baseUrl += "&orderDir=asc";
                    break;
                case SortTypes.Desc:
                    baseUrl += "&orderDir=desc";
                    break;
            }

            // Skip maps to start and Take to limit. Each is added only when it has a value, so
            // Skip 0 still sends start=0.
            if (filter.Skip.HasValue)
            {
                baseUrl = baseUrl + "&start=" + filter.Skip.Value;
            }
            if (filter.Take.HasValue)
            {
                baseUrl = baseUrl + "&limit=" + filter.Take.Value;
            }

            return baseUrl;
        }

        public ErpFetchDataResult<List<VendorToVendorConnectionContract>> GetVendorToVendorConnections(string vendorId)
        {
            // The vendor id is required both for the query and for stamping the results below.
            if (string.IsNullOrEmpty(vendorId))
            {
                throw new ArgumentException("Vendor id is missing");
            }

            var url = ApplyParametersToApiDomain("WS/WEB3110?method=list&SLT_LNR=" + vendorId);

            var data = _requestService.GetData<List<VendorToVendorConnectionBisonContract>>(url);

            // SourceVendorId is not read from the response. Every converted item is given the
            // vendor id the query used, so each connection carries the vendor it was fetched for.
            // An empty response leaves nothing to stamp.
            var result = data.data.Select(x => new VendorToVendorConnectionContract(x)).ToList();

            foreach (var t in result)
            {
                t.SourceVendorId = vendorId;
            }

            return ErpFetchDataFactory<List<VendorToVendorConnectionBisonContract>, List<VendorToVendorConnectionContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<AppleSizeContract>> GetAppleSizes()
        {
            // Takes no filter, so the list comes back with the server's default ordering and size.
            var url = ApplyParametersToApiDomain("WS/WEB3090?method=list&TYP=APPSIZE");

            var data = _requestService.GetData<List<AppleSizeBisonContract>>(url);
            var result = data.data.Select(x => new AppleSizeContract(x)).ToList();

            return ErpFetchDataFactory<List<AppleSizeBisonContract>, List<AppleSizeContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<TransportPlaningOutContract>> GetTransportPlaningOutList(DateTime date, string dispatcherId)
        {
            // The date is converted by BisonConvertHelper into the form the ERP expects.
            // dispatcherId is sent unchanged and unchecked.
            var url = ApplyParametersToApiDomain("WS/WEB5510?method=list&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) + "&SLT_SPED=" + dispatcherId);

            var data = _requestService.GetData<List<TransportPlaningOutBisonContract>>(url);
            var result = data.data.Select(x => new TransportPlaningOutContract(x)).ToList();

            return ErpFetchDataFactory<List<TransportPlaningOutBisonContract>, List<TransportPlaningOutContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<TransportPlaningInContract>> GetTransportPlaningInList(DateTime date, string dispatcherId)
        {
            // Incoming counterpart of GetTranslatedArticleList's neighbour
            // GetTransportPlaningOutList, on WEB5500 with the same date and dispatcher parameters.
            var url = ApplyParametersToApiDomain("WS/WEB5500?method=list&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) + "&SLT_SPED=" + dispatcherId);

            var data = _requestService.GetData<List<TransportPlaningInBisonContract>>(url);
            var result = data.data.Select(x => new TransportPlaningInContract(x)).ToList();
            return ErpFetchDataFactory<List<TransportPlaningInBisonContract>, List<TransportPlaningInContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<DeliveryTransportCustomerContract>> GetTransportCustomers(DateTime date, DeliveryType deliveryType, string vendorId)
        {
            // Both the date and the delivery type go through BisonConvertHelper before being
            // placed in the query. The vendor id is sent as given.
            var url = ApplyParametersToApiDomain("WS/WEB4110?method=list" + "&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) + "&SLT_LNR=" + vendorId + "&SLT_OTYP=" + BisonConvertHelper.ConvertDeliveryTypeToBisonString(deliveryType));

            var data = _requestService.GetData<List<DeliveryTransportCustomerBisonContract>>(url);

            var result = data.data.Select(x => new DeliveryTransportCustomerContract(x)).ToList();
            return ErpFetchDataFactory<List<DeliveryTransportCustomerBisonContract>, List<DeliveryTransportCustomerContract>>.Create(data, result);
        }

        public ErpFetchDataResult<DirectDeliveryPickingListItemContract> GetDeliveryPickingListItem(string batchNumber, string vendorId)
        {
            // Uses the scan method on WEB4100 with EIDS. The optional vendor id is appended after
            // the format parameter.
            var url = ApplyParametersToApiDomain("WS/WEB4100?method=scan&EIDS=" + batchNumber);
            if (!string.IsNullOrEmpty(vendorId))
            {
                url = url + "&SLT_LNR=" + vendorId;
            }

            var data = _requestService.GetData<DirectDeliveryPickingListItemBisonContract>(url);

            return ErpFetchDataFactory<DirectDeliveryPickingListItemBisonContract, DirectDeliveryPickingListItemContract>.Create(data, new DirectDeliveryPickingListItemContract(data.data));
        }

        public ErpFetchDataResult<List<DirectDeliveryPickingListItemContract>> GetDeliveryPickingListItems(string vendorId, string customerId, DeliveryType deliveryType, DateTime date, BisonListFilter filter = null, string deliveryId = null)
        {
            var deliveryIdFilter = "";
            // deliveryId is the only optional value and is added only when non-empty. Because it
            // is part of the service path, it comes before the format and filter parameters.
            if (!string.IsNullOrEmpty(deliveryId))
            {
                deliveryIdFilter = "&SLT_ADID=" + deliveryId;
            }
            var url = ApplyParametersToApiDomain("WS/WEB4100?method=list" + 
                "&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) + 
                "&SLT_KNR=" + customerId + 
                "&SLT_LNR=" + vendorId + 
                "&SLT_OTYP=" + BisonConvertHelper.ConvertDeliveryTypeToBisonString(deliveryType) + 
                deliveryIdFilter, filter);

            var data = _requestService.GetData<List<DirectDeliveryPickingListItemBisonContract>>(url);

            var result = data.data.Select(x => new DirectDeliveryPickingListItemContract(x)).ToList();

            return ErpFetchDataFactory<List<DirectDeliveryPickingListItemBisonContract>, List<DirectDeliveryPickingListItemContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<DirectDeliveryWarehousePickingListItemContract>> GetToWarehouseDeliveryPickingListItems(string vendorId, string warehouseId, DateTime date, BisonListFilter filter = null)
        {
            // Date, vendor and warehouse are all sent unconditionally, before the format and
            // filter parameters.
            var url = ApplyParametersToApiDomain("WS/WEB4102?method=list" +
                "&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) +
                "&SLT_LNR=" + vendorId +
                "&SLT_LST=" + warehouseId, filter);

            var data = _requestService.GetData<List<DirectDeliveryWarehousePickingListItemBisonContract>>(url);

            var result = data.data.Select(x => new DirectDeliveryWarehousePickingListItemContract(x)).ToList();

            return ErpFetchDataFactory<List<DirectDeliveryWarehousePickingListItemBisonContract>, List<DirectDeliveryWarehousePickingListItemContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<DirectDeliveryCCInformationContract>> GetDirectDeliveryCCInformation(string ccId)
        {
            // This get call still returns a list, deserialized as
            // List<DirectDeliveryCCInformationBisonContract>.
            var url = ApplyParametersToApiDomain("WS/WEB4100?method=get&SLT_VGN=" + ccId);

            var data = _requestService.GetData<List<DirectDeliveryCCInformationBisonContract>>(url);

            var result = data.data.Select(x => new DirectDeliveryCCInformationContract(x)).ToList();

            return ErpFetchDataFactory<List<DirectDeliveryCCInformationBisonContract>, List<DirectDeliveryCCInformationContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<TranslatedArticleNamesContract>> GetTranslatedArticleList(string articleId, List<string> languages, BisonListFilter filter = null)
        {
            // Languages are joined by a single space, so [en, sv] gives SLT_SPRK=en sv. A null
            // list makes string.Join throw ArgumentNullException, and articleId is not checked.
            var url = ApplyParametersToApiDomain("WS/WEB3030?method=list&AID=" + articleId + "&SLT_SPRK=" + string.Join(" ", languages), filter);
            var response = _requestService.GetData<List<TranslatedArticleNamesBisonContract>>(url);

            var result = response.data.Select(x => new TranslatedArticleNamesContract(x)).ToList();

            return ErpFetchDataFactory<List<TranslatedArticleNamesBisonContract>, List<TranslatedArticleNamesContract>>.Create(response, result);
        }

        public ErpFetchDataResult<List<TranslatedTextContract>> GetTranslatedCountryNames(List<string> countryCodes, BisonListFilter filter = null)
        {
            // Differs from GetTranslatedOriginText only in the key sent as SLT_APP.
            return this.GetTranslations(new List<string> { "LABELS_COUNTRY_NAME" }, countryCodes, filter);
        }

        public ErpFetchDataResult<List<TranslatedTextContract>> GetTranslatedOriginText(List<string> countryCodes, BisonListFilter filter = null)
        {
            return this.GetTranslations(new List<string> { "LABELS_ORIGIN_TEXT" }, countryCodes, filter);
        }

        private ErpFetchDataResult<List<TranslatedTextContract>> GetTranslations(List<string> keys, List<string> countryCodes, BisonListFilter listFilter)
        {
            var filter = "";
            // Null or empty country codes drop SLT_KOD entirely instead of sending an empty value.
            // Codes [SE, NO] become &SLT_KOD=SE NO.
            if (countryCodes != null && countryCodes.Any())
            {
                filter = "&SLT_KOD=" + string.Join(" ", countryCodes);
            }
            // Keys are space-joined the same way as the country codes. The country filter is part
            // of the service path, so it precedes format and paging.
            var url = ApplyParametersToApiDomain("WS/WEB3020?method=list&SLT_APP=" + string.Join(" ", keys) + filter, listFilter);
            var response = _requestService.GetData<List<TranslatedTextBisonContract>>(url);

            var result = response.data.Select(x => new TranslatedTextContract(x)).ToList();

            return ErpFetchDataFactory<List<TranslatedTextBisonContract>, List<TranslatedTextContract>>.Create(response, result);
        }

        public ErpFetchDataResult<List<SyncSalesRowsContract>> GetSalesRowsSync(int syncDate, int syncTime, int limit)
        {
            // Sync date, time and limit are ints written in decimal. No list filter is applied, so
            // limit here is the only size bound.
            var url = ApplyParametersToApiDomain("WS/WEB2700?method=list&synk_dat=" + syncDate + "&synk_tim=" + syncTime + "&limit=" + limit);

            var data = _requestService.GetData<List<SyncSalesRowsBisonContract>>(url);

            var result = data.data.Select(x => new SyncSalesRowsContract(x)).ToList();

            return ErpFetchDataFactory<List<SyncSalesRowsBisonContract>, List<SyncSalesRowsContract>>.Create(data, result);
        }

        public ErpFetchDataResult<List<ProductionLineContract>> GetProductionLines(string vendorId, DateTime date)
        {
            // Lists production lines for one vendor and one converted date; GetProductionLine
            // reads a single line by order and position.
            var url = ApplyParametersToApiDomain("WS/WEB2500?method=list&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(date) + "&SLT_LNR=" + vendorId);

            var data = _requestService.GetData<List<ProductionLineBisonContract>>(url);

            var result = data.data.Select(x => new ProductionLineContract(x)).ToList();

            return ErpFetchDataFactory<List<ProductionLineBisonContract>, List<ProductionLineContract>>.Create(data, result);
        }

        public ErpFetchDataResult<ProductionLineContract> GetProductionLine(string orderId, int line)
        {
            // Order id and line number form the key for the get call; neither is checked.
            var url = ApplyParametersToApiDomain("WS/WEB2500?method=get&SLT_ANR=" + orderId + "&SLT_POS=" + line);

            var data = _requestService.GetData<ProductionLineBisonContract>(url);

            return ErpFetchDataFactory<ProductionLineBisonContract, ProductionLineContract>.Create(data, new ProductionLineContract(data.data));
        }

        public ErpFetchDataResult<PriceCalculationNumbersContract> GetPriceCalculationNumbers(string articleId, string customerId, string vendorId)
        {
            // Called with method=list but read as one PriceCalculationNumbersBisonContract. All
            // three ids are sent unchecked.
            var url = ApplyParametersToApiDomain("WS/WEB3515?method=list&SLT_AID=" + articleId + "&SLT_KNR=" + customerId + "&SLT_LNR=" + vendorId);

            var data = _requestService.GetData<PriceCalculationNumbersBisonContract>(url);

            return ErpFetchDataFactory<PriceCalculationNumbersBisonContract, PriceCalculationNumbersContract>.Create(data, new PriceCalculationNumbersContract(data.data));
        }

        public ErpFetchDataResult<List<SrsFreightDocumentContract>> GetSrsFreightDocuments(BisonListFilter filter = null, SrsFreightDocumentFilter methodFilter = null)
        {
            var baseParameters = "WS/WEB7010?method=list";
            // Same filter-then-format pattern as GetFreightDocuments, on WEB7010.
            if (methodFilter != null)
            {
                baseParameters += methodFilter.ToString();
            }
            var url = ApplyParametersToApiDomain(baseParameters, filter);

            var data = _requestService.GetData<List<SrsFreightDocumentBisonContract>>(url);

            return ErpFetchDataFactory<List<SrsFreightDocumentBisonContract>, List<SrsFreightDocumentContract>>.Create(
                data,
                data.data.Select(x => new SrsFreightDocumentContract(x)).ToList());
        }

        public ErpFetchDataResult<List<SyncVendorContract>> GetSyncVendors(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            // The sync methods for vendors, articles, cultures, sub-cultures, article-vendor
            // connections and customers differ only in endpoint and contract type.
            var url = ApplyParametersToApiDomain("WS/WEB2600?method=list", filter);
            // ApplyDatePeriodTimeFilterToApiDomain returns only a suffix, which it builds by
            // inspecting the finished URL. So it must run after the filter is applied, and its
            // result must be appended, not assigned.
            url += ApplyDatePeriodTimeFilterToApiDomain(url, fromModifiedDate, toModifiedDate);

            var data = _requestService.GetData<List<SyncVendorBisonContract>>(url);

            return ErpFetchDataFactory<List<SyncVendorBisonContract>, List<SyncVendorContract>>.Create(
                data,
                data.data.Select(x => new SyncVendorContract(x)).ToList());
        }

        public ErpFetchDataResult<List<SyncArticleContract>> GetSyncArticles(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            var url = ApplyParametersToApiDomain("WS/WEB2610?method=list", filter);
            // Same order as GetSyncVendors: filter parameters first, then the default ordering and
            // date bounds.
            url += ApplyDatePeriodTimeFilterToApiDomain(url, fromModifiedDate, toModifiedDate);

            var data = _requestService.GetData<List<SyncArticleBisonContract>>(url);

            return ErpFetchDataFactory<List<SyncArticleBisonContract>, List<SyncArticleContract>>.Create(
                data,
                data.data.Select(x => new SyncArticleContract(x)).ToList());
        }

        public ErpFetchDataResult<List<SyncCultureContract>> GetSyncCultures(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            var url = ApplyParametersToApiDomain("WS/WEB2620?method=list", filter);
            url += ApplyDatePeriodTimeFilterToApiDomain(url, fromModifiedDate, toModifiedDate);

            var data = _requestService.GetData<List<SyncCultureBisonContract>>(url);

            return ErpFetchDataFactory<List<SyncCultureBisonContract>, List<SyncCultureContract>>.Create(
                data,
                data.data.Select(x => new SyncCultureContract(x)).ToList());
        }

        public ErpFetchDataResult<List<SyncSubCultureContract>> GetSyncSubCultures(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            var url = ApplyParametersToApiDomain("WS/WEB2622?method=list", filter);
            url += ApplyDatePeriodTimeFilterToApiDomain(url, fromModifiedDate, toModifiedDate);

            var data = _requestService.GetData<List<SyncSubCultureBisonContract>>(url);

            return ErpFetchDataFactory<List<SyncSubCultureBisonContract>, List<SyncSubCultureContract>>.Create(
                data,
                data.data.Select(x => new SyncSubCultureContract(x)).ToList());
        }

        public ErpFetchDataResult<List<SyncArticleVendorConnectionContract>> GetSyncArticleVendorConnections(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            var url = ApplyParametersToApiDomain("WS/WEB2612?method=list", filter);
            url += ApplyDatePeriodTimeFilterToApiDomain(url, fromModifiedDate, toModifiedDate);

            var data = _requestService.GetData<List<SyncArticleVendorConnectionBisonContract>>(url);

            return ErpFetchDataFactory<List<SyncArticleVendorConnectionBisonContract>, List<SyncArticleVendorConnectionContract>>.Create(
                data,
                data.data.Select(x => new SyncArticleVendorConnectionContract(x)).ToList());
        }

        public ErpFetchDataResult<List<ArticleInfoWithConnectedVendorsContract>> GetArticleInfoWithConnectedVendors(List<string> articleIds, string customerId, ArticleFilterType articleFilter, DateTime? dateFilter = null, BisonListFilter filter = null)
        {
            // Each id becomes its own record element, so [A1, A2] gives
            // <record><Article>A1</Article></record><record><Article>A2</Article></record>. A null
            // list makes Select throw ArgumentNullException, and an empty list sends an empty xml
            // value.
            var articleParameters = articleIds.Select(x => "<record><Article>" + x + "</Article></record>").ToList();
            var articleIdsString = string.Join("", articleParameters);

            // The fragment goes into the xml parameter as built. The filter type is turned into
            // its query text by ArticleFilterHelper.
            var url = ApplyParametersToApiDomain("WS/WEB3900?method=list&SLT_KNR=" + customerId + "&xml=" + articleIdsString + "&SLT_AIDTYP="
                + ArticleFilterHelper.GetArticleFilterTypeString(articleFilter), filter);

            // The optional date is added after the format and paging parameters, because it is
            // appended to the finished URL.
            if (dateFilter != null && dateFilter.HasValue)
            {
                url = url + "&SLT_DAT=" + BisonConvertHelper.ConvertDateTimeToBisonDate(dateFilter.Value);
            }

            var data = _requestService.GetData<List<ArticleInfoWithConnectedVendorsBisonContract>>(url);

            var result = data.data.Select(x => new ArticleInfoWithConnectedVendorsContract(x)).ToList();

            // Vendors arrive as a dynamic value in each record. The request service converts it
            // into typed vendor Bison contracts, which are then wrapped as Vendor contracts. This
            // pass is what fills item.Vendors, so it must run after the mapping above.
            foreach (var item in result)
            {
                var vendors = _requestService.ConvertDynamicToListJson<ArticleInfoWithConnectedVendorsBisonContract.VendorBisonContract>(item.VendorsDynamic);
                item.Vendors = vendors.Select(x => new ArticleInfoWithConnectedVendorsContract.Vendor(x)).ToList();
            }

            return ErpFetchDataFactory<List<ArticleInfoWithConnectedVendorsBisonContract>, List<ArticleInfoWithConnectedVendorsContract>>.Create(
                data,
                result);
        }

        public ErpFetchDataResult<List<SplittedOrderContract>> GetSplittedOrders(List<SplittedOrdersFilter> orders, string vendorId, BisonListFilter filter = null)
        {
            // A null or empty order list returns a new result without contacting the ERP. Its
            // contents are whatever ErpFetchDataResult's parameterless constructor sets.
            if (orders == null || !orders.Any())
            {
                return new ErpFetchDataResult<List<SplittedOrderContract>>();// Immediately return empty result
            }

            var orderElements = orders.Select(x => 
            string.Format("<Record><ANR>{0}</ANR><LINE>{1}</LINE></Record>", x.OrderId, x.Line)).ToList();
            var orderElementsString = string.Join("", orderElements);

            // The vendor id is unchecked. The joined fragment goes into xml ahead of the format
            // and filter parameters.
            var url = ApplyParametersToApiDomain("WS/WEB2510?method=list&SLT_LNR=" + vendorId + "&xml=" + orderElementsString, filter);

            var data = _requestService.GetData<List<SplittedOrderBisonContract>>(url);

            var result = data.data.Select(x => new SplittedOrderContract(x)).ToList();

            return ErpFetchDataFactory<List<SplittedOrderBisonContract>, List<SplittedOrderContract>>.Create(
                data,
                result);
        }

        //Orders with lines
        public ErpFetchDataResult<List<CustomerOrderWithLinesContract>> GetParkedEdiCustomerOrdersWithLinesByCustomerId(DateTime from, string customerId = "", string chain = "", BisonListFilter filter = null)
        {
            // At least one of customer id or chain is required. Both may be given, and each
            // present value adds its own parameter. The check throws a plain Exception instead of
            // ArgumentException.
            if(string.IsNullOrEmpty(customerId) && string.IsNullOrEmpty(chain))
            {
                throw new Exception("No customer id or chain as filter to ERP");
            }

            var fromString = "";
            if (!string.IsNullOrEmpty(customerId))
            {
                fromString = fromString + "&SLT_KNR=" + customerId;
            }
            
            if (!string.IsNullOrEmpty(chain))
            {
                fromString = fromString + "&SLT_KAT=" + chain;
            }

            // The from date is always sent as SLT_DATF, after whichever of the customer and chain
            // filters were added.
            fromString = fromString + string.Format("&SLT_DATF={0}", BisonConvertHelper.ConvertDateTimeToBisonDate(from));
            
            var url = ApplyParametersToApiDomain("WS/WEB3910?method=list" + fromString, filter);

            var data = _requestService.GetData<List<CustomerOrderWithLinesBisonContract>>(url);

            var result = data.data.Select(x => new CustomerOrderWithLinesContract(x)).ToList();
          
            // Order lines come back as a dynamic Lines value. Each order gets its typed OrderLines
            // only after this conversion, one request-service call per order.
            foreach (var item in result)
            {
                var resultLines = _requestService.ConvertDynamicToListJson<CustomerOrderWithLinesBisonContract.LineBisonContract>(item.Lines);
                item.OrderLines = resultLines.Select(x => new CustomerOrderWithLinesContract.LineContract(x)).ToList();
            }

            return ErpFetchDataFactory<List<CustomerOrderWithLinesBisonContract>, List<CustomerOrderWithLinesContract>>.Create(
                data,
                result);
        }

        /// <summary>
        /// Looks up one order by order number alone through the get method; no customer parameter
        /// is sent.
        /// </summary>
        public ErpFetchDataResult<CustomerOrderWithLinesContract> GetParkedEdiCustomerOrderWithLinesByCustomerId(int orderId, BisonListFilter filter = null)
        {
            var fromString = "";
            fromString = fromString + string.Format("&SLT_ANR={0}", orderId);

            var url = ApplyParametersToApiDomain("WS/WEB3910?method=get" + fromString, filter);
            var data = _requestService.GetData<CustomerOrderWithLinesBisonContract>(url);
            var result = new CustomerOrderWithLinesContract(data.data);
            // Same line conversion as the list variant, applied to the single order before it is
            // wrapped.
            var resultLines = _requestService.ConvertDynamicToListJson<CustomerOrderWithLinesBisonContract.LineBisonContract>(result.Lines);
            result.OrderLines = resultLines.Select(x => new CustomerOrderWithLinesContract.LineContract(x)).ToList();
            
            return ErpFetchDataFactory<CustomerOrderWithLinesBisonContract, CustomerOrderWithLinesContract>.Create(
               data,
               result);
        }

        public ErpFetchDataResult<List<SyncCustomerContract>> GetSyncCustomers(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            var url = ApplyParametersToApiDomain("WS/WEB2630?method=list", filter);
            // Same suffix step as the other sync methods; it must follow the filter so that a
            // caller's ordering is kept.
            url += ApplyDatePeriodTimeFilterToApiDomain(url, fromModifiedDate, toModifiedDate);

            var data = _requestService.GetData<List<SyncCustomerBisonContract>>(url);

            return ErpFetchDataFactory<List<SyncCustomerBisonContract>, List<SyncCustomerContract>>.Create(
                data,
                data.data.Select(x => new SyncCustomerContract(x)).ToList());
        }

        /// <summary>
        /// Builds a suffix, not a full URL. Default ordering is added only when the URL does not
        /// already carry it, and both modification-date bounds are always added.
        /// </summary>
        private static string ApplyDatePeriodTimeFilterToApiDomain(string baseUrl, DateTime? fromModifiedDate, DateTime? toModifiedDate)
        {
            var url = string.Empty;
            // The check ignores case. With a null filter neither parameter is present, so the
            // suffix starts &orderDir=asc&orderBy=UDAT. A filter with OrderByProperty NAME and
            // SortType Desc already put both in, so only the two date parameters follow.
            if (!baseUrl.ToLower().Contains("&orderdir="))
            {
                url += "&orderDir=asc";
            }
            if (!baseUrl.ToLower().Contains("&orderby="))
            {
                url += "&orderBy=UDAT";
            }

            // Both bounds are sent even when the dates are null, with whatever
            // SyncDateHelper.ConvertToDateString returns for null.
            var modifiedFromDate = SyncDateHelper.ConvertToDateString(fromModifiedDate);
            url = url + "&SLT_UDATF=" + modifiedFromDate;
            modifiedFromDate = SyncDateHelper.ConvertToDateString(toModifiedDate);
            url = url + "&SLT_UDATT=" + modifiedFromDate;
            return url;
        }
    }
}
