namespace REST.BES_Namespace {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Site : object
    {
        private string lastModifiedField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string domainField;
        
        private bool globalReadPermissionField;
        
        private bool globalReadPermissionFieldSpecified = true;
        
        private SiteSubscription subscriptionField;
        
        private bool subscriptionFieldSpecified = true;
        
        private string siteRelevanceField;

        [XmlIgnore]
        private string _Resource;

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }

        public double Version
        {
            get
            {
                if (!string.IsNullOrEmpty(lastModifiedField))
                {
                    DateTime tempDateTime = DateTime.Now;
                    if (DateTime.TryParse(lastModifiedField, out tempDateTime))
                    {
                        string stringVersion = tempDateTime.ToString("yyyyMMddHHmm");
                        double doubleVersion = Double.Parse(stringVersion);
                        return doubleVersion;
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
        
        [XmlElement(DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        public bool GlobalReadPermission {
            get {
                return this.globalReadPermissionField;
            }
            set {
                this.globalReadPermissionField = value;
                this.globalReadPermissionFieldSpecified = true;
            }
        }

        [XmlIgnore]
        public bool GlobalReadPermissionSpecified {
            get {
                return this.globalReadPermissionFieldSpecified;
            }
            set {
                this.globalReadPermissionFieldSpecified = value;
            }
        }
        
        public SiteSubscription Subscription {
            get {
                return this.subscriptionField;
            }
            set {
                this.subscriptionField = value;
                this.subscriptionFieldSpecified = true;
            }
        }

        [XmlIgnore]
        public bool SubscriptionSpecified {
            get {
                return this.subscriptionFieldSpecified;
            }
            set {
                this.subscriptionFieldSpecified = value;
            }
        }
        
        [XmlElement(DataType="normalizedString")]
        public string SiteRelevance {
            get {
                return this.siteRelevanceField;
            }
            set {
                this.siteRelevanceField = value;
            }
        }
        
        
        public string Resource {
            get { return _Resource.Replace("http://", "https://"); }
        }

        public void SetResource(string newResource) {
            _Resource = newResource;
        }

        private object[] sitesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("CustomSite", typeof(REST.BESAPI_Namespace.BESAPICustomSite), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ExternalSite", typeof(REST.BESAPI_Namespace.BESAPIExternalSite), IsNullable=false)]
        public object[] Sites {
            get {
                return this.sitesField;
            }
            set {
                this.sitesField = value;
            }
        }

        private object[] actionsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Action", typeof(REST.BESAPI_Namespace.BESAPIAction), IsNullable = false)]
        public object[] Actions
        {
            get
            {
                return this.actionsField;
            }
            set
            {
                this.actionsField = value;
            }
        }

        public void RetrieveActions(Credentials restCredentials) {
            if (String.IsNullOrEmpty(_Resource)) throw new Exception("Error: Site must be retrieved before trying to retrieve Actions.");

            RESTResult rr = RESTAPI.getREST(this._Resource.Replace("/api/site", "/api/actions"), restCredentials, true);

            if (!rr.isError) {
                List<REST.BESAPI_Namespace.BESAPIAction> ActionsList = new List<REST.BESAPI_Namespace.BESAPIAction>();

                if (rr.besapi.Items != null) {
                    foreach (REST.BESAPI_Namespace.BESAPIAction currentAction in rr.besapi.Items) {
                        currentAction.siteResource = this._Resource.Replace("/api/site", "");
                        ActionsList.Add(currentAction);
                    }
                }
                this.actionsField = ActionsList.ToArray();
            } else {
                throw new Exception(rr.ErrorMessage);
            }

        }


        private object[] analysesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Analysis", typeof(REST.BESAPI_Namespace.BESAPIAnalysis), IsNullable=false)]
        public object[] Analyses {
            get {
                return this.analysesField;
            }
            set {
                this.analysesField = value;
            }
        }

        public void RetrieveAnalyses(Credentials restCredentials) {
            if (String.IsNullOrEmpty(_Resource)) throw new Exception("Error: Site must be retrieved before trying to retrieve Analyses.");

            RESTResult rr = RESTAPI.getREST(this._Resource.Replace("/api/site", "/api/analyses"), restCredentials, true);

            if (!rr.isError) {
                List<REST.BESAPI_Namespace.BESAPIAnalysis> AnalysesList = new List<REST.BESAPI_Namespace.BESAPIAnalysis>();

                if (rr.besapi.Items != null) {
                    foreach (REST.BESAPI_Namespace.BESAPIAnalysis currentAnalysis in rr.besapi.Items) {
                        currentAnalysis.siteResource = this._Resource.Replace("/api/site", "");
                        AnalysesList.Add(currentAnalysis);
                    }
                }
                this.analysesField = AnalysesList.ToArray();
            } else {
                throw new Exception(rr.ErrorMessage);
            }

        }


        private object[] computergroupsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("ComputerGroup", typeof(REST.BESAPI_Namespace.BESAPIComputerGroup), IsNullable = false)]
        public object[] ComputerGroups
        {
            get {
                return this.computergroupsField;
            }
            set {
                this.computergroupsField = value;
            }
        }

        public void RetrieveComputerGroups(Credentials restCredentials) {
            if (String.IsNullOrEmpty(_Resource)) throw new Exception("Error: Site must be retrieved before trying to retrieve Computer Groups.");

            RESTResult rr = RESTAPI.getREST(this._Resource.Replace("/api/site", "/api/computergroups"), restCredentials, true);

            if (!rr.isError) {
                List<REST.BESAPI_Namespace.BESAPIComputerGroup> ComputerGroupsList = new List<REST.BESAPI_Namespace.BESAPIComputerGroup>();

                if (rr.besapi.Items != null) { 
                    foreach (REST.BESAPI_Namespace.BESAPIComputerGroup currentComputerGroup in rr.besapi.Items) {
                        currentComputerGroup.siteResource = this._Resource.Replace("/api/site", "");
                        ComputerGroupsList.Add(currentComputerGroup);
                    }
                }
                this.computergroupsField = ComputerGroupsList.ToArray();
            } else {
                throw new Exception(rr.ErrorMessage);
            }

        }


        private object[] sitefilesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("SiteFile", typeof(REST.BESAPI_Namespace.BESAPISiteFile), IsNullable=false)]
        public object[] SiteFiles {
            get {
                return this.sitefilesField;
            }
            set {
                this.sitefilesField = value;
            }
        }

        public void RetrieveSiteFiles(Credentials restCredentials) {
            if (String.IsNullOrEmpty(_Resource)) throw new Exception("Error: Site must be retrieved before trying to retrieve Files.");

            RESTResult rr = RESTAPI.getREST(this._Resource + "/files", restCredentials, true);

            if (!rr.isError) {
                List<REST.BESAPI_Namespace.BESAPISiteFile> SiteFilesList = new List<REST.BESAPI_Namespace.BESAPISiteFile>();

                if (rr.besapi.Items != null)
                {
                    foreach (REST.BESAPI_Namespace.BESAPISiteFile currentSiteFile in rr.besapi.Items)
                    {
                        currentSiteFile.siteResource = this._Resource.Replace("/api/site", "");
                        SiteFilesList.Add(currentSiteFile);
                    }
                }
                this.sitefilesField = SiteFilesList.ToArray();
            } else {
                throw new Exception(rr.ErrorMessage);
            }

        }


        private object[] fixletsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Fixlet", typeof(REST.BESAPI_Namespace.BESAPIFixlet), IsNullable=false)]
        public object[] Fixlets {
            get {
                return this.fixletsField;
            }
            set {
                this.fixletsField = value;
            }
        }

        public void RetrieveFixlets(Credentials restCredentials) {
            if (String.IsNullOrEmpty(_Resource)) throw new Exception("Error: Site must be retrieved before trying to retrieve Fixlets.");

            RESTResult rr = RESTAPI.getREST(this._Resource.Replace("/api/site", "/api/fixlets"), restCredentials, true);

            if (!rr.isError) {
                List<REST.BESAPI_Namespace.BESAPIFixlet> FixletsList = new List<REST.BESAPI_Namespace.BESAPIFixlet>();

                if (rr.besapi.Items != null)
                {
                    foreach (REST.BESAPI_Namespace.BESAPIFixlet currentFixlet in rr.besapi.Items)
                    {
                        currentFixlet.siteResource = this._Resource.Replace("/api/site", "");
                        FixletsList.Add(currentFixlet);
                    }
                }
                this.fixletsField = FixletsList.ToArray();
            } else {
                throw new Exception(rr.ErrorMessage);
            }

        }


        private object[] tasksField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Task", typeof(REST.BESAPI_Namespace.BESAPITask), IsNullable=false)]
        public object[] Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
            }
        }

        public void RetrieveTasks(Credentials restCredentials) {
            if (String.IsNullOrEmpty(_Resource)) throw new Exception("Error: Site must be retrieved before trying to retrieve Tasks.");

            RESTResult rr = RESTAPI.getREST(this._Resource.Replace("/api/site", "/api/tasks"), restCredentials, true);

            if (!rr.isError) {
                List<REST.BESAPI_Namespace.BESAPITask> TasksList = new List<REST.BESAPI_Namespace.BESAPITask>();

                if (rr.besapi.Items != null)
                {
                    foreach (REST.BESAPI_Namespace.BESAPITask currentTask in rr.besapi.Items)
                    {
                        currentTask.siteResource = this._Resource.Replace("/api/site", "");
                        TasksList.Add(currentTask);
                    }
                }
                this.tasksField = TasksList.ToArray();
            } else {
                throw new Exception(rr.ErrorMessage);
            }

        }

        public void Save(Credentials restCredentials) {
            if (String.IsNullOrEmpty(this._Resource)) {
                this.Create(restCredentials);
            } else {
                this.Update(restCredentials);
            }
        }

        private void Create(Credentials restCredentials) {
            BES bes = new BES();
            bes.Items = new object[] { this };
            bes.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.CustomSite };

            RESTResult rr = RESTAPI.postREST("/api/sites", restCredentials, bes);

            if (rr.isError) {
                throw new Exception(rr.ErrorMessage);
            } else {
                this.SetResource(((REST.BESAPI_Namespace.BESAPICustomSite)rr.besapi.Items[0]).Resource);
            }
        }

        private void Update(Credentials restCredentials) {
            BES bes = new BES();
            bes.Items = new object[] { this };
            bes.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.CustomSite };

            RESTResult rr = RESTAPI.putREST(this.Resource, restCredentials, bes);

            if (rr.isError) {
                throw new Exception(rr.ErrorMessage);
            }

        }

        private void Retrieve(Credentials restCredentials) {
            RESTResult rr = RESTAPI.getREST(this.Resource, restCredentials, true);

            if (!rr.isError) {
                this.Merge(((REST.BES_Namespace.Site)rr.bes.Items[0]));
            } else {
                throw new Exception(rr.ErrorMessage);
            }
        }

        private void Merge(REST.BES_Namespace.Site site)
        {
            this.nameField = site.Name;
            this.descriptionField = site.Description;
            this.domainField = site.Domain;
            this.globalReadPermissionField = site.GlobalReadPermission;
            this.globalReadPermissionFieldSpecified = site.globalReadPermissionFieldSpecified;
            this.subscriptionField = site.Subscription;
            this.subscriptionFieldSpecified = site.subscriptionFieldSpecified;
            this.siteRelevanceField = site.SiteRelevance;
            this.lastModifiedField = site.LastModified;
        }

        public Site()
        {
        }

        public Site(string SiteName, Credentials restCredentials) {
            this._Resource = "/api/site/custom/" + SiteName;
            try { this.Retrieve(restCredentials); } catch (Exception e) { 
                this._Resource = null;
                throw(e);
            }
        }

        public string ToXML()
        {
            REST.BES_Namespace.BES bes = new REST.BES_Namespace.BES();
            bes.Items = new object[] { this };
            bes.ItemsElementName = new ItemsChoiceType2[] { REST.BES_Namespace.ItemsChoiceType2.CustomSite };

            StringWriter sw;

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(REST.BES_Namespace.BES));
            using (sw = new Utf8StringWriter())
            {
                xmlSerializer.Serialize(sw, bes);
            }

            return sw.ToString();
        }

