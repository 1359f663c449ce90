using System;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPIMultipleActionGroup
    {

        private string itemField;

        private ItemChoiceType1 itemElementNameField;

        private string resourceField;

        private string lastModifiedField;

        public BESAPIMultipleActionGroup()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute("ID", typeof(string), DataType = "nonNegativeInteger")]
        [System.Xml.Serialization.XmlElementAttribute("Name", typeof(string), DataType = "normalizedString")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
        public string LastModified
        {
            get
            {
                return this.lastModifiedField;
            }
            set
            {
                this.lastModifiedField = value;
            }
        }


        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to BESAPIMultipleActionGroup return false.
            BESAPIMultipleActionGroup p = obj as BESAPIMultipleActionGroup;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (itemField == p.Item) &&
                (itemElementNameField == p.ItemElementName) &&
                (lastModifiedField == p.LastModified);
        }

        public bool Equals(BESAPIMultipleActionGroup item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (itemField == item.Item) &&
                (itemElementNameField == item.ItemElementName) &&
                (lastModifiedField == item.LastModified);
        }
    }
}
