/*
 * Plain XML-serializable beans for the command interface. Clients and tax projects are addressed
 * by ClientKey and TaxProjectKey. The open and import commands add an OpenClientMode, and import
 * also adds an ImportFrom source. Listing beans wrap their results in List-derived collections.
 * Properties marked XmlAttribute become attributes and all others become child elements, so a key
 * appears inside its parent as one tag with Id/Name or Year/Name/Group attributes. Ggw values are
 * grouped by an integer Qualifier in QualifiedGgwList and collected under TaxGgw.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrinex.Business.HaufeIntegration.CommandBeans
{
    [Serializable]
    public class ActiveTaxProject
    {
        public TaxProjectKey TaxProjectKey { get; set; }
        public TaxProjectInfo TaxProjectInfo { get; set; }
    }

    [Serializable]
    [XmlType("ActiveTaxProjects")]
    public class ActiveTaxProjects : List<ActiveTaxProject>
    {
    }
    [Serializable]
    public class ClientKey
    {
        [XmlAttribute]
        public string Id { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <summary>
    /// Holds one value: Id and LaufendeNummer are integers and Wert is a double, all written as
    /// attributes.
    /// </summary>
    [Serializable]
    public class Ggw
    {
        [XmlAttribute]
        public int Id { get; set; }
        [XmlAttribute]
        public double Wert { get; set; }
        
        [XmlAttribute]
        public string ZusatzInfo { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeZusatzInfo by naming convention, and a false result
        /// drops the attribute; that happens only when ZusatzInfo is exactly the empty string.
        /// </summary>
        public bool ShouldSerializeZusatzInfo()
        {
            return ZusatzInfo != string.Empty;
        }

        [XmlAttribute]
        public int LaufendeNummer { get; set; }
    }

    [Serializable]
    public class ImportExternalData
    {
        public ImportFrom ImportFrom { get; set; }
    }

    [Serializable]
    public class ImportFrom
    {
        [XmlAttribute]
        public string ConnectionString { get; set; }

        [XmlAttribute]
        public string LogFile { get; set; }

        [XmlAttribute]
        public string ImportOptions { get; set; }
    }

    [Serializable]
    public class ImportTaxProject
    {
        /// <summary>
        /// XmlSerializer writes enum attributes by member name, for example OpenOrCreate.
        /// </summary>
        [XmlAttribute]
        public ClientMode OpenClientMode { get; set; }
        public ClientKey ClientKey { get; set; }
        public TaxProjectKey TaxProjectKey { get; set; }
        public ImportFrom ImportFrom { get; set; }
    }

    [Serializable]
    public class OpenTaxProject
    {
        [XmlAttribute]
        public ClientMode OpenClientMode { get; set; }
        public ClientKey ClientKey { get; set; }
        public TaxProjectKey TaxProjectKey { get; set; }
    }

    [Serializable]
    public class SupportedTaxProjects
    {
        public TaxProjectKeyDescriptionCollection TaxProjectKeys { get; set; }
    }

    [Serializable]
    public class TaxProjectInfo
    {
        [XmlAttribute]
        public DateTime LastWriteTime { get; set; }

        [XmlAttribute]
        public string State { get; set; }
    }

    [Serializable]
    public class TaxProjectKey
    {
        [XmlAttribute]
        public int Year { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Group { get; set; }
    }

    /// <summary>
    /// Inherits the Year, Name and Group attributes and adds YearLabel, so a description serializes
    /// as a key with one extra attribute.
    /// </summary>
    [Serializable]
    public class TaxProjectKeyDescription : TaxProjectKey
    {
        [XmlAttribute]
        public string YearLabel { get; set; }
    }

    /// <summary>
    /// Deriving from List lets XmlSerializer read and write the items as a sequence of child
    /// elements.
    /// </summary>
    [Serializable]
    public class TaxProjectKeyCollection : List<TaxProjectKey>
    {
    }

    [Serializable]
    public class TaxProjectKeyDescriptionCollection : List<TaxProjectKeyDescription>
    {
    }

    [Serializable]
    public class DeleteClient
    {
        public ClientKey ClientKey { get; set; }
    }

    [Serializable]
    public class GgwCollection : List<Ggw>
    {
    }

    [Serializable]
    [XmlType("TaxGgw")]
    public class TaxGgw
    {
        /// <summary>
        /// Unlike TaxProjectInfo.LastWriteTime, this timestamp is written as a child element, not
        /// as an attribute.
        /// </summary>
        public DateTime LastWriteTime { get; set; }
        public QualifiedGgwListCollection QualifiedGgwListList { get; set; }
    }

    [Serializable]
    public class QualifiedGgwList
    {
        [XmlAttribute]
        public int Qualifier { get; set; }
        public GgwCollection GgwList { get; set; }
    }

    [Serializable]
    public class QualifiedGgwListCollection : List<QualifiedGgwList>
    {
    }
}
