using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DirectDeliveryUpdateCCPostResponseBisonContract
    {
        public string VGN { get; set; }
    }

    public class DirectDeliveryUpdateCCPostResponseContract : ISharedCloneable
    {
        /// <summary>
        /// CCID is VGN copied as is, the same field the create response and the CC information
        /// contract use.
        /// </summary>
        public DirectDeliveryUpdateCCPostResponseContract(DirectDeliveryUpdateCCPostResponseBisonContract bisonContract)
        {
            CCID = bisonContract.VGN;
        }

        public DirectDeliveryUpdateCCPostResponseContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public string CCID { get; set; }

        /// <summary>
        /// Shallow copy. The single string field leaves nothing shared that can be changed.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }        
    }
}
