using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace REST.BESAPI_Namespace
{
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class BESAPITask
    {
        public BESAPITask()
        {}
        public BESAPITask(string resource, REST.Credentials restCredentials)
        {
            this.Resource = resource;
            try
            {
                retrieve(restCredentials);
            }
            catch (Exception ex)
            {
                this.Resource = null;
                throw ex;
            }

        }

        [XmlIgnore]
        public string siteResource { get; set; }
        [XmlIgnore]
        public bool Processed { get; set; }

        public void Delete(REST.Credentials restCredentials)
        {
            REST.RESTResult returnResult = REST.RESTAPI.deleteREST(Resource.Replace("/api/task", "/api/fixlet"), restCredentials);
            if(returnResult.isError)
            {
                throw new Exception(returnResult.ErrorMessage);
            }
        }

        private void retrieve(REST.Credentials restCredentials)
        {
            REST.RESTResult returnResult = REST.RESTAPI.getREST(Resource, restCredentials, true);
            if (returnResult.isError == false)
                this.merge((REST.BESAPI_Namespace.BESAPITask)returnResult.bes.Items[0]);
            else
                throw new Exception(returnResult.ErrorMessage);
        }

        private void merge(REST.BESAPI_Namespace.BESAPITask itm)
        {
            this.nameField = itm.Name;
            this.idField = itm.ID;
            this.resourceField = itm.Resource;
            this.lastModifiedField = itm.LastModified;
        }

        private string nameField;

        private string idField;

        private string resourceField;

        private string lastModifiedField;

        [XmlElement(DataType = "normalizedString")]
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

        [XmlElement(DataType = "nonNegativeInteger")]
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

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
        public string Resource
        {
            get
            {
                if (this.resourceField != null)
                {
                    return this.resourceField.Replace("http://", "https://");
                }

                return null;
            }
            set
            {
                this.resourceField = value;
            }
        }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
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
                //convert LastModified from Tue, 25 Oct 2016 22:53:34 GMT
                if (!string.IsNullOrEmpty(lastModifiedField))
                {
                    DateTime dv;
                    if (DateTime.TryParse(this.lastModifiedField, out dv))
                    {
                        string parsableString = dv.ToString("yyyyMMddHHmm");
                        double rtn = double.Parse(parsableString);
                        return rtn;
                    }
                    else
                        return 0.0;
                }
                else
                    return 0.0;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            REST.BESAPI_Namespace.BESAPITask objAsPart = obj as REST.BESAPI_Namespace.BESAPITask;
            if (objAsPart == null)
                return false;
            else
                return ((this.nameField == objAsPart.Name) && (this.lastModifiedField == objAsPart.LastModified));
        }
        public bool Equals(REST.BESAPI_Namespace.BESAPITask item)
        {
            if (item == null)
                return false;
            return ((this.nameField == item.Name) && (this.lastModifiedField == item.LastModified));
        }

       
    }
}
