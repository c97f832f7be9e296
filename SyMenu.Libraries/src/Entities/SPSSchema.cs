namespace SyMenu.Libraries.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://spsconsortium.net/schema/SPS.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://spsconsortium.net/schema/SPS.xsd", IsNullable=false)]
    public class SPSSchema {
        
        private string programNameField;
        
        private string versionField;
        
        private System.DateTime releaseDateField;
        
        private string categoryField;
        
        private string descriptionField;
        
        private string licenseField;
        
        private string programPublisherNameField;
        
        private string programPublisherWebSiteField;
        
        private string packerFormatField;
        
        private string installationArgumentsField;
        
        private SPSSchemaExe[] mainExeNamesField;
        
        private string scriptBeforeInstallField;
        
        private string scriptAfterInstallField;
        
        private string firstInstallCreateFilesField;
        
        private string updateNoCopyFilesField;
        
        private bool cleanUpdateField;
        
        private string stealthField;
        
        private string dependencyField;
        
        private bool builtInUpdaterField;

        private string downloadUrlField;

        private int downloadSizeKbField;

        private string noteField;

        private string programIconBase64Field;

        private string sPSPublisherNameField;

        private string sPSLicenseField;

        private string sPSProgramReportField;

        private SPSSchemaVirusTotalResult virusTotalResultField;

        public string ProgramName {
            get {
                return this.programNameField;
            }
            set {
                this.programNameField = value;
            }
        }

        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ReleaseDate {
            get {
                return this.releaseDateField;
            }
            set {
                this.releaseDateField = value;
            }
        }

        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }

        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public string License {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }

        public string ProgramPublisherName {
            get {
                return this.programPublisherNameField;
            }
            set {
                this.programPublisherNameField = value;
            }
        }

        public string ProgramPublisherWebSite {
            get {
                return this.programPublisherWebSiteField;
            }
            set {
                this.programPublisherWebSiteField = value;
            }
        }

        public string PackerFormat {
            get {
                return this.packerFormatField;
            }
            set {
                this.packerFormatField = value;
            }
        }

        public string InstallationArguments {
            get {
                return this.installationArgumentsField;
            }
            set {
                this.installationArgumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Exe", IsNullable=false)]
        public SPSSchemaExe[] MainExeNames {
            get {
                return this.mainExeNamesField;
            }
            set {
                this.mainExeNamesField = value;
            }
        }

        public string ScriptBeforeInstall {
            get {
                return this.scriptBeforeInstallField;
            }
            set {
                this.scriptBeforeInstallField = value;
            }
        }

        public string ScriptAfterInstall {
            get {
                return this.scriptAfterInstallField;
            }
            set {
                this.scriptAfterInstallField = value;
            }
        }

        public string FirstInstallCreateFiles {
            get {
                return this.firstInstallCreateFilesField;
            }
            set {
                this.firstInstallCreateFilesField = value;
            }
        }

        public string UpdateNoCopyFiles {
            get {
                return this.updateNoCopyFilesField;
            }
            set {
                this.updateNoCopyFilesField = value;
            }
        }

        public bool CleanUpdate {
            get {
                return this.cleanUpdateField;
            }
            set {
                this.cleanUpdateField = value;
            }
        }

        public string Stealth {
            get {
                return this.stealthField;
            }
            set {
                this.stealthField = value;
            }
        }

        public string Dependency {
            get {
                return this.dependencyField;
            }
            set {
                this.dependencyField = value;
            }
        }

        public bool BuiltInUpdater {
            get {
                return this.builtInUpdaterField;
            }
            set {
                this.builtInUpdaterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string DownloadUrl {
            get {
                return this.downloadUrlField;
            }
            set {
                this.downloadUrlField = value;
            }
        }

        public int DownloadSizeKb {
            get {
                return this.downloadSizeKbField;
            }
            set {
                this.downloadSizeKbField = value;
            }
        }

        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }

        public string ProgramIconBase64 {
            get {
                return this.programIconBase64Field;
            }
            set {
                this.programIconBase64Field = value;
            }
        }

        public string SPSPublisherName {
            get {
                return this.sPSPublisherNameField;
            }
            set {
                this.sPSPublisherNameField = value;
            }
        }

        public string SPSLicense {
            get {
                return this.sPSLicenseField;
            }
            set {
                this.sPSLicenseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string SPSProgramReport {
            get {
                return this.sPSProgramReportField;
            }
            set {
                this.sPSProgramReportField = value;
            }
        }

        public SPSSchemaVirusTotalResult VirusTotalResult {
            get {
                return this.virusTotalResultField;
            }
            set {
                this.virusTotalResultField = value;
            }
        }

        /// <summary>
        /// Gets the ProgramNameNormalized
        /// </summary>
        public string ProgramNameNormalized {
            get {
                return SyMenu.Libraries.Helpers.SPSSuiteUtilitiesHelper.GetValidFileNameFromString(ProgramName);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://spsconsortium.net/schema/SPS.xsd")]
    public class SPSSchemaExe {
        
        private string exeFullRelativePathField;
        
        private string exeNameField;
        
        private string exeParametersField;

        public string ExeFullRelativePath {
            get {
                return this.exeFullRelativePathField;
            }
            set {
                this.exeFullRelativePathField = value;
            }
        }

        public string ExeName {
            get {
                return this.exeNameField;
            }
            set {
                this.exeNameField = value;
            }
        }

        public string ExeParameters {
            get {
                return this.exeParametersField;
            }
            set {
                this.exeParametersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://spsconsortium.net/schema/SPS.xsd")]
    public class SPSSchemaVirusTotalResult {
        
        private string permalinkField;
        
        private string detectionRatioField;

        public string Permalink {
            get {
                return this.permalinkField;
            }
            set {
                this.permalinkField = value;
            }
        }

        public string DetectionRatio {
            get {
                return this.detectionRatioField;
            }
            set {
                this.detectionRatioField = value;
            }
        }
    }
}
