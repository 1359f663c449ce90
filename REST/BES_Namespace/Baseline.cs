using System.Xml.Serialization;
namespace REST.BES_Namespace
{
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Baseline : Fixlet
	{
		private BaselineBaselineComponentGroup[] baselineComponentCollectionField;
		private ActionSettings settingsField;
		private ActionSettingsLocks settingsLocksField;
		public Baseline()
		{
		}
		[System.Xml.Serialization.XmlArrayItemAttribute("BaselineComponentGroup", IsNullable = false)]
		public BaselineBaselineComponentGroup[] BaselineComponentCollection
		{
			get
			{
				return baselineComponentCollectionField;
			}
			set
			{
				baselineComponentCollectionField = value;
			}
		}
		public ActionSettings Settings
		{
			get
			{
				return settingsField;
			}
			set
			{
				settingsField = value;
			}
		}
		public ActionSettingsLocks SettingsLocks
		{
			get
			{
				return settingsLocksField;
			}
			set
			{
				settingsLocksField = value;
			}
		}
	}
}
