namespace REST.BESAPI_Namespace {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        Analysis,
        
        MultipleActionGroup,
        
        ActionResults,
        
        Action,
        
        Warning,
        
        Property,
        
        SiteFile,
        
        Computer,
        
        ComputerGroup,
        
        ComputerMailboxFile,
        
        ComputerSetting,
        
        ComputerSettings,
        
        CustomSite,
        
        DashboardData,
        
        Error,
        
        ExternalSite,
        
        FileUpload,
        
        Fixlet,
        
        LDAPDirectory,
        
        AdminField,
        
        ClientReports,
        
        Query,
        
        ReplicationLink,
        
        ReplicationServer,
        
        SingleAction,
        
        Site,
        
        SitePermission,
        
        SystemOptions,
        
        Task,
        
        AnalysisActivation,
        
        ActionSite,
        
        Baseline,
        
        MastheadParameters,
        
        Role,
        
        Operator,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        Name,
        
        ID,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        ID,
        
        Name,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        
        Name,
        
        ID,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        Explicit,
        
        Inherited,
    }
}
