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
	public class BESAPISitePermission
	{
		private SitePermissionString permissionField;

		private object itemField;

		private string resourceField;

		public SitePermissionString Permission
		{
			get
			{
				return permissionField;
			}
			set
			{
				permissionField = value;
			}
		}

		[XmlElement("Operator", typeof(StringWithReference))]
		[XmlElement("Role", typeof(IntegerWithReference))]
		public object Item
		{
			get
			{
				return itemField;
			}
			set
			{
				itemField = value;
			}
		}

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
		public string Resource
		{
			get
			{
				if (resourceField != null) {
					return resourceField.Replace("http://","https://");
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

            BESAPISitePermission objAsPart = obj as BESAPISitePermission;
            if (objAsPart == null)
                return false;
            else
                return ((this.permissionField == objAsPart.Permission) && object.Equals(this.itemField, objAsPart.Item));
        }
        public bool Equals(BESAPISitePermission item)
		{
			if (item == null)
				return false;
			return ((this.permissionField == item.Permission) && object.Equals(this.itemField, item.Item));
		}
	}
}
