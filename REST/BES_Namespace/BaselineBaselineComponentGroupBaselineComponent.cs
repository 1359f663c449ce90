using System.Xml.Serialization;
namespace REST.BES_Namespace
{
	[System.Serializable]
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class BaselineBaselineComponentGroupBaselineComponent
	{
		private object[] itemsField;
		private string nameField;
		private string actionNameField;
		private bool includeInRelevanceField;
		private bool includeInRelevanceFieldSpecified;
		private string sourceSiteURLField;
		private string sourceIDField;
		public BaselineBaselineComponentGroupBaselineComponent()
		{
		}
		[System.Xml.Serialization.XmlElementAttribute("SuccessCriteria", typeof(ActionSuccessCriteria))]
		[System.Xml.Serialization.XmlElementAttribute("Delay", typeof(string), DataType = "duration")]
		[System.Xml.Serialization.XmlElementAttribute("ActionScript", typeof(ActionScript))]
		[System.Xml.Serialization.XmlElementAttribute("Relevance", typeof(RelevanceString))]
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
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
		public string ActionName
		{
			get
			{
				return actionNameField;
			}
			set
			{
				actionNameField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool IncludeInRelevance
		{
			get
			{
				return includeInRelevanceField;
			}
			set
			{
				includeInRelevanceField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IncludeInRelevanceSpecified
		{
			get
			{
				return includeInRelevanceFieldSpecified;
			}
			set
			{
				includeInRelevanceFieldSpecified = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "anyURI")]
		public string SourceSiteURL
		{
			get
			{
				return sourceSiteURLField;
			}
			set
			{
				sourceSiteURLField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
		public string SourceID
		{
			get
			{
				return sourceIDField;
			}
			set
			{
				sourceIDField = value;
			}
		}
	}
}
