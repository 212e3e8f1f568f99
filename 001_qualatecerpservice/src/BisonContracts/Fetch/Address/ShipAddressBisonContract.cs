/*
 * Carries a ship-to address row under its Bison field names; ShipAddressContract copies each field
 * into a readable property.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Address
{
public class ShipAddressBisonContract
{
public string ADID { get; set; }
public string AD1 { get; set; }
public string AD2 { get; set; }
public string AD3 { get; set; }
public string PNR { get; set; }
public string ORT { get; set; }
public string TEL { get; set; }
public string KNR { get; set; }
}
}