        public byte[] ToBytes()
        {
            String str = this.ToXML();

            UTF8Encoding enc = new UTF8Encoding();
            return (enc.GetBytes(str));
        }

        // Equals Functions

        public override bool Equals(object obj) {
            if (obj == null) return false;
            REST.BES_Namespace.Site site = obj as REST.BES_Namespace.Site;
            if (site == null) return false;
            return (this.nameField == site.Name)
                    && (this.descriptionField == site.Description)
                    && (this.domainField == site.Domain)
                    && (this.globalReadPermissionField == site.GlobalReadPermission)
                    && (this.globalReadPermissionFieldSpecified == site.GlobalReadPermissionSpecified)
                    && (this.subscriptionField == site.Subscription)
                    && (this.subscriptionFieldSpecified == site.SubscriptionSpecified);
        }

        public bool Equals(REST.BES_Namespace.Site site)
        {
            if (site == null) return false;
            return (this.nameField == site.Name)
                    && (this.descriptionField == site.Description)
                    && (this.domainField == site.Domain)
                    && (this.globalReadPermissionField == site.GlobalReadPermission)
                    && (this.globalReadPermissionFieldSpecified == site.GlobalReadPermissionSpecified)
                    && (this.subscriptionField == site.Subscription)
                    && (this.subscriptionFieldSpecified == site.SubscriptionSpecified);
        }

