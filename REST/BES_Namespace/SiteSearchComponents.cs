using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace REST.BES_Namespace
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class SiteSearchComponentPropertyReference {
        
        private string comparisonField;
        
        private string propertynameField;
        
        private string searchtextField;
        
        private string relevanceField;
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Comparison {
            get {
                return this.comparisonField;
            }
            set {
                this.comparisonField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string PropertyName  {
            get {
                return this.propertynameField;
            }
            set {
                this.propertynameField = value;
            }
        }
        
        /// <remarks/>
        public string SearchText  {
            get {
                return this.searchtextField;
            }
            set {
                this.searchtextField = value;
            }
        }
        
        /// <remarks/>
        public string Relevance {
            get {
                return this.relevanceField;
            }
            set {
                this.relevanceField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            SiteSearchComponentPropertyReference item = obj as SiteSearchComponentPropertyReference;
            if (item == null)
                return false;
            
            return ((this.Comparison == item.Comparison) && 
                    (this.PropertyName == item.PropertyName) && 
                    (this.SearchText == item.SearchText) && 
                    (this.Relevance == item.Relevance));
        }
        
        public bool Equals(SiteSearchComponentPropertyReference item)
        {
            if (item == null)
                return false;
            
            return ((this.Comparison == item.Comparison) && 
                    (this.PropertyName == item.PropertyName) && 
                    (this.SearchText == item.SearchText) && 
                    (this.Relevance == item.Relevance));
        }
        
        #endregion
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class SiteSearchComponentRelevance {
        
        private string comparisonField;
        
        private string relevanceField;
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Comparison {
            get {
                return this.comparisonField;
            }
            set {
                this.comparisonField = value;
            }
        }
        
        /// <remarks/>
        public string Relevance {
            get {
                return this.relevanceField;
            }
            set {
                this.relevanceField = value;
            }
        }


        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            SiteSearchComponentRelevance item = obj as SiteSearchComponentRelevance;
            if (item == null)
                return false;
            
            return ((this.Comparison == item.Comparison) && 
                    (this.Relevance == item.Relevance));
        }
        
        public bool Equals(SiteSearchComponentRelevance item)
        {
            if (item == null)
                return false;
            
            return ((this.Comparison == item.Comparison) && 
                    (this.Relevance == item.Relevance));
        }
        
        #endregion
    }
}
