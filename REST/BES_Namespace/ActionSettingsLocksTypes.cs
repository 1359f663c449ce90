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
    
}
