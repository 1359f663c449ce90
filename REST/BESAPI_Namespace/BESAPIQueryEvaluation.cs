using System;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPIQueryEvaluation
    {

        private string timeField;

        private RelevancePlurality pluralityField;

        public BESAPIQueryEvaluation()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }

        public RelevancePlurality Plurality
        {
            get
            {
                return this.pluralityField;
            }
            set
            {
                this.pluralityField = value;
            }
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to BESAPIQueryEvaluation return false.
            BESAPIQueryEvaluation p = obj as BESAPIQueryEvaluation;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (timeField == p.Time) &&
                (pluralityField == p.Plurality);
        }

        public bool Equals(BESAPIQueryEvaluation item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (timeField == item.Time) &&
                (pluralityField == item.Plurality);
        }
    }
}
