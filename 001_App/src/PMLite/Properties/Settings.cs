using System.CodeDom.Compiler;
using System.Configuration;

namespace PMLite.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.9.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)SettingsBase.Synchronized(new Settings()));

		public static Settings GetInstance()
		{
			return defaultInstance;
		}
	}
}