        public byte[] GetHash()
        {
            System.Security.Cryptography.HashAlgorithm md5Obj = System.Security.Cryptography.MD5.Create();
            byte[] objhash = md5Obj.ComputeHash(this.ToBytes());
            return objhash;
        }

        public string GetHashString() {
            StringBuilder hashString = new StringBuilder();
            foreach (byte b in this.GetHash()) {
                hashString.Append(b.ToString("X2"));
            }

            return hashString.ToString();
        }

        // == Operator

        public static bool operator ==(REST.BES_Namespace.Site a, REST.BES_Namespace.Site b)
        {
            // If both are null, or both are same instance, return true
            if (Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            else
            return (a.Name == b.Name)
                    && (a.Description == b.Description)
                    && (a.Domain == b.Domain)
                    && (a.GlobalReadPermission == b.GlobalReadPermission)
                    && (a.GlobalReadPermissionSpecified == b.GlobalReadPermissionSpecified)
                    && (a.Subscription == b.Subscription)
                    && (a.SubscriptionSpecified == b.SubscriptionSpecified);
        }

        // != Operator

        public static bool operator !=(REST.BES_Namespace.Site a, REST.BES_Namespace.Site b) {
            return !(a == b);
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ActionSite: object {
        private string nameField;
        
        private string descriptionField;
        
        private bool globalReadPermissionField;
        
        private bool globalReadPermissionFieldSpecified;
        
        private SiteSubscription subscriptionField;
        
        private bool subscriptionFieldSpecified;

        [XmlElement(DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public bool GlobalReadPermission {
            get {
                return this.globalReadPermissionField;
            }
            set {
                this.globalReadPermissionField = value;
            }
        }
        
        [XmlIgnore]
        public bool GlobalReadPermissionSpecified {
            get {
                return this.globalReadPermissionFieldSpecified;
            }
            set {
                this.globalReadPermissionFieldSpecified = value;
            }
        }
        
        public SiteSubscription SubscriptionMode {
            get {
                return this.subscriptionField;
            }
            set {
                this.subscriptionField = value;
            }
        }
        
        [XmlIgnore]
        public bool SubscriptionModeSpecified {
            get {
                return this.subscriptionFieldSpecified;
            }
            set {
                this.subscriptionFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BESActionSourceFixlet : object {
        
        private string itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        private string fixletIDField;
        
        private string actionField;

        [XmlElement("Sitename", typeof(string), DataType="normalizedString")]
        [XmlElement("SiteID", typeof(string), DataType="nonNegativeInteger")]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [XmlIgnore]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [XmlElement(DataType="nonNegativeInteger")]
        public string FixletID {
            get {
                return this.fixletIDField;
            }
            set {
                this.fixletIDField = value;
            }
        }
        
        [XmlElement(DataType="normalizedString")]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SourcedFixletAction : object {
        
        private BESActionSourceFixlet sourceFixletField;
        
        private BESActionTarget targetField;
        
        private BESActionParameter[] parameterField;
        
        private BESActionParameter[] secureParameterField;
        
        private ActionSettings settingsField;
        
        private bool isUrgentField;
        
        private bool isUrgentFieldSpecified;
        
        private bool skipUIField;
        
        private bool skipUIFieldSpecified;

        public BESActionSourceFixlet SourceFixlet {
            get {
                return this.sourceFixletField;
            }
            set {
                this.sourceFixletField = value;
            }
        }
        
        public BESActionTarget Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        [XmlElement("Parameter")]
        public BESActionParameter[] Parameter {
            get {
                return this.parameterField;
            }
            set {
                this.parameterField = value;
            }
        }
        
        [XmlElement("SecureParameter")]
        public BESActionParameter[] SecureParameter {
            get {
                return this.secureParameterField;
            }
            set {
                this.secureParameterField = value;
            }
        }
        
        public ActionSettings Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        public bool IsUrgent {
            get {
                return this.isUrgentField;
            }
            set {
                this.isUrgentField = value;
            }
        }
        
        [XmlIgnore]
        public bool IsUrgentSpecified {
            get {
                return this.isUrgentFieldSpecified;
            }
            set {
                this.isUrgentFieldSpecified = value;
            }
        }
        
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SkipUI {
            get {
                return this.skipUIField;
            }
            set {
                this.skipUIField = value;
            }
        }
        
        [XmlIgnore]
        public bool SkipUISpecified {
            get {
                return this.skipUIFieldSpecified;
            }
            set {
                this.skipUIFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BESActionTarget : object {
        
        private object[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;

        [XmlElement("AllComputers", typeof(bool))]
        [XmlElement("ComputerID", typeof(string), DataType="nonNegativeInteger")]
        [XmlElement("ComputerName", typeof(string), DataType="normalizedString")]
        [XmlElement("CustomRelevance", typeof(string), DataType="normalizedString")]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BESActionParameter : object {
        
        private string nameField;
        
        private string valueField;

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlText()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BESSourceSiteAndFixlet : object {
        
        private string sitenameField;
        
        private string fixletIDField;

        [XmlElement(DataType="normalizedString")]
        public string Sitename {
            get {
                return this.sitenameField;
            }
            set {
                this.sitenameField = value;
            }
        }
        
        [XmlElement(DataType="nonNegativeInteger")]
        public string FixletID {
            get {
                return this.fixletIDField;
            }
            set {
                this.fixletIDField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SingleAction))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Action : object {
        
        private string lastModifiedField;
        
        private string titleField;
        
        private RelevanceString relevanceField;
        
        private ActionScript actionScriptField;
        
        private ActionSuccessCriteria successCriteriaField;
        
        private bool successCriteriaLockedField;
        
        private bool successCriteriaLockedFieldSpecified;
        
        private BESActionParameter[] parameterField;
        
        private BESActionParameter[] secureParameterField;

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }

        public double Version
        {
            get
            {
                if (!string.IsNullOrEmpty(lastModifiedField))
                {
                    DateTime tempDateTime = DateTime.Now;
                    if (DateTime.TryParse(lastModifiedField, out tempDateTime))
                    {
                        string stringVersion = tempDateTime.ToString("yyyyMMddHHmm");
                        double doubleVersion = Double.Parse(stringVersion);
                        return doubleVersion;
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

        [XmlIgnore]
        public string siteResource { get; set; }

        [XmlIgnore]
        public bool Processed { get; set; }


        public string ToXML()
        {
            REST.BES_Namespace.BES bes = new REST.BES_Namespace.BES();
            bes.Items = new object[] { this };
            bes.ItemsElementName = new ItemsChoiceType2[] { REST.BES_Namespace.ItemsChoiceType2.SingleAction };

            StringWriter sw;

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(REST.BES_Namespace.BES));
            using (sw = new Utf8StringWriter())
            {
                xmlSerializer.Serialize(sw, bes);
            }

            return sw.ToString();
        }

        public byte[] ToBytes()
        {
            String str = this.ToXML();

            UTF8Encoding enc = new UTF8Encoding();
            return (enc.GetBytes(str));
        }

        [XmlElement(DataType="normalizedString")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public RelevanceString Relevance {
            get {
                return this.relevanceField;
            }
            set {
                this.relevanceField = value;
            }
        }
        
        public ActionScript ActionScript {
            get {
                return this.actionScriptField;
            }
            set {
                this.actionScriptField = value;
            }
        }
        
        public ActionSuccessCriteria SuccessCriteria {
            get {
                return this.successCriteriaField;
            }
            set {
                this.successCriteriaField = value;
            }
        }
        
        public bool SuccessCriteriaLocked {
            get {
                return this.successCriteriaLockedField;
            }
            set {
                this.successCriteriaLockedField = value;
            }
        }
        
        [XmlIgnore]
        public bool SuccessCriteriaLockedSpecified {
            get {
                return this.successCriteriaLockedFieldSpecified;
            }
            set {
                this.successCriteriaLockedFieldSpecified = value;
            }
        }
        
        [XmlElement("Parameter")]
        public BESActionParameter[] Parameter {
            get {
                return this.parameterField;
            }
            set {
                this.parameterField = value;
            }
        }
        
        [XmlElement("SecureParameter")]
        public BESActionParameter[] SecureParameter {
            get {
                return this.secureParameterField;
            }
            set {
                this.secureParameterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SingleAction : Action {
        
        private ActionSettings settingsField;
        
        private ActionSettingsLocks settingsLocksField;
        
        private bool isUrgentField;
        
        private bool isUrgentFieldSpecified;
        
        private string domainField;
        
        private BESActionTarget targetField;
        
        private bool targetFieldSpecified;
        
        private BESSourceSiteAndFixlet sourceFixletField;
        
        private bool skipUIField;
        
        private bool skipUIFieldSpecified;

        public ActionSettings Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        public ActionSettingsLocks SettingsLocks {
            get {
                return this.settingsLocksField;
            }
            set {
                this.settingsLocksField = value;
            }
        }
        
        public bool IsUrgent {
            get {
                return this.isUrgentField;
            }
            set {
                this.isUrgentField = value;
            }
        }
        
        [XmlIgnore]
        public bool IsUrgentSpecified {
            get {
                return this.isUrgentFieldSpecified;
            }
            set {
                this.isUrgentFieldSpecified = value;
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
        
        public BESActionTarget Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        [XmlIgnore]
        public bool TargetSpecified {
            get {
                return this.targetFieldSpecified;
            }
            set {
                this.targetFieldSpecified = value;
            }
        }
        
        public BESSourceSiteAndFixlet SourceFixlet {
            get {
                return this.sourceFixletField;
            }
            set {
                this.sourceFixletField = value;
            }
        }
        
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SkipUI {
            get {
                return this.skipUIField;
            }
            set {
                this.skipUIField = value;
            }
        }
        
        [XmlIgnore]
        public bool SkipUISpecified {
            get {
                return this.skipUIFieldSpecified;
            }
            set {
                this.skipUIFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MultipleActionGroup : object {
        
        private string titleField;
        
        private RelevanceString relevanceField;
        
        private ActionScript preGroupActionScriptField;
        
        private MultipleActionGroupMemberAction[] memberActionField;
        
        private ActionScript postGroupActionScriptField;
        
        private ActionSettings settingsField;
        
        private ActionSettingsLocks settingsLocksField;
        
        private string domainField;
        
        private BESActionTarget targetField;
        
        private BESSourceSiteAndFixlet sourceFixletIDField;
        
        private bool skipUIField;
        
        private bool skipUIFieldSpecified;

        [XmlElement(DataType="normalizedString")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public RelevanceString Relevance {
            get {
                return this.relevanceField;
            }
            set {
                this.relevanceField = value;
            }
        }
        
        public ActionScript PreGroupActionScript {
            get {
                return this.preGroupActionScriptField;
            }
            set {
                this.preGroupActionScriptField = value;
            }
        }
        
        [XmlElement("MemberAction")]
        public MultipleActionGroupMemberAction[] MemberAction {
            get {
                return this.memberActionField;
            }
            set {
                this.memberActionField = value;
            }
        }
        
        public ActionScript PostGroupActionScript {
            get {
                return this.postGroupActionScriptField;
            }
            set {
                this.postGroupActionScriptField = value;
            }
        }
        
        public ActionSettings Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        public ActionSettingsLocks SettingsLocks {
            get {
                return this.settingsLocksField;
            }
            set {
                this.settingsLocksField = value;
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
        
        public BESActionTarget Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        public BESSourceSiteAndFixlet SourceFixletID {
            get {
                return this.sourceFixletIDField;
            }
            set {
                this.sourceFixletIDField = value;
            }
        }
        
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SkipUI {
            get {
                return this.skipUIField;
            }
            set {
                this.skipUIField = value;
            }
        }
        
        [XmlIgnore]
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
