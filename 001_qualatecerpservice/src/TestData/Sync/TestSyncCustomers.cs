/*
 * Generates 105 sync customer contracts by cloning one template and numbering each copy's values
 * by its position. ModifiedDate values are one day apart and end on today's date at midnight.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;

namespace QualaTec.Erp.Service.TestData.Sync
{
    public class TestSyncCustomers
    {
        /// <summary>
        /// Date only, with the time part at midnight, unlike the Now in TestSyncArticles, which
        /// keeps hours, minutes and seconds.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        public static SyncCustomerContract TemplateVendor = new SyncCustomerContract(true)
        {
            Id = "99000000",
            Name = "Kunden AB",
            Address1 = "Adress1",
            Address2 = "Adress2",
            PostCode = "12000",
            City = "City",
            CountryId = "SE",
            Contact = "Contact",
            Phone = "042-123456",
            Email = "kund@kunden.example", 
            Fax = "042-123467",
            VatRegistrationNumber = "9697162000",
            ModifiedDate = Now
        };

        public static List<SyncCustomerContract> GetAll()
        {
            var syncCustomers = new List<SyncCustomerContract>();

            var numOfItems = 105;
            for (var i = 0; i < numOfItems; i++)
            {
                var j = i + 1;
                var dataRow = (SyncCustomerContract)TemplateVendor.Clone();
                // Id and PostCode are parsed as int and raised by j: row 1 gets 99000001 and
                // 12001, row 105 gets 99000105 and 12105.
                var newId = int.Parse(dataRow.Id) + j;
                dataRow.Id = newId.ToString();
                dataRow.Name += " " + j;
                dataRow.Address1 += " " + j;
                dataRow.Address2 += " " + j;
                var newPostCode = int.Parse(dataRow.PostCode) + j;
                dataRow.PostCode = newPostCode.ToString();
                dataRow.City += " " + j;
                // Zero-based rows 0, 3, 6 and so on switch to DK, so 35 of the 105 rows are
                // Danish.
                if (i % 3 == 0)
                    dataRow.CountryId = "DK";
                dataRow.Phone += " " + j;
                dataRow.Fax += " " + j;
                dataRow.Contact += " " + j;
                dataRow.Fax += " " + j;
                // Parsed as long rather than int because the template's ten-digit number is above
                // int.MaxValue.
                var newVatRegistrationNumber = long.Parse(dataRow.VatRegistrationNumber) + j;
                dataRow.VatRegistrationNumber = newVatRegistrationNumber.ToString();
                

                // Row 1 is dated 104 days before Now, and row 105 falls on Now itself.
                var newModifiedDate = Now.AddDays(-1 * numOfItems).AddDays(j);
                dataRow.ModifiedDate = newModifiedDate;
                syncCustomers.Add(dataRow);
            }
            return syncCustomers;
        }
    }
}
