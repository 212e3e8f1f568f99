/*
 * Defines four fixed culture contracts for sync tests, with ModifiedDate values spread out
 * relative to a Now captured once when the class is initialized.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;

namespace QualaTec.Erp.Service.TestData.Sync
{
    public class TestSyncCultures
    {
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

        /// <summary>
        /// General, Product and Div are about a month old and one day apart in that order, while
        /// Transport is two days old. A cut-off date between them can therefore select Transport
        /// alone. AddMonths keeps the day within the target month, so a 31st maps to that month's
        /// last day.
        /// </summary>
        public static SyncCultureContract Culture_General = new SyncCultureContract(true) { CultureId = "G", Description = "General Culture", ModifiedDate = Now.AddMonths(-1) };
        public static SyncCultureContract Culture_Product = new SyncCultureContract(true) { CultureId = "P", Description = "Product Culture", ModifiedDate = Now.AddMonths(-1).AddDays(1) };
        public static SyncCultureContract Culture_Div = new SyncCultureContract(true) { CultureId = "DV", Description = "Div Culture", ModifiedDate = Now.AddMonths(-1).AddDays(2) };
        public static SyncCultureContract Culture_Transport = new SyncCultureContract(true) { CultureId = "TR", Description = "Transport Culture", ModifiedDate = Now.AddDays(-2) };

        public static List<SyncCultureContract> GetAll()
        {
            return new List<SyncCultureContract> { Culture_General, Culture_Product, Culture_Div, Culture_Transport };
        }
    }
}
