using System.Xml.Serialization;
namespace REST.BES_Namespace
{
	[System.Serializable]
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class AnalysisProperty : Property
	{
		private string idField;
		public AnalysisProperty()
		{
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
		public string ID
		{
			get
			{
				return idField;
			}
			set
			{
				idField = value;
			}
		}
	}
}
