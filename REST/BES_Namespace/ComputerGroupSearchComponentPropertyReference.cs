using System.Xml.Serialization;
namespace REST.BES_Namespace
{
	[System.Serializable]
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public class ComputerGroupSearchComponentPropertyReference
	{
		private string searchTextField;
		private RelevanceString relevanceField;
		private string propertyNameField;
		private ComputerGroupSearchComponentPropertyReferenceComparison comparisonField;
		private bool comparisonFieldSpecified;
		public ComputerGroupSearchComponentPropertyReference()
		{
		}
		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string SearchText
		{
			get
			{
				return searchTextField;
			}
			set
			{
				searchTextField = value;
			}
		}
		public RelevanceString Relevance
		{
			get
			{
				return relevanceField;
			}
			set
			{
				relevanceField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
		public string PropertyName
		{
			get
			{
				return propertyNameField;
			}
			set
			{
				propertyNameField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ComputerGroupSearchComponentPropertyReferenceComparison Comparison
		{
			get
			{
				return comparisonField;
			}
			set
			{
				comparisonField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ComparisonSpecified
		{
			get
			{
				return comparisonFieldSpecified;
			}
			set
			{
				comparisonFieldSpecified = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public enum ComputerGroupSearchComponentPropertyReferenceComparison {

		Contains,

		DoesNotContain,

		Equals,

		DoesNotEqual,
	}
}
