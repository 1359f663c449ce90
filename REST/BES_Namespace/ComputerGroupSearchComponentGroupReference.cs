using System.Xml.Serialization;

namespace REST.BES_Namespace
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	public class ComputerGroupSearchComponentGroupReference
	{
		private string groupNameField;
		private ComputerGroupSearchComponentGroupReferenceComparison comparisonField;
		private bool comparisonFieldSpecified;
		public ComputerGroupSearchComponentGroupReference()
		{
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
		public string GroupName
		{
			get
			{
				return groupNameField;
			}
			set
			{
				groupNameField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ComputerGroupSearchComponentGroupReferenceComparison Comparison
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
	public enum ComputerGroupSearchComponentGroupReferenceComparison {

		IsMember,

		IsNotMember,
	}
}
