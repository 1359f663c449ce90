using System.Xml.Serialization;
namespace REST.BES_Namespace
{
	[System.Serializable]
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class FixletGroupRelevance
	{
		private object[] itemsField;
		private bool joinByIntersectionField;
		private bool joinByIntersectionFieldSpecified;
		public FixletGroupRelevance()
		{
		}
		[System.Xml.Serialization.XmlElementAttribute("SearchComponentGroupReference", typeof(ComputerGroupSearchComponentGroupReference))]
		[System.Xml.Serialization.XmlElementAttribute("SearchComponentRelevance", typeof(ComputerGroupSearchComponentRelevance))]
		[System.Xml.Serialization.XmlElementAttribute("SearchComponentPropertyReference", typeof(ComputerGroupSearchComponentPropertyReference))]
		public object[] Items
		{
			get
			{
				return itemsField;
			}
			set
			{
				itemsField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool JoinByIntersection
		{
			get
			{
				return joinByIntersectionField;
			}
			set
			{
				joinByIntersectionField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool JoinByIntersectionSpecified
		{
			get
			{
				return joinByIntersectionFieldSpecified;
			}
			set
			{
				joinByIntersectionFieldSpecified = value;
			}
		}
	}
}
