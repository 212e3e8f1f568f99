/*
 * Holds a customer on a delivery transport as read from Bison: KNR becomes Id, NAMN the name, KVA
 * the total quantity and ADID the delivery address id. Clone returns a shallow MemberwiseClone
 * copy, which is enough because all members are strings or ints.
 */
using System;
using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DeliveryTransportCustomerBisonContract
    {
        public string KNR { get; set; }

        public string NAMN { get; set; }

        public int KVA { get; set; }

        public int DAT { get; set; }

        public string LNR { get; set; }

        public string ADID { get; set; }
    }

    public class DeliveryTransportCustomerContract : ISharedCloneable
    {
        public DeliveryTransportCustomerContract(DeliveryTransportCustomerBisonContract bisonContract)
        {
            Id = bisonContract.KNR;

            Name = bisonContract.NAMN;

            TotalQuantity = bisonContract.KVA;

            DeliveryId = bisonContract.ADID;
        }

        /// <summary>
        /// Without true this constructor throws; with true it gives an empty test instance.
        /// </summary>
        public DeliveryTransportCustomerContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public string Id { get; set; }

        public string Name { get; set; }

        public int TotalQuantity { get; set; }

        public string DeliveryId { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
