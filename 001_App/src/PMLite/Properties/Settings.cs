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

		/// <summary>
		/// The folder tree's sort order, shown and handed out by the photo box.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("NameAscending")]
		public DisplayModel SortOrder
		{
			get
			{
				return (DisplayModel)this["SortOrder"];
			}
			set
			{
				this["SortOrder"] = value;
			}
		}

		/// <summary>
		/// How a newly shown image fits its panel, handed out by the photo box.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("Fit")]
		public FitMode FitMode
		{
			get
			{
				return (FitMode)this["FitMode"];
			}
			set
			{
				this["FitMode"] = value;
			}
		}
	}
}
