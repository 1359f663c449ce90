namespace REST.BESAPI_Namespace {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum SitePermissionString {
        
        Owner,
        
        Reader,
        
        Writer,
        
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum RelevanceValueType {
        
        boolean,
        
        integer,
        
        [System.Xml.Serialization.XmlEnumAttribute("string")]
        @string,
        
        [System.Xml.Serialization.XmlEnumAttribute("utf8 string")]
        utf8string,
        
        time,
        
        [System.Xml.Serialization.XmlEnumAttribute("floating point")]
        floatingpoint,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum RelevancePlurality {
        
        Plural,
        
        Singular,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum MastheadGatherInterval {
        
        [System.Xml.Serialization.XmlEnumAttribute("Fifteen Minutes")]
        FifteenMinutes,
        
        [System.Xml.Serialization.XmlEnumAttribute("Half Hour")]
        HalfHour,
        
        Hour,
        
        [System.Xml.Serialization.XmlEnumAttribute("Eight Hours")]
        EightHours,
        
        [System.Xml.Serialization.XmlEnumAttribute("Half Day")]
        HalfDay,
        
        Day,
        
        [System.Xml.Serialization.XmlEnumAttribute("Two Days")]
        TwoDays,
        
        Week,
        
        [System.Xml.Serialization.XmlEnumAttribute("Two Weeks")]
        TwoWeeks,
        
        Month,
        
        [System.Xml.Serialization.XmlEnumAttribute("Two Months")]
        TwoMonths,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum MastheadController {
        
        nobody,
        
        client,
        
        console,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum MastheadLockState {
        
        on,
        
        off,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum OperatorLoginPermission {
        
        Unrestricted,
        
        RoleRestricted,
        
        Disabled,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum OperatorUnmanagedAssetPrivilege {
        
        ShowNone,
        
        ScanPoint,
        
        ShowAll,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum RoleUnmanagedAssetPrivilege {
        
        ShowNone,
        
        ScanPoint,
        
        ShowAll,
    }
}
