using System;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPIProperty
    {

        private string nameField;

        private string idField;

        private bool isReservedField;

        private bool isReservedFieldSpecified;

        private string resourceField;

        private string lastModifiedField;

        public BESAPIProperty()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public bool IsReserved
        {
            get
            {
                return this.isReservedField;
            }
            set
            {
                this.isReservedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsReservedSpecified
        {
            get
            {
                return this.isReservedFieldSpecified;
            }
            set
            {
                this.isReservedFieldSpecified = value;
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

        public double Version
        {
            get
            {
                if (!(string.IsNullOrEmpty(lastModifiedField)))
                {
                    DateTime outV = DateTime.Now;
                    if (DateTime.TryParse(lastModifiedField, out outV))
                    {
                        string versionString = outV.ToString("yyyyMMddHHmm");
                        double versionDouble = Double.Parse(versionString);
                        return versionDouble;
                    }
                    else
                        return 0;
                }
                else
                    return 0;
            }
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to BESAPIProperty return false.
            BESAPIProperty p = obj as BESAPIProperty;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == p.Name) &&
                (isReservedField == p.IsReserved) &&
                (isReservedFieldSpecified == p.IsReservedSpecified) &&
                (lastModifiedField == p.LastModified);
        }

        public bool Equals(BESAPIProperty item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == item.Name) &&
                (isReservedField == item.IsReserved) &&
                (isReservedFieldSpecified == item.IsReservedSpecified) &&
                (lastModifiedField == item.LastModified);
        }
    }
}
