namespace REST.BES_Namespace {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class BES {
        
        private object[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        private bool skipUIField;
        
        private bool skipUIFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Fixlet", typeof(FixletWithActions))]
        [System.Xml.Serialization.XmlElementAttribute("Task", typeof(Task))]
        [System.Xml.Serialization.XmlElementAttribute("Analysis", typeof(Analysis))]
        [System.Xml.Serialization.XmlElementAttribute("Baseline", typeof(Baseline))]
        [System.Xml.Serialization.XmlElementAttribute("SingleAction", typeof(SingleAction))]
        [System.Xml.Serialization.XmlElementAttribute("SourcedFixletAction", typeof(SourcedFixletAction))]
        [System.Xml.Serialization.XmlElementAttribute("MultipleActionGroup", typeof(MultipleActionGroup))]
        [System.Xml.Serialization.XmlElementAttribute("CustomSite", typeof(Site))]
        [System.Xml.Serialization.XmlElementAttribute("ActionSite", typeof(ActionSite))]
        [System.Xml.Serialization.XmlElementAttribute("Site", typeof(Site))]
        [System.Xml.Serialization.XmlElementAttribute("Property", typeof(BESProperty))]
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
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        Fixlet,
        
        Task,
        
        Analysis,
        
        Baseline,
        
        SingleAction,
        
        SourcedFixletAction,
        
        MultipleActionGroup,
        
        CustomSite,
        
        ActionSite,
        
        Site,
        
        Property,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BESProperty : Property {
        
        private bool skipUIField;
        
        private bool skipUIFieldSpecified;
        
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
