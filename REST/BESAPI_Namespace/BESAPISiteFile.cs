using System;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPISiteFile
    {

        private string nameField;

        private string idField;

        private string lastModifiedField;

        private string fileSizeField;

        private bool isClientFileField;

        private bool isClientFileFieldSpecified;

        private string resourceField;

        private string lastModified1Field;

        public BESAPISiteFile()
        {
        }

        public BESAPISiteFile(string resource, Credentials restCredentials)
        {
            Resource = resource;
            try
            {
                Retrieve(restCredentials);
            }
            catch (Exception ex)
            {
                Resource = null;
                throw ex;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string siteResource { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool Processed { get; set; }

        public void Save(string filePath, Credentials restCredentials)
        {
            RESTResult result = RESTAPI.postREST("/api/site" + siteResource + "/files", restCredentials, filePath);
            if (result.isError)
                throw new Exception(result.ErrorMessage);
            BESAPISiteFile itm = (BESAPISiteFile)(result.besapi.Items[0]);
            Merge(itm);
        }

        public void Delete(Credentials restCredentials)
        {
            RESTResult result = RESTAPI.deleteREST(Resource, restCredentials);
            if (result.isError)
                throw new Exception(result.ErrorMessage);
            Resource = null;
        }

        private void Retrieve(Credentials restCredentials)
        {
            RESTResult result = RESTAPI.getREST(Resource, restCredentials, true);
            if (!result.isError)
            {
                BESAPISiteFile itm = (BESAPISiteFile)(result.bes.Items[0]);
                Merge(itm);
            }
            else
                throw new Exception(result.ErrorMessage);
        }

        private void Merge(BESAPISiteFile itm)
        {
            this.nameField = itm.Name;
            this.idField = itm.ID;
            this.resourceField = itm.Resource;
            this.lastModifiedField = itm.LastModified;
            this.fileSizeField = itm.FileSize;
            this.isClientFileField = itm.IsClientFile;
            this.isClientFileFieldSpecified = itm.IsClientFileSpecified;
            this.lastModified1Field = itm.lastModified1Field;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string FileSize
        {
            get
            {
                return this.fileSizeField;
            }
            set
            {
                this.fileSizeField = value;
            }
        }

        public bool IsClientFile
        {
            get
            {
                return this.isClientFileField;
            }
            set
            {
                this.isClientFileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsClientFileSpecified
        {
            get
            {
                return this.isClientFileFieldSpecified;
            }
            set
            {
                this.isClientFileFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute("LastModified", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
        public string LastModified1
        {
            get
            {
                return this.lastModified1Field;
            }
            set
            {
                this.lastModified1Field = value;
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

            // If parameter cannot be cast to BESAPISiteFile return false.
            BESAPISiteFile p = obj as BESAPISiteFile;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == p.Name) &&
                (lastModifiedField == p.LastModified) &&
                (fileSizeField == p.FileSize) &&
                (isClientFileField == p.IsClientFile) &&
                (isClientFileFieldSpecified == p.IsClientFileSpecified) &&
                (lastModified1Field == p.LastModified1);
        }

        public bool Equals(BESAPISiteFile item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == item.Name) &&
                (lastModifiedField == item.LastModified) &&
                (fileSizeField == item.FileSize) &&
                (isClientFileField == item.IsClientFile) &&
                (isClientFileFieldSpecified == item.IsClientFileSpecified) &&
                (lastModified1Field == item.LastModified1);
        }
    }
}
