/*
 * Declares the write side of the service, covering label orders, freight documents, ship
 * addresses, transport orders and produced pallets. Each operation returns ResponseData. Most take
 * a single contract object. The label-order status setters take lists of label ids, and
 * ArrangePalletsUpdate takes a list of contracts, so several items go in one call.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;

namespace QualaTec.Erp.Service.PostServices
{
    public interface IPostService
    {
        #region Label
        /// <summary>
        /// This method takes primitive values instead of a contract, and the label type and pallet
        /// count are ints.
        /// </summary>
        ResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor, int quantityOfPallets);

        ResponseData LabelOrderSetFetched(IList<int> labelIds);

        ResponseData LabelOrderSetPrinterFetched(IList<int> labelIds);

        ResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts);

        /// <summary>
        /// UpdateLabelOrder sets both flags for a single label, whereas the setters above each
        /// change one state for a list of ids.
        /// </summary>
        ResponseData UpdateLabelOrder(int labelId, bool labelOrderHasBeenFetched, bool labelOrderBeenSentToPrinter);
        #endregion

        #region FreightDocument
        ResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract);
        ResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract);
        ResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract updateContract);
        ResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract updateContract);

        #endregion

        #region Address

        ResponseData UpdateShipAddress(UpdateShipAddressContract updateContract);
        ResponseData InsertShipAddress(InsertShipAddressContract insertContract);

        #endregion

        #region TransportOrder

        ResponseData InsertTransportOrder(TransportOrderContract insertContract);

        #endregion

        #region ProducePallet

        ResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract);
        ResponseData ArrangePalletsUpdate(IList<ArrangePalletUpdateContract> ssccItems);
        ResponseData DeleteProducedPallet(ProducePalletDeleteContract contract);
        #endregion
    }
}
