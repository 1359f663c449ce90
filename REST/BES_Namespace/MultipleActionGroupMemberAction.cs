namespace REST.BES_Namespace {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MultipleActionGroupMemberAction : Action {
        
        private bool includeInGroupRelevanceField;
        
        private bool includeInGroupRelevanceFieldSpecified;
        
        public bool IncludeInGroupRelevance {
            get {
                return this.includeInGroupRelevanceField;
            }
            set {
                this.includeInGroupRelevanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeInGroupRelevanceSpecified {
            get {
                return this.includeInGroupRelevanceFieldSpecified;
            }
            set {
                this.includeInGroupRelevanceFieldSpecified = value;
            }
        }
    }
}
