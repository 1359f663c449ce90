namespace REST.BES_Namespace {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsPreAction {
        
        private string textField;
        
        private bool askToSaveWorkField;
        
        private bool askToSaveWorkFieldSpecified;
        
        private bool showActionButtonField;
        
        private bool showActionButtonFieldSpecified;
        
        private bool showCancelButtonField;
        
        private bool showCancelButtonFieldSpecified;
        
        private ActionSettingsPreActionDeadlineBehavior deadlineBehaviorField;
        
        private bool deadlineBehaviorFieldSpecified;
        
        private ActionSettingsPreActionDeadlineType deadlineTypeField;
        
        private bool deadlineTypeFieldSpecified;
        
        private ActionMessageTimeInterval deadlineIntervalField;
        
        private bool deadlineIntervalFieldSpecified;
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private bool showConfirmationField;
        
        private bool showConfirmationFieldSpecified;
        
        private string confirmationField;
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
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
        
        public ActionSettingsPreActionDeadlineBehavior DeadlineBehavior {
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
        
        public ActionSettingsPreActionDeadlineType DeadlineType {
            get {
                return this.deadlineTypeField;
            }
            set {
                this.deadlineTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadlineTypeSpecified {
            get {
                return this.deadlineTypeFieldSpecified;
            }
            set {
                this.deadlineTypeFieldSpecified = value;
            }
        }
        
        public ActionMessageTimeInterval DeadlineInterval {
            get {
                return this.deadlineIntervalField;
            }
            set {
                this.deadlineIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeadlineIntervalSpecified {
            get {
                return this.deadlineIntervalFieldSpecified;
            }
            set {
                this.deadlineIntervalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeadlineLocalOffset", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("DeadlineOffset", typeof(string))]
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
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
        
        public string Confirmation {
            get {
                return this.confirmationField;
            }
            set {
                this.confirmationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsRunningMessage {
        
        private string titleField;
        
        private string textField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsTimeRange {
        
        private string startTimeField;
        
        private string endTimeField;
        
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsDayOfWeekConstraint {
        
        private bool sunField;
        
        private bool sunFieldSpecified;
        
        private bool monField;
        
        private bool monFieldSpecified;
        
        private bool tueField;
        
        private bool tueFieldSpecified;
        
        private bool wedField;
        
        private bool wedFieldSpecified;
        
        private bool thuField;
        
        private bool thuFieldSpecified;
        
        private bool friField;
        
        private bool friFieldSpecified;
        
        private bool satField;
        
        private bool satFieldSpecified;
        
        public bool Sun {
            get {
                return this.sunField;
            }
            set {
                this.sunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SunSpecified {
            get {
                return this.sunFieldSpecified;
            }
            set {
                this.sunFieldSpecified = value;
            }
        }
        
        public bool Mon {
            get {
                return this.monField;
            }
            set {
                this.monField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonSpecified {
            get {
                return this.monFieldSpecified;
            }
            set {
                this.monFieldSpecified = value;
            }
        }
        
        public bool Tue {
            get {
                return this.tueField;
            }
            set {
                this.tueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TueSpecified {
            get {
                return this.tueFieldSpecified;
            }
            set {
                this.tueFieldSpecified = value;
            }
        }
        
        public bool Wed {
            get {
                return this.wedField;
            }
            set {
                this.wedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WedSpecified {
            get {
                return this.wedFieldSpecified;
            }
            set {
                this.wedFieldSpecified = value;
            }
        }
        
        public bool Thu {
            get {
                return this.thuField;
            }
            set {
                this.thuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThuSpecified {
            get {
                return this.thuFieldSpecified;
            }
            set {
                this.thuFieldSpecified = value;
            }
        }
        
        public bool Fri {
            get {
                return this.friField;
            }
            set {
                this.friField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FriSpecified {
            get {
                return this.friFieldSpecified;
            }
            set {
                this.friFieldSpecified = value;
            }
        }
        
        public bool Sat {
            get {
                return this.satField;
            }
            set {
                this.satField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SatSpecified {
            get {
                return this.satFieldSpecified;
            }
            set {
                this.satFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsUIGroupConstraints {
        
        private object[] itemsField;
        
        private ItemsChoiceType3[] itemsElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("DomainGroup", typeof(ActionSettingsUIGroupConstraintsDomainGroup))]
        [System.Xml.Serialization.XmlElementAttribute("LocalGroup", typeof(ActionSettingsUIGroupConstraintsLocalGroup))]
        [System.Xml.Serialization.XmlElementAttribute("Win9xGroup", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("WinNTGroup", typeof(object))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsUIGroupConstraintsLocalGroup {
        
        private string nameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsUIGroupConstraintsDomainGroup {
        
        private string nameField;
        
        private string sidField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsWhose {
        
        private string propertyField;
        
        private string relationField;
        
        private string valueField;
        
        public string Property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        public string Relation {
            get {
                return this.relationField;
            }
            set {
                this.relationField = value;
            }
        }
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsRetryWait {
        
        private ActionSettingsRetryWaitBehavior behaviorField;
        
        private bool behaviorFieldSpecified;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ActionSettingsRetryWaitBehavior Behavior {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActionSettingsPostActionBehavior {
        
        private bool allowCancelField;
        
        private bool allowCancelFieldSpecified;
        
        private bool allowPostponementField;
        
        private bool allowPostponementFieldSpecified;
        
        private ActionMessageMaxPostponementInterval maxPostponementIntervalField;
        
        private bool maxPostponementIntervalFieldSpecified;
        
        private bool hasTimeoutField;
        
        private bool hasTimeoutFieldSpecified;
        
        private ActionMessageTimeInterval timeoutIntervalField;
        
        private bool timeoutIntervalFieldSpecified;
        
        private ActionSettingsPostActionBehaviorPostActionDeadlineBehavior postActionDeadlineBehaviorField;
        
        private bool postActionDeadlineBehaviorFieldSpecified;
        
        private ActionMessageTimeInterval postActionDeadlineIntervalField;
        
        private bool postActionDeadlineIntervalFieldSpecified;
        
        private ActionSettingsPostActionBehaviorBehavior behaviorField;
        
        private bool behaviorFieldSpecified;
        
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
        
        public ActionSettingsPostActionBehaviorPostActionDeadlineBehavior PostActionDeadlineBehavior {
            get {
                return this.postActionDeadlineBehaviorField;
            }
            set {
                this.postActionDeadlineBehaviorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostActionDeadlineBehaviorSpecified {
            get {
                return this.postActionDeadlineBehaviorFieldSpecified;
            }
            set {
                this.postActionDeadlineBehaviorFieldSpecified = value;
            }
        }
        
        public ActionMessageTimeInterval PostActionDeadlineInterval {
            get {
                return this.postActionDeadlineIntervalField;
            }
            set {
                this.postActionDeadlineIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostActionDeadlineIntervalSpecified {
            get {
                return this.postActionDeadlineIntervalFieldSpecified;
            }
            set {
                this.postActionDeadlineIntervalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ActionSettingsPostActionBehaviorBehavior Behavior {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSuccessCriteriaOption {
        
        RunToCompletion,
        
        OriginalRelevance,
        
        CustomRelevance,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSettingsActiveUserRequirement {
        
        NoRequirement,
        
        RequireUser,
        
        RequireNoUser,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSettingsActiveUserType {
        
        AllUsers,
        
        LocalUsers,
        
        UsersOfGroups,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionReapplyInterval {
        
        PT15M,
        
        PT30M,
        
        PT1H,
        
        PT2H,
        
        PT4H,
        
        PT6H,
        
        PT8H,
        
        PT12H,
        
        P1D,
        
        P2D,
        
        P3D,
        
        P5D,
        
        P7D,
        
        P15D,
        
        P30D,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionMessageMaxPostponementInterval {
        
        PT15M,
        
        PT30M,
        
        PT1H,
        
        PT2H,
        
        PT4H,
        
        PT6H,
        
        PT8H,
        
        PT12H,
        
        P1D,
        
        P2D,
        
        P3D,
        
        P5D,
        
        P7D,
        
        P15D,
        
        P30D,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionMessageTimeInterval {
        
        PT1M,
        
        PT2M,
        
        PT3M,
        
        PT4M,
        
        PT5M,
        
        PT10M,
        
        PT15M,
        
        PT30M,
        
        PT1H,
        
        PT2H,
        
        PT4H,
        
        PT6H,
        
        PT8H,
        
        PT12H,
        
        P1D,
        
        P2D,
        
        P3D,
        
        P5D,
        
        P7D,
        
        P15D,
        
        P30D,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSettingsPreActionDeadlineBehavior {
        
        ForceToRun,
        
        RunAutomatically,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSettingsPreActionDeadlineType {
        
        Interval,
        
        Absolute,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSettingsRetryWaitBehavior {
        
        WaitForReboot,
        
        WaitForInterval,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSettingsPostActionBehaviorBehavior {
        
        Nothing,
        
        Restart,
        
        Shutdown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ActionSettingsPostActionBehaviorPostActionDeadlineBehavior {
        
        ForceToRun,
        
        RunAutomatically,
    }
}
