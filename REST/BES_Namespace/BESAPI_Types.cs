namespace REST.BES_Namespace {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ActionSettingsLocks {
        private bool hasMessageField;
        
        private bool hasMessageFieldSpecified;
        
        private ActionSettingsLocksMessage messageField;
        
        private bool actionUITitleField;
        
        private bool actionUITitleFieldSpecified;
        
        private bool preActionShowUIField;
        
        private bool preActionShowUIFieldSpecified;
        
        private ActionSettingsLocksPreAction preActionField;
        
        private bool hasRunningMessageField;
        
        private bool hasRunningMessageFieldSpecified;
        
        private ActionSettingsLocksRunningMessage runningMessageField;
        
        private bool timeRangeField;
        
        private bool timeRangeFieldSpecified;
        
        private bool startDateTimeOffsetField;
        
        private bool startDateTimeOffsetFieldSpecified;
        
        private bool endDateTimeOffsetField;
        
        private bool endDateTimeOffsetFieldSpecified;
        
        private bool dayOfWeekConstraintField;
        
        private bool dayOfWeekConstraintFieldSpecified;
        
        private bool activeUserRequirementField;
        
        private bool activeUserRequirementFieldSpecified;
        
        private bool activeUserTypeField;
        
        private bool activeUserTypeFieldSpecified;
        
        private bool whoseField;
        
        private bool whoseFieldSpecified;
        
        private bool preActionCacheDownloadField;
        
        private bool preActionCacheDownloadFieldSpecified;
        
        private bool reapplyField;
        
        private bool reapplyFieldSpecified;
        
        private bool reapplyLimitField;
        
        private bool reapplyLimitFieldSpecified;
        
        private bool reapplyIntervalField;
        
        private bool reapplyIntervalFieldSpecified;
        
        private bool retryCountField;
        
        private bool retryCountFieldSpecified;
        
        private bool retryWaitField;
        
        private bool retryWaitFieldSpecified;
        
        private bool temporalDistributionField;
        
        private bool temporalDistributionFieldSpecified;
        
        private bool continueOnErrorsField;
        
        private bool continueOnErrorsFieldSpecified;
        
        private ActionSettingsLocksPostActionBehavior postActionBehaviorField;
        
        private bool isOfferField;
        
        private bool isOfferFieldSpecified;
        
        private bool announceOfferField;
        
        private bool announceOfferFieldSpecified;
        
        private string offerTitleField;
        
        private string offerCategoryField;
        
        private string offerDescriptionHTMLField;
        
        public ActionSettingsLocks() {
        }
        
        public bool HasMessage {
            get {
                return this.hasMessageField;
            }
            set {
                this.hasMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasMessageSpecified {
            get {
                return this.hasMessageFieldSpecified;
            }
            set {
                this.hasMessageFieldSpecified = value;
            }
        }
        
        public ActionSettingsLocksMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public bool ActionUITitle {
            get {
                return this.actionUITitleField;
            }
            set {
                this.actionUITitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActionUITitleSpecified {
            get {
                return this.actionUITitleFieldSpecified;
            }
            set {
                this.actionUITitleFieldSpecified = value;
            }
        }
        
        public bool PreActionShowUI {
            get {
                return this.preActionShowUIField;
            }
            set {
                this.preActionShowUIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreActionShowUISpecified {
            get {
                return this.preActionShowUIFieldSpecified;
            }
            set {
                this.preActionShowUIFieldSpecified = value;
            }
        }
        
        public ActionSettingsLocksPreAction PreAction {
            get {
                return this.preActionField;
            }
            set {
                this.preActionField = value;
            }
        }
        
        public bool HasRunningMessage {
            get {
                return this.hasRunningMessageField;
            }
            set {
                this.hasRunningMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasRunningMessageSpecified {
            get {
                return this.hasRunningMessageFieldSpecified;
            }
            set {
                this.hasRunningMessageFieldSpecified = value;
            }
        }
        
        public ActionSettingsLocksRunningMessage RunningMessage {
            get {
                return this.runningMessageField;
            }
            set {
                this.runningMessageField = value;
            }
        }
        
        public bool TimeRange {
            get {
                return this.timeRangeField;
            }
            set {
                this.timeRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeRangeSpecified {
            get {
                return this.timeRangeFieldSpecified;
            }
            set {
                this.timeRangeFieldSpecified = value;
            }
        }
        
        public bool StartDateTimeOffset {
            get {
                return this.startDateTimeOffsetField;
            }
            set {
                this.startDateTimeOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateTimeOffsetSpecified {
            get {
                return this.startDateTimeOffsetFieldSpecified;
            }
            set {
                this.startDateTimeOffsetFieldSpecified = value;
            }
        }
        
        public bool EndDateTimeOffset {
            get {
                return this.endDateTimeOffsetField;
            }
            set {
                this.endDateTimeOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateTimeOffsetSpecified {
            get {
                return this.endDateTimeOffsetFieldSpecified;
            }
            set {
                this.endDateTimeOffsetFieldSpecified = value;
            }
        }
        
        public bool DayOfWeekConstraint {
            get {
                return this.dayOfWeekConstraintField;
            }
            set {
                this.dayOfWeekConstraintField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayOfWeekConstraintSpecified {
            get {
                return this.dayOfWeekConstraintFieldSpecified;
            }
            set {
                this.dayOfWeekConstraintFieldSpecified = value;
            }
        }
        
        public bool ActiveUserRequirement {
            get {
                return this.activeUserRequirementField;
            }
            set {
                this.activeUserRequirementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveUserRequirementSpecified {
            get {
                return this.activeUserRequirementFieldSpecified;
            }
            set {
                this.activeUserRequirementFieldSpecified = value;
            }
        }
        
        public bool ActiveUserType {
            get {
                return this.activeUserTypeField;
            }
            set {
                this.activeUserTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveUserTypeSpecified {
            get {
                return this.activeUserTypeFieldSpecified;
            }
            set {
                this.activeUserTypeFieldSpecified = value;
            }
        }
        
        public bool Whose {
            get {
                return this.whoseField;
            }
            set {
                this.whoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhoseSpecified {
            get {
                return this.whoseFieldSpecified;
            }
            set {
                this.whoseFieldSpecified = value;
            }
        }
        
        public bool PreActionCacheDownload {
            get {
                return this.preActionCacheDownloadField;
            }
            set {
                this.preActionCacheDownloadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreActionCacheDownloadSpecified {
            get {
                return this.preActionCacheDownloadFieldSpecified;
            }
            set {
                this.preActionCacheDownloadFieldSpecified = value;
            }
        }
        
        public bool Reapply {
            get {
                return this.reapplyField;
            }
            set {
                this.reapplyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReapplySpecified {
            get {
                return this.reapplyFieldSpecified;
            }
            set {
                this.reapplyFieldSpecified = value;
            }
        }
        
        public bool ReapplyLimit {
            get {
                return this.reapplyLimitField;
            }
            set {
                this.reapplyLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReapplyLimitSpecified {
            get {
                return this.reapplyLimitFieldSpecified;
            }
            set {
                this.reapplyLimitFieldSpecified = value;
            }
        }
        
        public bool ReapplyInterval {
            get {
                return this.reapplyIntervalField;
            }
            set {
                this.reapplyIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReapplyIntervalSpecified {
            get {
                return this.reapplyIntervalFieldSpecified;
            }
            set {
                this.reapplyIntervalFieldSpecified = value;
            }
        }
        
        public bool RetryCount {
            get {
                return this.retryCountField;
            }
            set {
                this.retryCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RetryCountSpecified {
            get {
                return this.retryCountFieldSpecified;
            }
            set {
                this.retryCountFieldSpecified = value;
            }
        }
        
        public bool RetryWait {
            get {
                return this.retryWaitField;
            }
            set {
                this.retryWaitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RetryWaitSpecified {
            get {
                return this.retryWaitFieldSpecified;
            }
            set {
                this.retryWaitFieldSpecified = value;
            }
        }
        
        public bool TemporalDistribution {
            get {
                return this.temporalDistributionField;
            }
            set {
                this.temporalDistributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TemporalDistributionSpecified {
            get {
                return this.temporalDistributionFieldSpecified;
            }
            set {
                this.temporalDistributionFieldSpecified = value;
            }
        }
        
        public bool ContinueOnErrors {
            get {
                return this.continueOnErrorsField;
            }
            set {
                this.continueOnErrorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContinueOnErrorsSpecified {
            get {
                return this.continueOnErrorsFieldSpecified;
            }
            set {
                this.continueOnErrorsFieldSpecified = value;
            }
        }
        
        public ActionSettingsLocksPostActionBehavior PostActionBehavior {
            get {
                return this.postActionBehaviorField;
            }
            set {
                this.postActionBehaviorField = value;
            }
        }
        
        public bool IsOffer {
            get {
                return this.isOfferField;
            }
            set {
                this.isOfferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOfferSpecified {
            get {
                return this.isOfferFieldSpecified;
            }
            set {
                this.isOfferFieldSpecified = value;
            }
        }
        
        public bool AnnounceOffer {
            get {
                return this.announceOfferField;
            }
            set {
                this.announceOfferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnnounceOfferSpecified {
            get {
                return this.announceOfferFieldSpecified;
            }
            set {
                this.announceOfferFieldSpecified = value;
            }
        }
        
        public string OfferTitle {
            get {
                return this.offerTitleField;
            }
            set {
                this.offerTitleField = value;
            }
        }
        
        public string OfferCategory {
            get {
                return this.offerCategoryField;
            }
            set {
                this.offerCategoryField = value;
            }
        }
        
        public string OfferDescriptionHTML {
            get {
                return this.offerDescriptionHTMLField;
            }
            set {
                this.offerDescriptionHTMLField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ActionSettingsLocksMessage {
        private bool titleField;
        
        private bool titleFieldSpecified;
        
        private bool textField;
        
        private bool textFieldSpecified;
        
        private bool showActionButtonField;
        
        private bool showActionButtonFieldSpecified;
        
        private bool showCancelButtonField;
        
        private bool showCancelButtonFieldSpecified;
        
        private bool postponementField;
        
        private bool postponementFieldSpecified;
        
        private bool timeoutField;
        
        private bool timeoutFieldSpecified;
        
        public ActionSettingsLocksMessage() {
        }
        
        public bool Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleSpecified {
            get {
                return this.titleFieldSpecified;
            }
            set {
                this.titleFieldSpecified = value;
            }
        }
        
        public bool Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
            }
        }
        
        public bool ShowActionButton {
            get {
                return this.showActionButtonField;
            }
            set {
                this.showActionButtonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowActionButtonSpecified {
            get {
                return this.showActionButtonFieldSpecified;
            }
            set {
                this.showActionButtonFieldSpecified = value;
            }
        }
        
        public bool ShowCancelButton {
            get {
                return this.showCancelButtonField;
            }
            set {
                this.showCancelButtonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowCancelButtonSpecified {
            get {
                return this.showCancelButtonFieldSpecified;
            }
            set {
                this.showCancelButtonFieldSpecified = value;
            }
        }
        
        public bool Postponement {
            get {
                return this.postponementField;
            }
            set {
                this.postponementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostponementSpecified {
            get {
                return this.postponementFieldSpecified;
            }
            set {
                this.postponementFieldSpecified = value;
            }
        }
        
        public bool Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ActionSettingsLocksPreAction {
        private bool titleField;
        
        private bool titleFieldSpecified;
        
        private bool textField;
        
        private bool textFieldSpecified;
        
        private bool askToSaveWorkField;
        
        private bool askToSaveWorkFieldSpecified;
        
        private bool showActionButtonField;
        
        private bool showActionButtonFieldSpecified;
        
        private bool showCancelButtonField;
        
        private bool showCancelButtonFieldSpecified;
        
        private bool deadlineBehaviorField;
        
        private bool deadlineBehaviorFieldSpecified;
        
        private bool showConfirmationField;
        
        private bool showConfirmationFieldSpecified;
        
        public ActionSettingsLocksPreAction() {
        }
        
        public bool Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleSpecified {
            get {
                return this.titleFieldSpecified;
            }
            set {
                this.titleFieldSpecified = value;
            }
        }
        
        public bool Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
            }
        }
        
        public bool AskToSaveWork {
            get {
                return this.askToSaveWorkField;
            }
            set {
                this.askToSaveWorkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AskToSaveWorkSpecified {
            get {
                return this.askToSaveWorkFieldSpecified;
            }
            set {
                this.askToSaveWorkFieldSpecified = value;
            }
        }
        
        public bool ShowActionButton {
            get {
                return this.showActionButtonField;
            }
            set {
                this.showActionButtonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowActionButtonSpecified {
            get {
                return this.showActionButtonFieldSpecified;
            }
            set {
                this.showActionButtonFieldSpecified = value;
            }
        }
        
        public bool ShowCancelButton {
            get {
                return this.showCancelButtonField;
            }
            set {
                this.showCancelButtonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowCancelButtonSpecified {
            get {
                return this.showCancelButtonFieldSpecified;
            }
            set {
                this.showCancelButtonFieldSpecified = value;
            }
        }
        
        public bool DeadlineBehavior {
            get {
                return this.deadlineBehaviorField;
            }
            set {
                this.deadlineBehaviorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadlineBehaviorSpecified {
            get {
                return this.deadlineBehaviorFieldSpecified;
            }
            set {
                this.deadlineBehaviorFieldSpecified = value;
            }
        }
        
        public bool ShowConfirmation {
            get {
                return this.showConfirmationField;
            }
            set {
                this.showConfirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowConfirmationSpecified {
            get {
                return this.showConfirmationFieldSpecified;
            }
            set {
                this.showConfirmationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ActionSettingsLocksRunningMessage {
        private bool titleField;
        
        private bool titleFieldSpecified;
        
        private bool textField;
        
        private bool textFieldSpecified;
        
        public ActionSettingsLocksRunningMessage() {
        }
        
        public bool Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleSpecified {
            get {
                return this.titleFieldSpecified;
            }
            set {
                this.titleFieldSpecified = value;
            }
        }
        
        public bool Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ActionSettingsLocksPostActionBehavior {
        private bool behaviorField;
        
        private bool behaviorFieldSpecified;
        
        private bool allowCancelField;
        
        private bool allowCancelFieldSpecified;
        
        private bool postponementField;
        
        private bool postponementFieldSpecified;
        
        private bool timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private bool deadlineField;
        
        private bool deadlineFieldSpecified;
        
        private bool titleField;
        
        private bool titleFieldSpecified;
        
        private bool textField;
        
        private bool textFieldSpecified;
        
        public ActionSettingsLocksPostActionBehavior() {
        }
        
        public bool Behavior {
            get {
                return this.behaviorField;
            }
            set {
                this.behaviorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BehaviorSpecified {
            get {
                return this.behaviorFieldSpecified;
            }
            set {
                this.behaviorFieldSpecified = value;
            }
        }
        
        public bool AllowCancel {
            get {
                return this.allowCancelField;
            }
            set {
                this.allowCancelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowCancelSpecified {
            get {
                return this.allowCancelFieldSpecified;
            }
            set {
                this.allowCancelFieldSpecified = value;
            }
        }
        
        public bool Postponement {
            get {
                return this.postponementField;
            }
            set {
                this.postponementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostponementSpecified {
            get {
                return this.postponementFieldSpecified;
            }
            set {
                this.postponementFieldSpecified = value;
            }
        }
        
        public bool Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        public bool Deadline {
            get {
                return this.deadlineField;
            }
            set {
                this.deadlineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadlineSpecified {
            get {
                return this.deadlineFieldSpecified;
            }
            set {
                this.deadlineFieldSpecified = value;
            }
        }
        
        public bool Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleSpecified {
            get {
                return this.titleFieldSpecified;
            }
            set {
                this.titleFieldSpecified = value;
            }
        }
        
        public bool Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
            }
        }
    }
    
    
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
