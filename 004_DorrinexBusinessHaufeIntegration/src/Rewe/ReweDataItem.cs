/*
 * One reply data item as an Id/Value pair of string attributes in a DataItem element. Values stay
 * strings, and XmlSerializer needs the parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrinex.Business.HaufeIntegration.Rewe
{
    [Serializable]
    [XmlType("DataItem")]
    public class ReweDataItem
    {
        public ReweDataItem()
        {
        }

        public ReweDataItem(string id, string value)
        {
            Id = id;
            Value = value;
        }

        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }

    [Serializable]
    public class ReweDataItemList : List<ReweDataItem>
    {
    }
}
