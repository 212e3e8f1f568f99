/*
 * Declares the read side of the service, and every method returns a FetchData wrapper around
 * either one contract or a list of contracts. The data covers reference lists (countries,
 * cultures, sorts and sizes), vendors, customers, orders, label orders, freight and quality
 * documents, pallets and transport planning. Most list methods take an optional BisonListFilter,
 * and many also take a method-specific filter object or plain id strings; the optional filter
 * parameters default to null, so callers may leave them out. Single-item lookups take a key such
 * as a code, id, barcode or entry number instead of a filter. No call order is imposed, since each
 * method stands on its own.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.BisonContracts.Types;

namespace QualaTec.Erp.Service.FetchServices
{
    public interface IBisonFetchService
    {
        FetchData<CountryContract> GetCountry(string countryRegionCode);
        /// <summary>
        /// GetCountry returns one contract for a region code, while this method returns a list
        /// narrowed only by the generic list filter.
        /// </summary>
        FetchData<List<CountryContract>> GetCountries(BisonListFilter filter = null);
        FetchData<List<PotatoSortContract>> GetPotatoSorts(BisonListFilter filter = null);
        FetchData<List<PotatoSizeContract>> GetPotatoSizes(BisonListFilter filter = null);
        /// <summary>
        /// onlyPublic defaults to false, so a caller must pass true explicitly to change it.
        /// </summary>
        FetchData<List<CultureContract>> GetCultures(bool onlyPublic = false, BisonListFilter filter = null);
        FetchData<VendorContract> GetVendor(string vendorFilterId);
        FetchData<List<VendorContract>> GetVendors(string cultureId = null, bool onlyPublic = false, BisonListFilter filter = null);
        FetchData<List<VendorToVendorConnectionContract>> GetVendorToVendorConnections(string vendorId);
        FetchData<List<CustomerContract>> GetCustomers(BisonListFilter filter = null);
        /// <summary>
        /// member is a nullable bool, so null is a third state distinct from true and false. The
        /// culture and vendor filters are plain id strings, not filter objects.
        /// </summary>
        FetchData<List<VendorCultureConnectionContract>>GetVendorCultureConnections(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, bool? member = null, bool onlyPublic = false);
        /// <summary>
        /// GetLabelOrders has a second overload that takes a vendor id, a printed flag, an origin
        /// type and a start date. Because that overload's parameters are required, a call with no
        /// arguments resolves to this one.
        /// </summary>
        FetchData<List<LabelOrderContract>>GetLabelOrders(BisonListFilter filter = null, LabelOrderFilter labelOrderFilter = null);
        /// <summary>
        /// transportArticles is nullable, so leaving it at null is distinct from passing false.
        /// </summary>
        FetchData<List<ArticleContract>>GetArticles(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, string customerIdFilter = null, bool? transportArticles = null);
        FetchData<List<PurchaseOrderContract>>GetPurchaseOrders(BisonListFilter filter = null, PurchaseOrderFilter purchaseOrderFilter = null);
        FetchData<List<PricePerDayAndCultureContract>>GetPricesPerDayAndCulture(BisonListFilter filter = null, PricesPerDayAndCultureFilter methodFilter = null);
        FetchData<List<CurrentDeliveryContract>>GetCurrentDeliveries(BisonListFilter filter = null, CurrentDeliveriesFilter methodFilter = null);
        FetchData<CustomerContract> GetCustomer(string customerId);
        FetchData<List<OrderHistoryContract>>GetOrdersHistory(BisonListFilter filter = null, OrderHistoryFilter methodFilter = null);
        FetchData<List<OrderOngoingContract>>GetOrdersOngoing(BisonListFilter filter = null, OrderOnGoingFilter methodFilter = null);
        FetchData<List<ReturnShipmentContract>>GetReturnShipments(BisonListFilter filter = null, ReturnShipmentFilter methodFilter = null);
        FetchData<List<ReturnReasonContract>>GetReturnReasons(BisonListFilter filter = null);
        /// <summary>
        /// This is the single-item form of GetOrdersOngoing, and it is keyed by an int entry number
        /// rather than a string id.
        /// </summary>
        FetchData<OrderOngoingContract> GetOrderOngoing(int entryNo);
        FetchData<List<PurchaseInvoiceOrderHeaderContract>> GetPurchaseInvOrderHeaders(BisonListFilter filter = null, PurchaseInvOrderHeadersFilter purchaseInvOrderHeadersFilter = null);
        FetchData<List<PurchaseInvoiceOrderLineContract>> GetPurchaseInvOrderLines(BisonListFilter filter = null, PurchaseInvOrderLinesFilter purchaseInvOrderLinesFilter = null);
        FetchData<List<FreightDocumentContract>>GetFreightDocuments(BisonListFilter filter = null, FreightDocumentFilter methodFilter = null);
        FetchData<List<FreightPdfDocumentDateContract>>GetFreightPdfDocumentDates(BisonListFilter filter = null, FreightPdfDocumentDateFilter methodFilter = null);
        FetchData<List<FreightPdfDocumentContract>>GetFreightPdfDocuments(BisonListFilter filter = null, FreightPdfDocumentFilter methodFilter = null);
        /// <summary>
        /// A history entry is identified here by vendor id, document number and line number
        /// together, so all three must be supplied.
        /// </summary>
        FetchData<OrderHistoryContract>GetOrderHistory(string vendorId, string documentNo, int lineNo);
        /// <summary>
        /// This method returns a FileContract rather than a document contract, which is the same
        /// return type as IBisonRequestService.GetFileData.
        /// </summary>
        FetchData<FileContract> GetFreightPdfBytes(string vendorId, string freightNumber);
        FetchData<FreightDocumentContract> GetFreightDocument(string freightNumber);
        FetchData<List<FreightDocumentLineContract>>GetFreightDocumentLines(BisonListFilter filter = null, FreightDocumentLineFilter methodFilter = null);
        FetchData<List<QualityPdfDocumentDateContract>> GetQualityPdfDocumentDates(BisonListFilter filter = null, QualityPdfDocumentDateFilter methodFilter = null);
        FetchData<List<QualityPdfDocumentContract>> GetQualityPdfDocuments(BisonListFilter filter = null, QualityPdfDocumentFilter methodFilter = null);
        FetchData<FileContract> GetQualityPdfBytes(string vendorId, string qualityId);
        /// <summary>
        /// The filter here is required and has no default, unlike the list filters.
        /// GetShipAddresses below is keyed by customer number instead.
        /// </summary>
        FetchData<ShipAddressContract> GetShipAddress(ShipAddressFilter filter);
        FetchData<List<ShipAddressContract>> GetShipAddresses(string customerNo);
        FetchData<List<FreightDocumentContract>>GetFreightDocumentsBelongingDocNumber(BisonListFilter filter = null, FreightDocumentBelongingDocNumberFilter methodFilter = null);
        FetchData<PalletInformationContract> GetPalletInformation(string palletBarcode);
        FetchData<List<ArrangeFreightDocumentContract>>GetArrangeFreightDocumentLines(string freightDocumentNumber, string vendorId);
        FetchData<ArrangePalletSsccContract> GetArrangePalletSsccItem(string sscc, string vendorId);
        /// <summary>
        /// vendorId is required and comes before the optional filters, so a call needs at least a
        /// vendor.
        /// </summary>
        FetchData<List<ProducePalletContract>>GetProducedPallets(string vendorId, BisonListFilter filter = null, ProducePalletFilter producePalletFilter = null);
        FetchData<List<DeleteProducedPalletsReasonContract>>GetProducedPalletsDeleteReasons(string vendorId, BisonListFilter filter = null);
        /// <summary>
        /// limit defaults to 1000 when omitted. fromDate has no default and must always be given.
        /// </summary>
        FetchData<List<LabelOrderContract>>GetLabelOrders(string vendorId, bool isPrinted, OrderOriginType originType, DateTime fromDate, int limit = 1000,
            BisonListFilter filter = null);
        FetchData<List<AppleSizeContract>> GetAppleSizes();
        /// <summary>
        /// Unlike GetFreightDocuments, methodFilter is required here, and only the list filter is
        /// optional.
        /// </summary>
        FetchData<List<FreightDocumentContract>> GetFreightDocumentsForVendor(string vendorId, FreightDocumentFilter methodFilter, BisonListFilter filter = null);
        FetchData<List<VendorSubCultureConnectionContract>> GetVendorSubCultureConnections(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null);
        /// <summary>
        /// The in and out planning lists take the same date and dispatcher id and have no list
        /// filter.
        /// </summary>
        FetchData<List<TransportPlaningOutContract>> GetTransportPlaningOutList(DateTime date, string dispatcherId);
        FetchData<List<TransportPlaningInContract>> GetTransportPlaningInList(DateTime date, string dispatcherId);
    }
}
