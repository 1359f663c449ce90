using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace REST.BESAPI_Namespace
{
	[DebuggerStepThrough]
	[Serializable]
	[XmlType(AnonymousType = true)]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	public class BESAPISystemOptions
	{
		private string minimumRefreshSecondsField;

		private DefaultFixletVisibilityType defaultFixletVisibilityField;

		private bool defaultFixletVisibilityFieldSpecified;

		private string resourceField;

		[XmlElement(DataType = "nonNegativeInteger")]
		public string MinimumRefreshSeconds
		{
			get
			{
				return minimumRefreshSecondsField;
			}
			set
			{
				minimumRefreshSecondsField = value;
			}
		}

		public DefaultFixletVisibilityType DefaultFixletVisibility
		{
			get
			{
				return defaultFixletVisibilityField;
			}
			set
			{
				defaultFixletVisibilityField = value;
			}
		}

		[XmlIgnore]
		public bool DefaultFixletVisibilitySpecified
		{
			get
			{
				return defaultFixletVisibilityFieldSpecified;
			}
			set
			{
				defaultFixletVisibilityFieldSpecified = value;
			}
		}

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
		public string Resource
		{
			get
			{
				if (resourceField != null)
				{
					return resourceField.Replace("http://", "https://");
				}

				return null;
			}
			set
			{
				resourceField = value;
			}
		}

        public override bool Equals(object obj)
        {

            if (obj == null)
                return false;

            BESAPISystemOptions objAsPart = obj as BESAPISystemOptions;
            if (objAsPart == null)
                return false;
            else
                return ((this.minimumRefreshSecondsField == objAsPart.MinimumRefreshSeconds) && (this.defaultFixletVisibilityField == objAsPart.DefaultFixletVisibility) && (this.defaultFixletVisibilityFieldSpecified == objAsPart.DefaultFixletVisibilitySpecified));
        }
        public bool Equals(BESAPISystemOptions item)
		{
			if (item == null)
				return false;
			return ((this.minimumRefreshSecondsField == item.MinimumRefreshSeconds) && (this.defaultFixletVisibilityField == item.DefaultFixletVisibility) && (this.defaultFixletVisibilityFieldSpecified == item.DefaultFixletVisibilitySpecified));
		}
	}
}
