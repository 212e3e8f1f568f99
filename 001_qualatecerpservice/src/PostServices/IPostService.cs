/*
 * Declares the write operations sent to the remote system, covering label orders, freight
 * documents and their lines, ship addresses, transport orders and pallets. Each call takes either
 * plain values or one contract object and reports its outcome as a ResponseData. The label order
 * calls accept lists of ids or contracts so many orders can be marked in one call.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;

// ReSharper disable once CheckNamespace
namespace QualaTec.Erp.Service.PostServices
{
    public interface IPostService
    {
        ResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor, int quantityOfPallets);


        /// <summary>
        /// Takes a list of label ids so many label orders are marked in one call;
        /// LabelOrderSetPrinterFetched has the same shape.
        /// </summary>
        ResponseData LabelOrderSetFetched(IList<int> labelIds);


        ResponseData LabelOrderSetPrinterFetched(IList<int> labelIds);


        /// <summary>
        /// Unlike the two calls above, each entry is a contract object instead of a bare id.
        /// </summary>
        ResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts);


        /// <summary>
        /// Sets both status flags of one label order in a single call.
        /// </summary>
        ResponseData UpdateLabelOrder(int labelId, bool labelOrderHasBeenFetched, bool labelOrderBeenSentToPrinter);

        ResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract);

        ResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract);


        ResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract updateContract);


        ResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract updateContract);


        ResponseData UpdateShipAddress(UpdateShipAddressContract updateContract);


        ResponseData InsertShipAddress(InsertShipAddressContract insertContract);


        ResponseData InsertTransportOrder(TransportOrderContract insertContract);


        ResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract);


        /// <summary>
        /// Takes a list of pallet SSCC update contracts that are sent together.
        /// </summary>
        ResponseData ArrangePalletsUpdate(IList<ArrangePalletUpdateContract> ssccItems);


        ResponseData DeleteProducedPallet(ProducePalletDeleteContract contract);
    }
}
