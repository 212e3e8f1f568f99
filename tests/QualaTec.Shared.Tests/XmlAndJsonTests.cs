/*
 * Runs SharedXmlHelper and SharedJsonConverter against small contract classes and pins their exact
 * output strings. The XML test expects element content with no root wrapper, an escaped ampersand,
 * list items named by SharedXmlElement, an empty list as a self-closing element, and CDATA
 * wrapping. The JSON test expects camelCase names with nulls kept, and XML replies turned into
 * JSON.
 */
using System;
using System.Collections.Generic;
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Shared.SharedImplementations;
using Xunit;

namespace QualaTec.Shared.Tests
{
    [SharedXmlRoot("Record")]
    [Serializable]
    public class OrderRecord
    {
        public string KNR { get; set; }
        public string NOTE { get; set; }

        /// <summary>
        /// Each item of Lines is written as its own Record element, not inside a Lines element.
        /// </summary>
        [SharedXmlElement("Record")]
        public List<OrderLine> Lines { get; set; }
    }

    public class OrderLine
    {
        public string ANR { get; set; }
        public int ANTAL { get; set; }
    }

    [SharedXmlRoot("Record")]
    public class PalletNode
    {
        public string SSCC { get; set; }
        /// <summary>
        /// Starting with an empty list is what makes a node with no children serialize as
        /// "&lt;Children /&gt;".
        /// </summary>
        public List<PalletNode> Children { get; set; } = new List<PalletNode>();
    }

    public class XmlAndJsonTests
    {
        [Fact]
        public void ContractBecomesRecordXmlWithListAndCData()
        {
            var helper = new SharedXmlHelper();
            var order = new OrderRecord
            {
                KNR = "100",
                NOTE = "a & b",
                Lines = new List<OrderLine> { new OrderLine { ANR = "A1", ANTAL = 2 }, new OrderLine { ANR = "A2", ANTAL = 3 } }
            };

            var xml = helper.ConvertObjectToXmlString<OrderRecord>(order, true, false);
            Assert.Equal("<KNR>100</KNR><NOTE>a &amp; b</NOTE><Record><ANR>A1</ANR><ANTAL>2</ANTAL></Record><Record><ANR>A2</ANR><ANTAL>3</ANTAL></Record>", xml);

            var list = helper.ConvertListfObjectsToXmlString(new List<OrderLine> { new OrderLine { ANR = "A1", ANTAL = 1 } });
            Assert.Equal("<OrderLine><ANR>A1</ANR><ANTAL>1</ANTAL></OrderLine>", list);

            // Repeating the same conversion must leave the number of loaded assemblies unchanged.
            int assemblies = AppDomain.CurrentDomain.GetAssemblies().Length;
            helper.ConvertObjectToXmlString<OrderRecord>(order, true, false);
            Assert.Equal(assemblies, AppDomain.CurrentDomain.GetAssemblies().Length);

            Assert.Equal("<SSCC>1</SSCC><Children />", helper.ConvertObjectToXmlString<PalletNode>(new PalletNode { SSCC = "1" }, true, false));

            // The lambda picks the NOTE property, so only the NOTE element's text gets wrapped in
            // CDATA.
            var withCData = helper.AddCData("<Record><NOTE>x</NOTE></Record>", () => order.NOTE);
            Assert.Equal("<Record><NOTE><![CDATA[x]]></NOTE></Record>", withCData);
        }

        [Fact]
        public void JsonConverterSerializesCamelCaseAndConvertsXmlReply()
        {
            var converter = new SharedJsonConverter();
            Assert.Equal("{\"knr\":\"100\",\"note\":null,\"lines\":null}", converter.SerializeObject(new OrderRecord { KNR = "100" }));

            // The success attribute becomes "@success", and numeric text such as 7 stays a JSON
            // string.
            var json = converter.SerializeXmlResponse("<root success=\"false\"><errors><id>7</id><msg>bad</msg></errors></root>");
            Assert.Equal("{\"root\":{\"@success\":\"false\",\"errors\":{\"id\":\"7\",\"msg\":\"bad\"}}}", json);
        }
    }
}
