using System.Xml.Serialization;
namespace REST.BES_Namespace
{
	[System.Serializable]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class FixletWithActions : Fixlet
	{
		private FixletAction defaultActionField;
		private FixletAction[] actionField;
		public FixletAction DefaultAction
		{
			get
			{
				return defaultActionField;
			}
			set
			{
				defaultActionField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("Action")]
		public FixletAction[] Action
		{
			get
			{
				return actionField;
			}
			set
			{
				actionField = value;
			}
		}
		public FixletWithActions()
		{
		}
	}
}
