using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    /// <summary>
    /// Response shape as received. TransportBookingPostResponseContract copies ANR into OrderId.
    /// </summary>
    public class TransportBookingPostResponseBisonContract 
    {
        public string ANR { get; set; }
    }

    public class TransportBookingPostResponseContract : ISharedCloneable
    {
        public TransportBookingPostResponseContract(TransportBookingPostResponseBisonContract bisonContract)
        {
            OrderId = bisonContract.ANR;
        }

        /// <summary>
        /// Got to be marked as public otherwise class cannot be instantiated (will throw an exception) when used with err shared generics
        /// </summary>
        /// <param name="isUsedOnlyForTesting"></param>
        public TransportBookingPostResponseContract(bool isUsedOnlyForTesting = false)
        {
            // Called with no argument this throws, so only a caller that passes true gets an empty
            // instance.
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string OrderId { get; set; }

        public virtual object Clone()
        {
            // Shallow copy, which is enough while the only member is an immutable string.
            return MemberwiseClone();
        }
    }
}
