/*
 * Carries the reply to creating a CC in Bison: its single value VGN is exposed as CCID, and Clone
 * returns a shallow MemberwiseClone copy.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DirectDeliveryCreateCCPostResponseBisonContract
    {
        public string VGN { get; set; }
    }

    public class DirectDeliveryCreateCCPostResponseContract : ISharedCloneable
    {
        public DirectDeliveryCreateCCPostResponseContract(DirectDeliveryCreateCCPostResponseBisonContract bisonContract)
        {
            CCID = bisonContract.VGN;
        }

        /// <summary>
        /// Throws unless called with true, which gives a test instance with CCID null.
        /// </summary>
        public DirectDeliveryCreateCCPostResponseContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public string CCID { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }        
    }
}
