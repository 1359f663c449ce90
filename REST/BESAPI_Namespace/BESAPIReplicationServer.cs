using System;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPIReplicationServer
    {

        private string serverIDField;

        private string uRLField;

        private string dNSField;

        private string replicationIntervalSecondsField;

        private ReplicationLinkType[] replicationLinkField;

        private string resourceField;

        public BESAPIReplicationServer()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string ServerID
        {
            get
            {
                return this.serverIDField;
            }
            set
            {
                this.serverIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string URL
        {
            get
            {
                return this.uRLField;
            }
            set
            {
                this.uRLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string DNS
        {
            get
            {
                return this.dNSField;
            }
            set
            {
                this.dNSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string ReplicationIntervalSeconds
        {
            get
            {
                return this.replicationIntervalSecondsField;
            }
            set
            {
                this.replicationIntervalSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ReplicationLink")]
        public ReplicationLinkType[] ReplicationLink
        {
            get
            {
                return this.replicationLinkField;
            }
            set
            {
                this.replicationLinkField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
        public string Resource
        {
            get
            {
                return (this.resourceField != null) ? this.resourceField.Replace("http://", "https://") : null;
            }
            set
            {
                this.resourceField = value;
            }
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to BESAPIReplicationServer return false.
            BESAPIReplicationServer p = obj as BESAPIReplicationServer;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (serverIDField == p.ServerID) &&
                (uRLField == p.URL) &&
                (dNSField == p.DNS) &&
                (replicationIntervalSecondsField == p.ReplicationIntervalSeconds) &&
                (replicationLinkField == null ? p.ReplicationLink == null : p.ReplicationLink != null && System.Linq.Enumerable.SequenceEqual(replicationLinkField, p.ReplicationLink));
        }

        public bool Equals(BESAPIReplicationServer item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (serverIDField == item.ServerID) &&
                (uRLField == item.URL) &&
                (dNSField == item.DNS) &&
                (replicationIntervalSecondsField == item.ReplicationIntervalSeconds) &&
                (replicationLinkField == null ? item.ReplicationLink == null : item.ReplicationLink != null && System.Linq.Enumerable.SequenceEqual(replicationLinkField, item.ReplicationLink));
        }
    }
}
