// ReSharper disable once CheckNamespace

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class FileContract
    {
        /// <summary>
        /// Raw file content as bytes; it stays null until it is assigned.
        /// </summary>
        public byte[] Bytes { get; set; }
    }
}
