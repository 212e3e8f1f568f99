/*
 * Holds the raw inputs for a price calculation under short field codes, each with a Description
 * attribute giving a text label. PriceCalculationNumbersContract copies these seven values
 * unchanged into named properties. Money amounts are decimal, counts are int and FSM is a bool
 * flag.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PriceCalculationNumbersBisonContract
    {
        [Description("Fraktkostnad per pall (Leverantör)")]
        public decimal FKPP { get; set; }
        [Description("Försäljningsavdrag (Leverantör)")]
        public decimal FAVG { get; set; }
        [Description("Antal per pall (Artikel)")]
        public int APP { get; set; }
        [Description("Antal per förpackning (Artikel)")]
        public int APF { get; set; }
        [Description("Från Sverige (Artikel)")]
        public bool FSM { get; set; }
        [Description("Kundbonus (Kund + Artikel)")]
        public decimal BON { get; set; }
        [Description("Drivmedelstillägg (Kund + Leverantör (SG), Kund (MG))")]
        public decimal DMT { get; set; }
    }
}
