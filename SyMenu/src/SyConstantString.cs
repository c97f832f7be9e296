/*
 * Names of the menu item kinds as string constants. SyDocument sets its className to the same text
 * as SyDocumentName and uses className as its XML element name.
 */
using System;

namespace SyMenu
{
    public class SyConstantString
    {
        #region [ Public Costants ]

        public const String SyContainerName = "SyContainer";
        public const String SySeparatorName = "SySeparator";
        public const String SyFolderName = "SyFolder";
        public const String SyDocumentName = "SyDocument";
        public const String SyLinkName = "SyLink";
        public const String SyProgramCmdName = "SyProgramCmd";
        public const String SyRootName = "SyRoot";
        public const String SyWinCmdName = "SyWinCmd";

        #endregion
    }
}
