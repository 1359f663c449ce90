using System;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPIMastheadParameters
    {

        private string portNumberField;

        private MastheadGatherInterval gatherIntervalField;

        private bool gatherIntervalFieldSpecified;

        private MastheadController controllerField;

        private bool controllerFieldSpecified;

        private object itemField;

        private string actionLockExemptionURLField;

        private bool requireFIPSCompliantCryptoField;

        private bool requireFIPSCompliantCryptoFieldSpecified;

        public BESAPIMastheadParameters()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string PortNumber
        {
            get
            {
                return this.portNumberField;
            }
            set
            {
                this.portNumberField = value;
            }
        }

        public MastheadGatherInterval GatherInterval
        {
            get
            {
                return this.gatherIntervalField;
            }
            set
            {
                this.gatherIntervalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GatherIntervalSpecified
        {
            get
            {
                return this.gatherIntervalFieldSpecified;
            }
            set
            {
                this.gatherIntervalFieldSpecified = value;
            }
        }

        public MastheadController Controller
        {
            get
            {
                return this.controllerField;
            }
            set
            {
                this.controllerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControllerSpecified
        {
            get
            {
                return this.controllerFieldSpecified;
            }
            set
            {
                this.controllerFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("InitialLockDuration", typeof(string), DataType = "nonNegativeInteger")]
        [System.Xml.Serialization.XmlElementAttribute("InitialLockState", typeof(MastheadLockState))]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string ActionLockExemptionURL
        {
            get
            {
                return this.actionLockExemptionURLField;
            }
            set
            {
                this.actionLockExemptionURLField = value;
            }
        }

        public bool RequireFIPSCompliantCrypto
        {
            get
            {
                return this.requireFIPSCompliantCryptoField;
            }
            set
            {
                this.requireFIPSCompliantCryptoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequireFIPSCompliantCryptoSpecified
        {
            get
            {
                return this.requireFIPSCompliantCryptoFieldSpecified;
            }
            set
            {
                this.requireFIPSCompliantCryptoFieldSpecified = value;
            }
        }



        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to BESAPIMastheadParameters return false.
            BESAPIMastheadParameters p = obj as BESAPIMastheadParameters;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (portNumberField == null ? p.PortNumber == null : portNumberField.Equals(p.PortNumber)) &&
                (gatherIntervalField == p.GatherInterval) &&
                (gatherIntervalFieldSpecified == p.GatherIntervalSpecified) &&
                (controllerField == p.Controller) &&
                (controllerFieldSpecified == p.ControllerSpecified) &&
                object.Equals(itemField, p.Item) &&
                (actionLockExemptionURLField == null ? p.ActionLockExemptionURL == null : actionLockExemptionURLField.Equals(p.ActionLockExemptionURL)) &&
                (requireFIPSCompliantCryptoField == p.RequireFIPSCompliantCrypto) &&
                (requireFIPSCompliantCryptoFieldSpecified == p.RequireFIPSCompliantCryptoSpecified);
        }

        public bool Equals(BESAPIMastheadParameters item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (portNumberField == null ? item.PortNumber == null : portNumberField.Equals(item.PortNumber)) &&
                (gatherIntervalField == item.GatherInterval) &&
                (gatherIntervalFieldSpecified == item.GatherIntervalSpecified) &&
                (controllerField == item.Controller) &&
                (controllerFieldSpecified == item.ControllerSpecified) &&
                object.Equals(itemField, item.Item) &&
                (actionLockExemptionURLField == null ? item.ActionLockExemptionURL == null : actionLockExemptionURLField.Equals(item.ActionLockExemptionURL)) &&
                (requireFIPSCompliantCryptoField == item.RequireFIPSCompliantCrypto) &&
                (requireFIPSCompliantCryptoFieldSpecified == item.RequireFIPSCompliantCryptoSpecified);
        }
    }
}
