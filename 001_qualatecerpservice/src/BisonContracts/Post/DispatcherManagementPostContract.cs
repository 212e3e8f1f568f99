/*
 * Plain input for DispatcherManagementPostBisonContract, which reads all four properties and
 * converts only Date.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    public class DispatcherManagementPostContract
    {
        public string CustomerReferenceNumber { get; set; }
        public string ErpCustomerId { get; set; }
        public string DispatcherCode { get; set; }
        public DateTime Date { get; set; }
    }
}
