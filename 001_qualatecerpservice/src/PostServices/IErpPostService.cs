/*
 * Declares the ERP write operations. Each one takes plain ids or a contract describing one
 * posting. Every member returns ErpResponseData except PostForecast, which returns a
 * ForecastPostResponseContract. The example program reads Success and DataAsString from the
 * ErpResponseData it gets back. The label-order members cover creating an order, marking it as
 * fetched, marking it as sent to the printer and marking it as printed; the rest post freight
 * documents, ship addresses, transport orders, pallets and forecasts.
 */
using System.Collections.Generic;
using QualaTec.Auth.Contract.Models;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;

namespace QualaTec.Erp.Service.PostServices
{
    public interface IErpPostService
    {
        /// <summary>
        /// Vendor and article are string ids, while the label type and the pallet count are ints.
        /// The example program calls this with label type 1 and 2 pallets.
        /// </summary>
        ErpResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor, int quantityOfPallets);
        /// <summary>
        /// This member and the next take a list of label ids, so one call covers several label
        /// orders.
        /// </summary>
        ErpResponseData LabelOrderSetFetched(IList<int> labelIds);
        ErpResponseData LabelOrderSetPrinterFetched(IList<int> labelIds);
        /// <summary>
        /// Takes one contract per printed label, carrying that label's print details rather than
        /// only its id.
        /// </summary>
        ErpResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts);
        /// <summary>
        /// Sets both status flags of a single label order in one call.
        /// </summary>
        ErpResponseData UpdateLabelOrder(int labelId, bool labelOrderHasBeenFetched, bool labelOrderBeenSentToPrinter);
        ErpResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract);
        ErpResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract);
        ErpResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract updateContract);
        ErpResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract updateContract);
        ErpResponseData UpdateShipAddress(UpdateShipAddressContract updateContract);
        ErpResponseData InsertShipAddress(InsertShipAddressContract insertContract);
        ErpResponseData InsertTransportOrder(TransportOrderContract insertContract);
        ErpResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract);
        ErpResponseData ArrangePalletsUpdate(IList<ArrangePalletUpdateContract> ssccItems);
        ErpResponseData DeleteProducedPallet(ProducePalletDeleteContract contract);
        /// <summary>
        /// The only member whose return type is not ErpResponseData.
        /// </summary>
        ForecastPostResponseContract PostForecast(ForecastPostContract contract);
        ErpResponseData PostExportForecast(ForecastExportPostContract contract);
    }
}
