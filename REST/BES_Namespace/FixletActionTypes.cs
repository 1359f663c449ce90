namespace REST.BES_Namespace {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ActionSettings", Namespace="", IsNullable=false)]
    public partial class ActionSettings1 {
        
        private ActionSettings settingsField;
        
        public ActionSettings Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActionSettings {
        
        private bool hasMessageField;
        
        private bool hasMessageFieldSpecified;
        
        private ActionSettingsMessage messageField;
        
        private string actionUITitleField;
        
        private bool preActionShowUIField;
        
        private bool preActionShowUIFieldSpecified;
        
        private ActionSettingsPreAction preActionField;
        
        private bool hasRunningMessageField;
        
        private bool hasRunningMessageFieldSpecified;
        
        private ActionSettingsRunningMessage runningMessageField;
        
        private bool hasTimeRangeField;
        
        private bool hasTimeRangeFieldSpecified;
        
        private ActionSettingsTimeRange timeRangeField;
        
        private bool hasStartTimeField;
        
        private bool hasStartTimeFieldSpecified;
        
        private string itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        private bool hasEndTimeField;
        
        private bool hasEndTimeFieldSpecified;
        
        private string item1Field;
        
        private Item1ChoiceType item1ElementNameField;
        
        private bool hasDayOfWeekConstraintField;
        
        private bool hasDayOfWeekConstraintFieldSpecified;
        
        private ActionSettingsDayOfWeekConstraint dayOfWeekConstraintField;
        
        private bool useUTCTimeField;
        
        private bool useUTCTimeFieldSpecified;
        
        private ActionSettingsActiveUserRequirement activeUserRequirementField;
        
        private bool activeUserRequirementFieldSpecified;
        
        private ActionSettingsActiveUserType activeUserTypeField;
        
        private bool activeUserTypeFieldSpecified;
        
        private ActionSettingsUIGroupConstraints uIGroupConstraintsField;
        
        private bool hasWhoseField;
        
        private bool hasWhoseFieldSpecified;
        
        private ActionSettingsWhose whoseField;
        
        private bool preActionCacheDownloadField;
        
        private bool preActionCacheDownloadFieldSpecified;
        
        private bool reapplyField;
        
        private bool reapplyFieldSpecified;
        
        private bool hasReapplyLimitField;
        
        private bool hasReapplyLimitFieldSpecified;
        
        private string reapplyLimitField;
        
        private bool hasReapplyIntervalField;
        
        private bool hasReapplyIntervalFieldSpecified;
        
        private ActionReapplyInterval reapplyIntervalField;
        
        private bool reapplyIntervalFieldSpecified;
        
        private bool hasRetryField;
        
        private bool hasRetryFieldSpecified;
        
        private string retryCountField;
        
        private ActionSettingsRetryWait retryWaitField;
        
        private bool hasTemporalDistributionField;
        
        private bool hasTemporalDistributionFieldSpecified;
        
        private string temporalDistributionField;
        
        private bool continueOnErrorsField;
        
        private bool continueOnErrorsFieldSpecified;
        
        private ActionSettingsPostActionBehavior postActionBehaviorField;
        
        private bool isOfferField;
        
        private bool isOfferFieldSpecified;
        
        private bool announceOfferField;
        
        private bool announceOfferFieldSpecified;
        
        private string offerCategoryField;
        
        private string offerDescriptionHTMLField;
        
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
        
        public ActionSettingsMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ActionUITitle {
            get {
                return this.actionUITitleField;
            }
            set {
                this.actionUITitleField = value;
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
        
        public ActionSettingsPreAction PreAction {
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
        
        public ActionSettingsRunningMessage RunningMessage {
            get {
                return this.runningMessageField;
            }
            set {
                this.runningMessageField = value;
            }
        }
        
        public bool HasTimeRange {
            get {
                return this.hasTimeRangeField;
            }
            set {
                this.hasTimeRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasTimeRangeSpecified {
            get {
                return this.hasTimeRangeFieldSpecified;
            }
            set {
                this.hasTimeRangeFieldSpecified = value;
            }
        }
        
        public ActionSettingsTimeRange TimeRange {
            get {
                return this.timeRangeField;
            }
            set {
                this.timeRangeField = value;
            }
        }
        
        public bool HasStartTime {
            get {
                return this.hasStartTimeField;
            }
            set {
                this.hasStartTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasStartTimeSpecified {
            get {
                return this.hasStartTimeFieldSpecified;
            }
            set {
                this.hasStartTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StartDateTimeLocalOffset", typeof(string), DataType="duration")]
        [System.Xml.Serialization.XmlElementAttribute("StartDateTimeOffset", typeof(string), DataType="duration")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public bool HasEndTime {
            get {
                return this.hasEndTimeField;
            }
            set {
                this.hasEndTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasEndTimeSpecified {
            get {
                return this.hasEndTimeFieldSpecified;
            }
            set {
                this.hasEndTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EndDateTimeLocalOffset", typeof(string), DataType="duration")]
        [System.Xml.Serialization.XmlElementAttribute("EndDateTimeOffset", typeof(string), DataType="duration")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public string Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
            }
        }
        
        public bool HasDayOfWeekConstraint {
            get {
                return this.hasDayOfWeekConstraintField;
            }
            set {
                this.hasDayOfWeekConstraintField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasDayOfWeekConstraintSpecified {
            get {
                return this.hasDayOfWeekConstraintFieldSpecified;
            }
            set {
                this.hasDayOfWeekConstraintFieldSpecified = value;
            }
        }
        
        public ActionSettingsDayOfWeekConstraint DayOfWeekConstraint {
            get {
                return this.dayOfWeekConstraintField;
            }
            set {
                this.dayOfWeekConstraintField = value;
            }
        }
        
        public bool UseUTCTime {
            get {
                return this.useUTCTimeField;
            }
            set {
                this.useUTCTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseUTCTimeSpecified {
            get {
                return this.useUTCTimeFieldSpecified;
            }
            set {
                this.useUTCTimeFieldSpecified = value;
            }
        }
        
        public ActionSettingsActiveUserRequirement ActiveUserRequirement {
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
        
        public ActionSettingsActiveUserType ActiveUserType {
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
        
        public ActionSettingsUIGroupConstraints UIGroupConstraints {
            get {
                return this.uIGroupConstraintsField;
            }
            set {
                this.uIGroupConstraintsField = value;
            }
        }
        
        public bool HasWhose {
            get {
                return this.hasWhoseField;
            }
            set {
                this.hasWhoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasWhoseSpecified {
            get {
                return this.hasWhoseFieldSpecified;
            }
            set {
                this.hasWhoseFieldSpecified = value;
            }
        }
        
        public ActionSettingsWhose Whose {
            get {
                return this.whoseField;
            }
            set {
                this.whoseField = value;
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
        
        public bool HasReapplyLimit {
            get {
                return this.hasReapplyLimitField;
            }
            set {
                this.hasReapplyLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasReapplyLimitSpecified {
            get {
                return this.hasReapplyLimitFieldSpecified;
            }
            set {
                this.hasReapplyLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ReapplyLimit {
            get {
                return this.reapplyLimitField;
            }
            set {
                this.reapplyLimitField = value;
            }
        }
        
        public bool HasReapplyInterval {
            get {
                return this.hasReapplyIntervalField;
            }
            set {
                this.hasReapplyIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasReapplyIntervalSpecified {
            get {
                return this.hasReapplyIntervalFieldSpecified;
            }
            set {
                this.hasReapplyIntervalFieldSpecified = value;
            }
        }
        
        public ActionReapplyInterval ReapplyInterval {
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
        
        public bool HasRetry {
            get {
                return this.hasRetryField;
            }
            set {
                this.hasRetryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasRetrySpecified {
            get {
                return this.hasRetryFieldSpecified;
            }
            set {
                this.hasRetryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string RetryCount {
            get {
                return this.retryCountField;
            }
            set {
                this.retryCountField = value;
            }
        }
        
        public ActionSettingsRetryWait RetryWait {
            get {
                return this.retryWaitField;
            }
            set {
                this.retryWaitField = value;
            }
        }
        
        public bool HasTemporalDistribution {
            get {
                return this.hasTemporalDistributionField;
            }
            set {
                this.hasTemporalDistributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasTemporalDistributionSpecified {
            get {
                return this.hasTemporalDistributionFieldSpecified;
            }
            set {
                this.hasTemporalDistributionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string TemporalDistribution {
            get {
                return this.temporalDistributionField;
            }
            set {
                this.temporalDistributionField = value;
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
        
        public ActionSettingsPostActionBehavior PostActionBehavior {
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
    public partial class ActionSettingsMessage {
        
        private string titleField;
        
        private string textField;
        
        private bool showActionButtonField;
        
        private bool showActionButtonFieldSpecified;
        
        private bool showCancelButtonField;
        
        private bool showCancelButtonFieldSpecified;
        
        private bool allowPostponementField;
        
        private bool allowPostponementFieldSpecified;
        
        private ActionMessageMaxPostponementInterval maxPostponementIntervalField;
        
        private bool maxPostponementIntervalFieldSpecified;
        
        private string postponementDeadlineOffsetField;
        
        private bool hasTimeoutField;
        
        private bool hasTimeoutFieldSpecified;
        
        private ActionMessageTimeInterval timeoutIntervalField;
        
        private bool timeoutIntervalFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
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
        
        public bool AllowPostponement {
            get {
                return this.allowPostponementField;
            }
            set {
                this.allowPostponementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowPostponementSpecified {
            get {
                return this.allowPostponementFieldSpecified;
            }
            set {
                this.allowPostponementFieldSpecified = value;
            }
        }
        
        public ActionMessageMaxPostponementInterval MaxPostponementInterval {
            get {
                return this.maxPostponementIntervalField;
            }
            set {
                this.maxPostponementIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxPostponementIntervalSpecified {
            get {
                return this.maxPostponementIntervalFieldSpecified;
            }
            set {
                this.maxPostponementIntervalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string PostponementDeadlineOffset {
            get {
                return this.postponementDeadlineOffsetField;
            }
            set {
                this.postponementDeadlineOffsetField = value;
            }
        }
        
        public bool HasTimeout {
            get {
                return this.hasTimeoutField;
            }
            set {
                this.hasTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasTimeoutSpecified {
            get {
                return this.hasTimeoutFieldSpecified;
            }
            set {
                this.hasTimeoutFieldSpecified = value;
            }
        }
        
        public ActionMessageTimeInterval TimeoutInterval {
            get {
                return this.timeoutIntervalField;
            }
            set {
                this.timeoutIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeoutIntervalSpecified {
            get {
                return this.timeoutIntervalFieldSpecified;
            }
            set {
                this.timeoutIntervalFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FixletAction {
        
        private FixletActionDescription descriptionField;
        
        private ActionScript actionScriptField;
        
        private ActionSuccessCriteria successCriteriaField;
        
        private bool successCriteriaLockedField;
        
        private bool successCriteriaLockedFieldSpecified;
        
        private ActionSettings settingsField;
        
        private ActionSettingsLocks settingsLocksField;
        
        private string idField;
        
        public FixletActionDescription Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuccessCriteriaLockedSpecified {
            get {
                return this.successCriteriaLockedFieldSpecified;
            }
            set {
                this.successCriteriaLockedFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class FixletActionDescription {
        private string preLinkField;
        
        private string linkField;
        
        private string postLinkField;
        
        public string PreLink {
            get {
                return this.preLinkField;
            }
            set {
                this.preLinkField = value;
            }
        }
        
        public string Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        public string PostLink {
            get {
                return this.postLinkField;
            }
            set {
                this.postLinkField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActionScript {
        
        private string mIMETypeField;
        
        private string valueField;
        
        public ActionScript() {
            this.mIMETypeField = "application/x-Fixlet-Windows-Shell";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        [System.ComponentModel.DefaultValueAttribute("application/x-Fixlet-Windows-Shell")]
        public string MIMEType {
            get {
                return this.mIMETypeField;
            }
            set {
                this.mIMETypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Property))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActionSuccessCriteria))]
    public partial class RelevanceString {
        
        private string valueField;
        
        public RelevanceString() {
        }
        
        public RelevanceString(string RelevanceStatement) {
            this.valueField = RelevanceStatement;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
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
    public partial class ActionSuccessCriteria : RelevanceString {
        
        private ActionSuccessCriteriaOption optionField;
        
        private bool optionFieldSpecified;
        
        public ActionSuccessCriteria() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ActionSuccessCriteriaOption Option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptionSpecified {
            get {
                return this.optionFieldSpecified;
            }
            set {
                this.optionFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Property : RelevanceString {
        
        private string nameField;
        
        private string evaluationPeriodField;
        
        private bool keepStatisticsField;
        
        private bool keepStatisticsFieldSpecified;
        
        public Property() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="duration")]
        public string EvaluationPeriod {
            get {
                return this.evaluationPeriodField;
            }
            set {
                this.evaluationPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool KeepStatistics {
            get {
                return this.keepStatisticsField;
            }
            set {
                this.keepStatisticsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeepStatisticsSpecified {
            get {
                return this.keepStatisticsFieldSpecified;
            }
            set {
                this.keepStatisticsFieldSpecified = value;
            }
        }
    }
}
