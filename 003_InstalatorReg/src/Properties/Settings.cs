namespace InstalatorReg.Properties
{
	
	/// <summary>
	/// Strongly typed settings class.
	/// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Returns the globally shared settings of this application.
        /// </summary>
        public static Settings Default 
        {
            get 
            {
                return defaultInstance;
            }
        }
    }
}
