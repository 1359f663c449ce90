using System.Xml.Serialization;
namespace REST.BES_Namespace
{
	[System.Serializable]
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class BaselineBaselineComponentGroup
	{
		private BaselineBaselineComponentGroupBaselineComponent[] baselineComponentField;
		private string nameField;
		public BaselineBaselineComponentGroup()
		{
		}
		[System.Xml.Serialization.XmlElementAttribute("BaselineComponent")]
		public BaselineBaselineComponentGroupBaselineComponent[] BaselineComponent
		{
			get
			{
				return baselineComponentField;
			}
			set
			{
				baselineComponentField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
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
	}
}
