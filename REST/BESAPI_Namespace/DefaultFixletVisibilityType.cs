namespace REST.BESAPI_Namespace {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum DefaultFixletVisibilityType {
        
        Visible,
        
        Hidden,
    }
}
