namespace REST.BES_Namespace {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Analysis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FixletWithActions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Baseline))]
    public class Fixlet {
        private string lastModifiedField;
        
        private bool lastModifiedFieldSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        private string _Resource;
        private string titleField;
        
        private string descriptionField;
        
        private object[] itemsField;
        
        private string categoryField;
        
        private FixletWizardData wizardDataField;
        
        private string downloadSizeField;
        
        private string sourceField;
        
        private string sourceIDField;
        
        private System.DateTime sourceReleaseDateField;
        
        private bool sourceReleaseDateFieldSpecified;
        
        private string sourceSeverityField;
        
        private string cVENamesField;
        
        private string sANSIDField;
        
        private FixletMIMEField[] mIMEFieldField;
        
        private string domainField;
        
        private string delayField;
        
        private bool skipUIField;
        
        private bool skipUIFieldSpecified;
        
        public Fixlet() {
        }

        public Fixlet(string resource,Credentials restCredentials) {
            this._Resource = resource;
            try {
                this.Retrieve(restCredentials);
            } catch (Exception e) {
                this._Resource = null;
                throw e;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                lastModifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedSpecified {
            get {
                return false;
            }
        }

        public double Version {
            get {
                if (!String.IsNullOrEmpty(lastModifiedField)) {
                    DateTime dt = DateTime.Now;
                    if (DateTime.TryParse(this.lastModifiedField, out dt)) {
                        string version = dt.ToString("yyyyMMddHHmm") ;
                        double doubleVersion = double.Parse(version);
                        return doubleVersion;
                        
                    } else {
                        return 0;
                    }
                } else {
                    return 0;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public String siteResource { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool Processed { get; set; }

        public string Resource {
            get {
                return _Resource.Replace("http://", "https://");
            }
        }

        public void SetResource(string newResource) {
            _Resource = newResource;
        }
        

        public REST.BESAPI_Namespace.BESAPIFixlet Save(Credentials restCredentials) {
            if (!String.IsNullOrEmpty(_Resource)) {
                return this.Update(restCredentials);
            } else {
                return this.Create(restCredentials);
            }
        }

        private REST.BESAPI_Namespace.BESAPIFixlet Create(Credentials restCredentials) {
            // Send new item to server using REST API
            BES xml = new BES();
            xml.Items = new object[] { this };
            xml.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Fixlet};

            RESTResult results = RESTAPI.postREST("/api/fixlets" + this.siteResource, restCredentials, xml);
            if (!results.isError) {
                return (REST.BESAPI_Namespace.BESAPIFixlet)results.besapi.Items[0];
            } else {
                throw new Exception(results.ErrorMessage);
            }
        }

        private REST.BESAPI_Namespace.BESAPIFixlet Update(Credentials restCredentials) {
            // Send update to server using REST API
            BES xml = new BES();
            xml.Items = new object[] { this };
            xml.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Fixlet};

            RESTResult results = RESTAPI.putREST(this.Resource, restCredentials, xml);
            if (!results.isError) {
                return null;
            } else {
                throw new Exception(results.ErrorMessage);
            }
        }

        public REST.BESAPI_Namespace.BESAPITask SaveTask(Credentials restCredentials) {
            if (!String.IsNullOrEmpty(_Resource)) {
                return this.UpdateTask(restCredentials);
            } else {
                return this.CreateTask(restCredentials);
            }
        }

        private REST.BESAPI_Namespace.BESAPITask CreateTask(Credentials restCredentials) {
            // Send new item to server using REST API
            BES xml = new BES();
            xml.Items = new object[] { this };
            xml.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Task };

            RESTResult results = RESTAPI.postREST("/api/tasks" + this.siteResource, restCredentials, xml);
            if (!results.isError) {
                return (REST.BESAPI_Namespace.BESAPITask)results.besapi.Items[0];
            } else {
                throw new Exception(results.ErrorMessage);
            }
        }

        private REST.BESAPI_Namespace.BESAPITask UpdateTask(Credentials restCredentials) {
            // Send update to server using REST API
            BES xml = new BES();
            xml.Items = new object[] { this };
            xml.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Task };

            RESTResult results = RESTAPI.putREST(this.Resource, restCredentials, xml);
            if (!results.isError) {
                return null;
            } else {
                throw new Exception(results.ErrorMessage);
            }
        }

        private void Retrieve(Credentials restCredentials) {
            RESTResult results = RESTAPI.getREST(this._Resource, restCredentials, true);
            if (!results.isError) {
                // Merge the values of the returned fixlet
                this.Merge((Fixlet)results.bes.Items[0]);
            } else {
                throw new Exception(results.ErrorMessage);
            }
        }

        public void Delete(Credentials restCredentials) {
            // Send delete to server using REST API
            RESTResult results = RESTAPI.deleteREST(this.Resource, restCredentials);
            if (results.isError) {
                throw new Exception(results.ErrorMessage);
            }
        }

        public void Merge(Fixlet fixlet) {
            this.titleField = fixlet.titleField;
            this.descriptionField = fixlet.descriptionField;
            this.itemsField = fixlet.itemsField;
            this.categoryField = fixlet.categoryField;
            this.wizardDataField = fixlet.wizardDataField;
            this.downloadSizeField = fixlet.downloadSizeField;
            this.sourceField = fixlet.sourceField;
            this.sourceIDField = fixlet.sourceIDField;
            this.sourceReleaseDateField = fixlet.sourceReleaseDateField;
            this.sourceReleaseDateFieldSpecified = fixlet.sourceReleaseDateFieldSpecified;
            this.sourceSeverityField = fixlet.sourceSeverityField;
            this.cVENamesField = fixlet.cVENamesField;
            this.sANSIDField = fixlet.sANSIDField;
            this.mIMEFieldField = fixlet.mIMEFieldField;
            this.domainField = fixlet.domainField;
            this.delayField = fixlet.delayField;
            this.skipUIField = fixlet.skipUIField;
            this.skipUIFieldSpecified = fixlet.skipUIFieldSpecified;
            this.lastModifiedField = fixlet.LastModified;
        }

        // Produce an XML string to represent this item
        public string ToXML() {
            BES thisXml = new BES();
            thisXml.Items = new object[] { this };
            thisXml.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Fixlet };

            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(REST.BES_Namespace.BES));
            using (System.IO.StringWriter textWriter = new Utf8StringWriter()) {
                serializer.Serialize(textWriter, thisXml);
                return textWriter.ToString();
            }
        }
        // Produce the UTF-8 bytes of the XML that represents this item
        public byte[] ToBytes() {
            string display = this.ToXML();
            return System.Text.Encoding.UTF8.GetBytes(display);
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GroupRelevance", typeof(FixletGroupRelevance))]
        [System.Xml.Serialization.XmlElementAttribute("Relevance", typeof(RelevanceString))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public FixletWizardData WizardData {
            get {
                return this.wizardDataField;
            }
            set {
                this.wizardDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DownloadSize {
            get {
                return this.downloadSizeField;
            }
            set {
                this.downloadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SourceID {
            get {
                return this.sourceIDField;
            }
            set {
                this.sourceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SourceReleaseDate {
            get {
                return this.sourceReleaseDateField;
            }
            set {
                this.sourceReleaseDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceReleaseDateSpecified {
            get {
                return this.sourceReleaseDateFieldSpecified;
            }
            set {
                this.sourceReleaseDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SourceSeverity {
            get {
                return sourceSeverityField;
            }
            set {
                this.sourceSeverityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CVENames {
            get {
                return this.cVENamesField;
            }
            set {
                this.cVENamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SANSID {
            get {
                return this.sANSIDField;
            }
            set {
                this.sANSIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MIMEField")]
        public FixletMIMEField[] MIMEField {
            get {
                return this.mIMEFieldField;
            }
            set {
                this.mIMEFieldField = value;
            }
        }
        
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Delay {
            get {
                return this.delayField;
            }
            set {
                this.delayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SkipUI {
            get {
                return this.skipUIField;
            }
            set {
                this.skipUIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SkipUISpecified {
            get {
                return this.skipUIFieldSpecified;
            }
            set {
                this.skipUIFieldSpecified = value;
            }
        }
    }
    
}
