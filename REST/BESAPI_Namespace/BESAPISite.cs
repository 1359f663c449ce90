using System;
using System.Linq;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPISite
    {

        private string nameField;

        private SitePermissionString[] permissionField;

        private string resourceField;

        private string lastModifiedField;

        public BESAPISite()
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

        [System.Xml.Serialization.XmlElementAttribute("Permission")]
        public SitePermissionString[] Permission
        {
            get
            {
                return this.permissionField;
            }
            set
            {
                this.permissionField = value;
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

            // If parameter cannot be cast to BESAPISite return false.
            BESAPISite p = obj as BESAPISite;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == p.Name) &&
                (permissionField == null ? p.Permission == null : p.Permission != null && permissionField.SequenceEqual(p.Permission)) &&
                (lastModifiedField == p.LastModified);
        }

        public bool Equals(BESAPISite item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == item.Name) &&
                (permissionField == null ? item.Permission == null : item.Permission != null && permissionField.SequenceEqual(item.Permission)) &&
                (lastModifiedField == item.LastModified);
        }
    }
}
