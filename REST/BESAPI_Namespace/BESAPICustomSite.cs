namespace REST.BESAPI_Namespace {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class BESAPICustomSite {
        
        private string nameField;
        
        private string resourceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Resource {
            get {
                return (this.resourceField != null) ? this.resourceField.Replace("http://", "https://") : null;
            }
            set {
                this.resourceField = value;
            }
        }
    }
}
