using System.Xml.Serialization;

namespace REST.BES_Namespace
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	public class FixletMIMEField
	{
		private string nameField;
		private string valueField;
		public FixletMIMEField()
		{
		}
		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string Name
		{
			get
			{
				return nameField;
			}
			set
			{
				nameField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string Value
		{
			get
			{
				return valueField;
			}
			set
			{
				valueField = value;
			}
		}
	}
}
