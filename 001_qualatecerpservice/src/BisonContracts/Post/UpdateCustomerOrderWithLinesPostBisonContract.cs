/*
 * Builds the payload for updating a customer order and its lines.
 * UpdateCustomerOrderWithLinesPostContract holds the order id, reference texts and a list of
 * UpdateLinePostContract lines. The mapping constructor copies the header into ANR, EBNR, EREF and
 * GMA and turns each line into an UpdateLinePostBisonContract with POS, EDIPOS and OTXT.
 */
using QualaTec.Auth.Contract.Attributes;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class UpdateCustomerOrderWithLinesPostBisonContract
    {
        public UpdateCustomerOrderWithLinesPostBisonContract()
        {
            ROWS = new List<UpdateLinePostBisonContract>();
        }

        public UpdateCustomerOrderWithLinesPostBisonContract(UpdateCustomerOrderWithLinesPostContract contract)
        {
            ROWS = new List<UpdateLinePostBisonContract>();

            ANR = contract.OrderId;
            // YourOrderNumber goes to EBNR and YourReference to EREF, the same pair of names the
            // transport order payload uses.
            EBNR = contract.YourOrderNumber;
            EREF = contract.YourReference;
            GMA = contract.Marking;

            // Lines are copied in order; a null Lines list throws NullReferenceException, and an
            // empty one leaves ROWS empty.
            foreach (var line in contract.Lines)
            {
                ROWS.Add(new UpdateLinePostBisonContract
                {
                    POS = line.LineNumber,
                    EDIPOS = line.EdiLineNumber,
                    OTXT = line.LineComment
                });
            }
        }

        public string ANR { get; set; }
        public string EBNR { get; set; }
        public string EREF { get; set; }
        public string GMA { get; set; }
        /// <summary>
        /// Each line is tagged SharedXmlElement with the name Record.
        /// </summary>
        [SharedXmlElement("Record")]
        public List<UpdateLinePostBisonContract> ROWS { get; set; }
    }

    public class UpdateLinePostBisonContract
    {
        public int EDIPOS { get; set; }
        public string OTXT { get; set; }
        public int POS { get; set; }
    }

    public class UpdateLinePostContract
    {
        public int LineNumber { get; set; }
        public string LineComment { get; set; }
        public int EdiLineNumber { get; set; }
    }

    public class UpdateCustomerOrderWithLinesPostContract
    {
        public UpdateCustomerOrderWithLinesPostContract()
        {
            Lines = new List<UpdateLinePostContract>();
        }

        public string OrderId { get; set; }
        public string YourReference { get; set; }
        public string YourOrderNumber { get; set; }
        public string Marking { get; set; }
        public List<UpdateLinePostContract> Lines { get; set; }
    }
}
