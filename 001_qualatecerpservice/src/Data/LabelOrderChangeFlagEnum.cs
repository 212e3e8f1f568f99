/*
 * Bit flags combine with the | operator: QuantityPalletChanged and DateChanged together give 0x5,
 * and None (0) means no bit is set.
 */
using System;

namespace QualaTec.Erp.Service.Data
{
    [Flags]
    public enum LabelOrderChangeFlagEnum
    {
        None = 0,
        QuantityPalletChanged = 0x1,
        QuantityPartPalletChanged = 0x2,
        DateChanged = 0x4,
        AlreadyPrinted = 0x8
    }
}
