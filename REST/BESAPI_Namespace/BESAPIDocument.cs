using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace REST.BESAPI_Namespace
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class BESAPI {
        
        private object[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;
        
        /// <remarks/>
        [XmlElementAttribute("Analysis", typeof(BESAPIAnalysis))]
        [XmlElementAttribute("MultipleActionGroup", typeof(BESAPIMultipleActionGroup))]
        [XmlElementAttribute("ActionResults", typeof(BESAPIActionResults))]
        [XmlElementAttribute("Action", typeof(BESAPIAction))]
        
        [XmlElementAttribute("Warning", typeof(string))]
        [XmlElementAttribute("Property", typeof(BESAPIProperty))]
        [XmlElementAttribute("SiteFile", typeof(BESAPISiteFile))]
        [XmlElementAttribute("Computer", typeof(BESAPIComputer))]
        [XmlElementAttribute("ComputerGroup", typeof(BESAPIComputerGroup))]
        [XmlElementAttribute("ComputerMailboxFile", typeof(BESAPIComputerMailboxFile))]
        [XmlElementAttribute("ComputerSetting", typeof(ComputerSetting))]
        [XmlElementAttribute("ComputerSettings", typeof(BESAPIComputerSettings))]
        [XmlElementAttribute("CustomSite", typeof(BESAPICustomSite))]
        [XmlElementAttribute("DashboardData", typeof(BESAPIDashboardData))]
        [XmlElementAttribute("Error", typeof(string))]
        [XmlElementAttribute("ExternalSite", typeof(BESAPIExternalSite))]
        [XmlElementAttribute("FileUpload", typeof(BESAPIFileUpload))]
        [XmlElementAttribute("Fixlet", typeof(BESAPIFixlet))]
        [XmlElementAttribute("LDAPDirectory", typeof(BESAPILDAPDirectory))]
        [XmlElementAttribute("AdminField", typeof(BESAPIAdminField))]
        [XmlElementAttribute("ClientReports", typeof(BESAPIClientReports))]
        [XmlElementAttribute("Query", typeof(BESAPIQuery))]
        [XmlElementAttribute("ReplicationLink", typeof(ReplicationLinkType))]
        [XmlElementAttribute("ReplicationServer", typeof(BESAPIReplicationServer))]
        [XmlElementAttribute("SingleAction", typeof(BESAPISingleAction))]
        [XmlElementAttribute("Site", typeof(BESAPISite))]
        [XmlElementAttribute("SitePermission", typeof(BESAPISitePermission))]
        [XmlElementAttribute("SystemOptions", typeof(BESAPISystemOptions))]
        [XmlElementAttribute("Task", typeof(BESAPITask))]
        [XmlElementAttribute("AnalysisActivation", typeof(BESAPIAnalysisActivation))]
        [XmlElementAttribute("ActionSite", typeof(BESAPIActionSite))]
        [XmlElementAttribute("Baseline", typeof(BESAPIBaseline))]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        [XmlElementAttribute("MastheadParameters", typeof(BESAPIMastheadParameters))]
        [XmlElementAttribute("Role", typeof(Role))]
        [XmlElementAttribute("Operator", typeof(Operator))]
        public object[] Items
        {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            BESAPI item = obj as BESAPI;
            if (item == null)
                return false;
            
            return ((this.itemsField == null ? item.Items == null : item.Items != null && System.Linq.Enumerable.SequenceEqual(this.itemsField, item.Items)) && 
                (this.itemsElementNameField == null ? item.ItemsElementName == null : item.ItemsElementName != null && System.Linq.Enumerable.SequenceEqual(this.itemsElementNameField, item.ItemsElementName)));
        }
        
        public bool Equals(BESAPI item)
        {
            if (item == null)
                return false;
            
            return ((this.itemsField == null ? item.Items == null : item.Items != null && System.Linq.Enumerable.SequenceEqual(this.itemsField, item.Items)) && 
                (this.itemsElementNameField == null ? item.ItemsElementName == null : item.ItemsElementName != null && System.Linq.Enumerable.SequenceEqual(this.itemsElementNameField, item.ItemsElementName)));
        }
        
        #endregion
    }
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class BESAPIAction {
        
        private string nameField;
        
        private string idField;
        
        private string resourceField;
        
        private string lastModifiedField;
        
        /// <remarks/>
        public BESAPIAction() {}

        public BESAPIAction(string resource, Credentials restCredentials)
        {
            try
            {
                this.Resource = resource;
                Retrieve(restCredentials);
            }
            catch (Exception e)
            {
                this.Resource = null;
                throw e;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string siteResource
        { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool Processed
        { get; set; }
        
        /// <remarks/>
        public void Delete(Credentials restCredentials)
        {
            RESTResult result = RESTAPI.deleteREST(this.Resource, restCredentials);
            if (result.isError)
            {
                throw new Exception(result.ErrorMessage);
            }
        }
        
        /// <remarks/>
        private void Retrieve(Credentials restCredentials)
        {
            RESTResult result = RESTAPI.getREST(this.Resource, restCredentials, true);
            if (!result.isError)
            {
                Merge((BESAPIAction)result.bes.Items[0]);
            }
            else
            {
                throw new Exception(result.ErrorMessage);
            }
        }

        /// <remarks/>
        private void Merge(BESAPIAction itm)
        {
            this.nameField = itm.Name;
            this.idField = itm.ID;
            this.resourceField = itm.Resource;
            this.lastModifiedField = itm.LastModified;
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Resource {
            get {
                if (this.resourceField != null)
                {
                    return this.resourceField.Replace("http://", "https://");
                }
                else
                {
                    return null;
                }
            }
            set {
                this.resourceField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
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

        /// <remarks/>
        public double Version
        {
            get
            {
                if (!string.IsNullOrEmpty(this.lastModifiedField))
                {
                    DateTime ret = DateTime.Now;
                    if (DateTime.TryParse(this.lastModifiedField, out ret))
                    {
                        string yyyymmddhhmm = ret.ToString("yyyyMMddHHmm");
                        double versionAssetNumber = double.Parse(yyyymmddhhmm);
                        return versionAssetNumber;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            BESAPIAction item = obj as BESAPIAction;
            if (item == null)
                return false;
            
            return ((this.nameField == item.Name) && (this.lastModifiedField == item.LastModified));
        }
        
        public bool Equals(BESAPIAction item)
        {
            if (item == null)
                return false;
            
            return ((this.nameField == item.Name) && (this.lastModifiedField == item.LastModified));
        }
        
        #endregion
    }
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RelevanceAnswer {
        
        private RelevanceValueType typeField;
        
        private bool typeFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RelevanceValueType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute(DataType="normalizedString")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            RelevanceAnswer item = obj as RelevanceAnswer;
            if (item == null)
                return false;
            
            return ((this.type == item.type) && 
                    (this.typeSpecified == item.typeSpecified) && 
                    (this.Value == item.Value));
        }
        
        public bool Equals(RelevanceAnswer item)
        {
            if (item == null)
                return false;
            
            return ((this.type == item.type) && 
                    (this.typeSpecified == item.typeSpecified) && 
                    (this.Value == item.Value));
        }
        
        #endregion
    }
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LDAPServer {
        
        private string hostField;
        
        private string portField;
        
        private string priorityField;
        
        /// <remarks/>
        [XmlElementAttribute(DataType="normalizedString")]
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            LDAPServer item = obj as LDAPServer;
            if (item == null)
                return false;
            
            return ((this.hostField == item.Host) && 
                    (this.portField == item.Port) && 
                    (this.priorityField == item.Priority));
        }
        
        public bool Equals(LDAPServer item)
        {
            if (item == null)
                return false;
            
            return ((this.hostField == item.Host) && 
                    (this.portField == item.Port) && 
                    (this.priorityField == item.Priority));
        }
        
        #endregion
    }
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IntegerWithReference {
        
        private string resourceField;
        
        private string valueField;
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Resource {
            get {
                if (this.resourceField != null)
                {
                    return this.resourceField.Replace("http://", "https://");
                }
                else
                {
                    return null;
                }
            }
            set {
                this.resourceField = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            IntegerWithReference item = obj as IntegerWithReference;
            if (item == null)
                return false;
            
            return (this.valueField == item.Value);
        }
        
        public bool Equals(IntegerWithReference item)
        {
            if (item == null)
                return false;
            
            return (this.valueField == item.Value);
        }
        
        #endregion
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StringWithReference {
        
        private string resourceField;
        
        private string valueField;
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Resource {
            get {
                if (this.resourceField != null)
                {
                    return this.resourceField.Replace("http://", "https://");
                }
                else
                {
                    return null;
                }
            }
            set {
                this.resourceField = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute(DataType="normalizedString")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            StringWithReference item = obj as StringWithReference;
            if (item == null)
                return false;
            
            return (this.valueField == item.Value);
        }
        
        public bool Equals(StringWithReference item)
        {
            if (item == null)
                return false;
            
            return (this.valueField == item.Value);
        }
        
        #endregion
    }
}
