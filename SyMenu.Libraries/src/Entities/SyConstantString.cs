namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Constant strings used to identify different entity types in SyMenu.
    /// </summary>
    public class SyConstantString
    {
        /// <summary>Identifier string for container elements.</summary>
        public const string SyContainerName = "SyContainer";

        /// <summary>Identifier string for label elements.</summary>
        public const string SyLabelName = "SyLabel";

        /// <summary>Identifier string for separator elements.</summary>
        public const string SySeparatorName = "SySeparator";

        /// <summary>Identifier string for folder elements.</summary>
        public const string SyFolderName = "SyFolder";

        /// <summary>Identifier string for document elements.</summary>
        public const string SyDocumentName = "SyDocument";

        /// <summary>Identifier string for link elements.</summary>
        public const string SyLinkName = "SyLink";

        /// <summary>Identifier string for program command elements.</summary>
        public const string SyProgramCmdName = "SyProgramCmd";

        /// <summary>Identifier string for root element.</summary>
        public const string SyRootName = "SyRoot";

        /// <summary>Identifier string for Windows command elements.</summary>
        public const string SyWinCmdName = "SyWinCmd";

        /// <summary>Empty constructor.</summary>
        public SyConstantString() { }
    }
}
