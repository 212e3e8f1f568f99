/*
 * Holds one in-memory set of test records, with one list per contract type, from countries and
 * vendors through orders, freight documents and pallets to the sync contracts. The constructor
 * writes two test switches into static properties, then gives every list a fresh empty instance,
 * so a new object starts with no records. Nothing here fills or links the lists; callers add to
 * them or replace them through the public setters. Because the two switches are static, the most
 * recently constructed instance decides their values for all code that reads them, while each
 * instance has its own lists.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.TestData.Internal;

namespace QualaTec.Erp.Service.TestData
{
    /// <summary>
    /// Instances are plain containers: no member reads, filters or joins the lists. Any relation
    /// between records, such as a vendor and its culture connections, exists only through the ids
    /// that callers put into them.
    /// </summary>
    public class SharedTestMemory
    {
        /// <summary>
        /// Set vendor own cultivation round test case
        /// </summary>
        public static bool VendorUseCultivationRound { get; private set; }

        /// <summary>
        /// Number of rows on producedPallets http get test case
        /// </summary>
        public static int ProducedPalletsTestRows { get; set; }

        /// <summary>
        /// Both parameters have defaults, so new SharedTestMemory() turns cultivation rounds on and
        /// sets 100 produced pallet rows. Passing (false, 0) turns the round case off and sets the
        /// row count to 0.
        /// </summary>
        public SharedTestMemory(bool vendorUseCultivationRound = true, int producedPalletsTestRows = 100)
        {
            // This static property has a private setter, so this constructor is the only code
            // shown that changes it. Creating a second instance overwrites the value the first one
            // set.
            VendorUseCultivationRound = vendorUseCultivationRound;
            // Unlike the flag, this static count also has a public setter, so other code can
            // change it after construction without creating a new instance.
            ProducedPalletsTestRows = producedPalletsTestRows;

            // Every list is created empty here rather than where it is declared. A list property
            // added to the class but left out of this block stays null until a caller assigns it.
            Countries = new List<CountryContract>();
            PotatoSorts = new List<PotatoSortContract>();
            PotatoSizes = new List<PotatoSizeContract>();
            Cultures = new List<CultureContract>();
            Vendors = new List<VendorContract>();
            VendorsCultureConnections = new List<VendorCultureConnectionContract>();
            Articles = new List<ArticleContract>();
            Customers = new List<CustomerContract>();
            ShipAddresses = new List<ShipAddressContract>();
            LabelOrders = new List<LabelOrderContract>();
            LabelOrdersMinimal = new List<LabelOrderMinimalContract>();
            PurchaseOrders = new List<PurchaseOrderContract>();
            PurchaseInvoiceOrderHeaders = new List<PurchaseInvoiceOrderHeaderContract>();
            PurchaseInvoiceOrderLines = new List<PurchaseInvoiceOrderLineContract>();
            CreditInvoiceOrderHeaders = new List<PurchaseInvoiceOrderHeaderContract>();
            CreditInvoiceOrderLines = new List<PurchaseInvoiceOrderLineContract>();
            PricePerDayAndCultures = new List<PricePerDayAndCultureContract>();
            CurrentDeliveries = new List<CurrentDeliveryContract>();
            DeliveryStatistics = new List<DeliveryStatisticContract>();
            OrderHistories = new List<OrderHistoryContract>();
            OrderOngoings = new List<OrderOngoingContract>();
            ReturnShipments = new List<ReturnShipmentContract>();
            ReturnReasons = new List<ReturnReasonContract>();
            FreightDocuments = new List<FreightDocumentContract>();
            FreightDocumentLines = new List<FreightDocumentLineContract>();
            TransportPlaningOutList = new List<TransportPlaningOutContract>();
            TransportPlaningInList = new List<TransportPlaningInContract>();
            TransportPlaningOutList = new List<TransportPlaningOutContract>();
            TransportPlaningInList = new List<TransportPlaningInContract>();
            FreightPdfDocuments = new List<FreightPdfDocumentContract>();
            FreightPdfDocumentDates = new List<FreightPdfDocumentDateContract>();
            QualityPdfDocuments = new List<QualityPdfDocumentContract>();
            QualityPdfDocumentDates = new List<QualityPdfDocumentDateContract>();
            // These two lists hold the TestInternalLabelOrderCreated and
            // TestInternalLabelOrderPrinted types from the TestData.Internal namespace, not
            // contract types from the Fetch namespaces.
            InternalLabelOrdersCreated = new List<TestInternalLabelOrderCreated>();
            InternalLabelOrdersPrinted = new List<TestInternalLabelOrderPrinted>();
            PalletInformations = new List<PalletInformationContract>();
            ArrangeFreightDocumentLines = new List<ArrangeFreightDocumentContract>();
            ArrangePalletSsccItems = new List<ArrangePalletSsccContract>();
            ProducePallets = new List<ProducePalletContract>();
            DeleteProducedPalletsReasons = new List<DeleteProducedPalletsReasonContract>();
            VendorToVendorConnections = new List<VendorToVendorConnectionContract>();
            AppleSizes = new List<AppleSizeContract>();

            // The Sync lists use the contract types from the Fetch.Sync namespace and are separate
            // from the plain Vendors, Articles, Cultures and Customers lists. Nothing here keeps
            // the two sets in step.
            SyncVendors = new List<SyncVendorContract>();
            SyncArticles = new List<SyncArticleContract>();
            SyncCultures = new List<SyncCultureContract>();
            SyncSubCultures = new List<SyncSubCultureContract>();
            SyncArticleVendorConnections = new List<SyncArticleVendorConnectionContract>();
            SyncCustomers = new List<SyncCustomerContract>();
        }

        /// <summary>
        /// Each list property has a public getter and setter, so a caller can replace a whole list.
        /// References taken before the swap still point at the old list and no longer see new
        /// additions.
        /// </summary>
        public List<CountryContract> Countries { get; set; }
        public List<PotatoSortContract> PotatoSorts { get; set; }
        public List<PotatoSizeContract> PotatoSizes { get; set; }
        public List<CultureContract> Cultures { get; set; }
        public List<VendorContract> Vendors { get; set; }
        public List<VendorCultureConnectionContract> VendorsCultureConnections { get; set; }
        public List<ArticleContract> Articles { get; set; }
        public List<CustomerContract> Customers { get; set; }
        public List<ShipAddressContract> ShipAddresses { get; set; }
        public List<LabelOrderContract> LabelOrders { get; set; }
        public List<LabelOrderMinimalContract> LabelOrdersMinimal { get; set; }
        public List<PurchaseOrderContract> PurchaseOrders { get; set; }
        public List<PurchaseInvoiceOrderHeaderContract> PurchaseInvoiceOrderHeaders { get; set; }
        public List<PurchaseInvoiceOrderLineContract> PurchaseInvoiceOrderLines { get; set; }
        /// <summary>
        /// Credit invoices reuse the purchase invoice header and line contract types. The two pairs
        /// of lists hold the same shapes and differ only in which list a record is placed in.
        /// </summary>
        public List<PurchaseInvoiceOrderHeaderContract> CreditInvoiceOrderHeaders { get; set; }
        public List<PurchaseInvoiceOrderLineContract> CreditInvoiceOrderLines { get; set; }
        public List<PricePerDayAndCultureContract> PricePerDayAndCultures { get; set; }
        public List<CurrentDeliveryContract> CurrentDeliveries { get; set; }
        public List<DeliveryStatisticContract> DeliveryStatistics { get; set; }
        public List<OrderHistoryContract> OrderHistories { get; set; }
        public List<OrderOngoingContract> OrderOngoings { get; set; }
        public List<ReturnShipmentContract> ReturnShipments { get; set; }
        public List<ReturnReasonContract> ReturnReasons { get; set; }
        public List<FreightDocumentContract> FreightDocuments { get; set; }
        public List<FreightDocumentLineContract> FreightDocumentLines { get; set; }
        public List<TransportPlaningOutContract> TransportPlaningOutList { get; set; }
        public List<TransportPlaningInContract> TransportPlaningInList { get; set; }
        public List<FreightPdfDocumentContract> FreightPdfDocuments { get; set; }
        public List<FreightPdfDocumentDateContract> FreightPdfDocumentDates { get; set; }
        public List<QualityPdfDocumentContract> QualityPdfDocuments { get; set; }
        public List<QualityPdfDocumentDateContract> QualityPdfDocumentDates { get; set; }
        public List<PalletInformationContract> PalletInformations { get; set; }
        public List<ArrangeFreightDocumentContract> ArrangeFreightDocumentLines { get; set; }
        public List<ArrangePalletSsccContract> ArrangePalletSsccItems { get; set; }
        public List<ProducePalletContract> ProducePallets { get; set; }
        public List<DeleteProducedPalletsReasonContract> DeleteProducedPalletsReasons { get; set; }
        public List<TestInternalLabelOrderCreated> InternalLabelOrdersCreated { get; set; }
        public List<TestInternalLabelOrderPrinted> InternalLabelOrdersPrinted { get; set; }
        public List<VendorToVendorConnectionContract> VendorToVendorConnections { get; set; }
        public List<AppleSizeContract> AppleSizes { get; set; }
        public List<SyncVendorContract> SyncVendors { get; set; }
        public List<SyncArticleContract> SyncArticles { get; set; }
        public List<SyncCultureContract> SyncCultures { get; set; }
        public List<SyncSubCultureContract> SyncSubCultures { get; set; }
        public List<SyncArticleVendorConnectionContract> SyncArticleVendorConnections { get; set; }
        public List<SyncCustomerContract> SyncCustomers { get; set; }

    }
}
