/*
 * Carries updated pallet details. PalletInformationUpdateContract holds the caller's values, and
 * the mapping constructor copies them into PalletInformationUpdateBisonContract. The two nullable
 * dates are converted to ints through BisonConvertHelper, and everything else is copied unchanged.
 */
using System;
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.Label
{
    [SharedXmlRoot("Record")]
    public class PalletInformationUpdateBisonContract
    {
        public PalletInformationUpdateBisonContract()
        {
        }

        public PalletInformationUpdateBisonContract(PalletInformationUpdateContract contract)
        {
            OVV = contract.IsWeightItem;
            BRV = contract.GrossWeight;
            BAR = contract.BatchNumber;
            // ExpirationDate and PackDate may be null; whatever int BisonConvertHelper returns for
            // a null date is what USED and PACKD carry.
            USED = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.ExpirationDate);
            PACKD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PackDate);
            GROW = contract.CultivationRound;
            // Quantity, GrossWeight and NetWeight go to FYL, BRV and NETV as plain ints without
            // any scaling or rounding.
            FYL = contract.Quantity;
            NETV = contract.NetWeight;
        }

        public bool OVV { get; set; }
        public int BRV { get; set; }
        public int NETV { get; set; }
        public string BAR { get; set; }
        public int USED { get; set; }
        public int PACKD { get; set; }
        public string GROW { get; set; }
        public int FYL { get; set; }
    }

    public class PalletInformationUpdateContract
    {
        public string BatchNumber { get; set; }
        public int GrossWeight { get; set; }
        public int NetWeight { get; set; }
        public string CultivationRound { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? PackDate { get; set; }
        public int Quantity { get; set; }
        public bool IsWeightItem { get; set; }
    }
}
