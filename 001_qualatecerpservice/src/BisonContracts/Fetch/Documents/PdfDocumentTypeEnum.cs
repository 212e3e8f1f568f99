/*
 * Values are explicit, so DeliveryOrder is 2 even though it is declared after Proforma (3).
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public enum PdfDocumentTypeEnum
    {
        Freight = 1,
        Proforma = 3,
        DeliveryOrder = 2,
        Quality = 4,
    }
}
