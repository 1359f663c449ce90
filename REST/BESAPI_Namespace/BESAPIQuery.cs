using System;
using System.Linq;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPIQuery
    {

        private RelevanceAnswer[] resultField;

        private object itemField;

        private string resourceField;

        public BESAPIQuery()
        {
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Answer", IsNullable = false)]
        public RelevanceAnswer[] Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(string), DataType = "normalizedString")]
        [System.Xml.Serialization.XmlElementAttribute("Evaluation", typeof(BESAPIQueryEvaluation))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Resource
        {
            get
            {
                return (this.resourceField != null) ? this.resourceField.Replace("http://", "https://") : null;
            }
            set
            {
                this.resourceField = value;
            }
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to BESAPIQuery return false.
            BESAPIQuery p = obj as BESAPIQuery;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (resultField == null ? p.Result == null : p.Result != null && resultField.SequenceEqual(p.Result)) && object.Equals(itemField, p.Item);
        }

        public bool Equals(BESAPIQuery item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (resultField == null ? item.Result == null : item.Result != null && resultField.SequenceEqual(item.Result)) && object.Equals(itemField, item.Item);
        }
    }
}
