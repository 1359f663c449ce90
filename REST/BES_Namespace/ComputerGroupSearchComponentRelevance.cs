using System.Xml.Serialization;

namespace REST.BES_Namespace
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	public class ComputerGroupSearchComponentRelevance
	{
		private RelevanceString relevanceField;
		private ComputerGroupSearchComponentRelevanceComparison comparisonField;
		private bool comparisonFieldSpecified;
		public ComputerGroupSearchComponentRelevance()
		{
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
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ComputerGroupSearchComponentRelevanceComparison Comparison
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
	public enum ComputerGroupSearchComponentRelevanceComparison {

		IsTrue,

		IsFalse,
	}
}
