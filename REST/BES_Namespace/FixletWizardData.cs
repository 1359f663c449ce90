using System.Xml.Serialization;

namespace REST.BES_Namespace
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	public class FixletWizardData
	{
		private string nameField;
		private string dataStoreField;
		private string startURLField;
		private string skipUIField;
		public FixletWizardData()
		{
		}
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
		public string DataStore
		{
			get
			{
				return dataStoreField;
			}
			set
			{
				dataStoreField = value;
			}
		}
		public string StartURL
		{
			get
			{
				return startURLField;
			}
			set
			{
				startURLField = value;
			}
		}
		public string SkipUI
		{
			get
			{
				return skipUIField;
			}
			set
			{
				skipUIField = value;
			}
		}
	}
}
