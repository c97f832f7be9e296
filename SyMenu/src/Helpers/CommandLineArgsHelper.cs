/*
 * Parses the process arguments into one of three start modes and, along the way, pushes option
 * values into static configuration helpers. The arguments are walked in a fixed order: a check of
 * the first argument for "-quit", a pass for folder options, a search for "-run", and a last pass
 * for the remaining switches (shortcuts, variables, multi-instance, file log). The search for
 * "-run" returns as soon as it finds one. So folder options apply in every mode except quit, while
 * the later switches apply only to a normal start. Any exception is swallowed and yields
 * NormalExecution.
 */
using System;

namespace SyMenu.Helpers;

public static class CommandLineArgsHelper
{
    #region Public Enums & Consts

    /// <summary>
    /// Result of AnalyzeCommandArgs. NormalExecution is pinned to 0, so the default value of the
    /// enum means a plain start.
    /// </summary>
    public enum AnalyzeCommandEnum
    {
        NormalExecution = 0, LaunchProgram, QuitSyMenu
    }

    #endregion Public Enums & Consts

    #region Methods

    /// <summary>
    /// Options are matched by prefix, ignoring case, with the value attached directly after the
    /// switch. For example, "-fcD:\Cfg" gives the folder "D:\Cfg", and the value keeps its own
    /// case. A null or empty array returns NormalExecution with no side effects.
    /// </summary>
    public static AnalyzeCommandEnum AnalyzeCommandArgs(string[] args)
    {
        try
        {
            if (args != null && args.Length > 0)
            {
                // Read as very first option the quit request
                if (args[0].ToLower() == "-quit")
                {
                    // Only the first argument is tested, so "-quit" anywhere else is ignored.
                    // Returning here also skips all folder and other options.
                    return AnalyzeCommandEnum.QuitSyMenu;
                }

                // The folder pass runs over every argument before "-run" is looked for, so a
                // custom configuration folder is already in place when a program is launched
                // directly.
                foreach (string arg in args)
                {
                    // Null or empty entries are skipped in every pass.
                    if (!string.IsNullOrEmpty(arg))
                    {
                        // First! check the Root Folder
                        if (arg.ToLower().StartsWith("-fc", StringComparison.OrdinalIgnoreCase)) // Custom folder for configuration
                        {
                            // Strips the three-character switch. "-fc" alone leaves an empty
                            // string, and the call below is then skipped.
                            string folder = arg.Remove(0, 3);
                            if (!string.IsNullOrEmpty(folder))
                            {
                                // Its return value is not used here.
                                SyMenu.Libraries.Helpers.ConfigFolderHelper.GetConfigFolder(folder);
                            }
                        }

                        // Analize custom Programs folder relative to Root folder
                        if (arg.ToLower().StartsWith("-fp", StringComparison.OrdinalIgnoreCase)) // Custom folder for programs
                        {
                            string folder = arg.Remove(0, 3);
                            if (!string.IsNullOrEmpty(folder))
                            {
                                SyMenu.Libraries.Helpers.ConfigFolderHelper.GetProgramsFolder(folder);
                            }
                        }

                        // Analize custom Icons folder relative to Root folder
                        if (arg.ToLower().StartsWith("-fi", StringComparison.OrdinalIgnoreCase)) // Custom folder for icons
                        {
                            string folder = arg.Remove(0, 3);
                            if (!string.IsNullOrEmpty(folder))
                            {
                                SyMenu.Libraries.Helpers.ConfigFolderHelper.GetIconsFolder(folder);
                            }
                        }

                        // Analize custom Log folder relative to Root folder
                        if (arg.ToLower().StartsWith("-fl", StringComparison.OrdinalIgnoreCase)) // Custom folder for log
                        {
                            string folder = arg.Remove(0, 3);
                            if (!string.IsNullOrEmpty(folder))
                            {
                                SyMenu.Libraries.Helpers.ConfigFolderHelper.GetLogFolder(folder);
                            }
                        }

                        // Analize custom Temp folder
                        if (arg.ToLower().StartsWith("-ft", StringComparison.OrdinalIgnoreCase)) // Custom folder for temp
                        {
                            string folder = arg.Remove(0, 3);
                            if (!string.IsNullOrEmpty(folder))
                            {
                                // Unlike the other folder options, the temp folder is assigned to
                                // a property rather than passed to a Get method.
                                SyMenu.Libraries.Helpers.ConfigFolderHelper.TempFolder = folder;
                            }
                        }
                    }
                }

                // Second! Check for program launch
                foreach (string arg in args)
                {
                    if (!string.IsNullOrEmpty(arg))
                    {
                        // The first "-run" in the list wins and ends the analysis. Shortcuts,
                        // variables, "-mi" and "-logger", handled in the last pass, are then not
                        // applied.
                        if (arg.ToLower().StartsWith("-run", StringComparison.OrdinalIgnoreCase)) // Run Program with GUID
                        {
                            // Everything after the four-character switch is taken as the GUID.
                            // "-run" with nothing after it still returns LaunchProgram but leaves
                            // the stored GUID untouched.
                            string launchGUID = arg.Remove(0, 4);
                            if (!string.IsNullOrEmpty(launchGUID))
                            {
                                StandAloneLauncherHelper.ProgramToLaunchGUIDStore = launchGUID;
                            }

                            return AnalyzeCommandEnum.LaunchProgram;
                        }
                    }
                }

                // Analyze other parameters
                foreach (string arg in args)
                {
                    if (!string.IsNullOrEmpty(arg))
                    {
                        // Folder already checked
                        if (arg.ToLower().StartsWith("-fc", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // else
                        if (arg.ToLower().StartsWith("-fp", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // else
                        if (arg.ToLower().StartsWith("-fi", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // Analize custom shortcut for SyMenu
                        if (arg.ToLower().StartsWith("-sm", StringComparison.OrdinalIgnoreCase))
                        {
                            // ReorderModifier normalises the text after "-sm"; for example,
                            // "-smalt+ctrl+f5" becomes "CTRL ALT F5". It returns null when no key
                            // remains, so the shortcut is then left unchanged.
                            string modifiers = ReorderModifier(arg.Substring(3));
                            if (!string.IsNullOrEmpty(modifiers))
                            {
                                // Change shortcut
                                SyMenu.Libraries.Helpers.ConfigurationHelper.ShortcutKeySyMenuBack = SyMenu.Libraries.Helpers.ConfigurationHelper.ShortcutKeySyMenu;
                                // The Back property receives the current shortcut just before this
                                // assignment, so the value in effect before the command-line
                                // override is kept alongside the new one.
                                SyMenu.Libraries.Helpers.ConfigurationHelper.ShortcutKeySyMenu = modifiers;
                            }
                        }
                        // else
                        // Analize custom shortcut for SyMenu Search
                        else if (arg.ToLower().StartsWith("-ss", StringComparison.OrdinalIgnoreCase))
                        {
                            // Same normalisation as for "-sm". Because of the else, a single
                            // argument can set only one of the two shortcuts.
                            string modifiers = ReorderModifier(arg.Substring(3));
                            if (!string.IsNullOrEmpty(modifiers))
                            {
                                // Change shortcut Search
                                SyMenu.Libraries.Helpers.ConfigurationHelper.ShortcutKeySyMenuSearchBack = SyMenu.Libraries.Helpers.ConfigurationHelper.ShortcutKeySyMenuSearch;
                                SyMenu.Libraries.Helpers.ConfigurationHelper.ShortcutKeySyMenuSearch = modifiers;
                            }
                        }
                        // else
                        // Select menu to show
                        if (arg.ToLower().StartsWith("-ms", StringComparison.OrdinalIgnoreCase))
                        {
                            string namedMenu = arg.ToLower().Trim().Replace("\"", string.Empty);
                        }

                        // Open Structure Designer
                        if (arg.ToLower().StartsWith("-nd", StringComparison.OrdinalIgnoreCase)) // New designer
                        {
                            // Only the exact text "-ndstructure" opens the form; other "-nd"
                            // arguments do nothing.
                            if (arg.ToLower() == "-ndstructure")
                            {
                                TestFormStructure test = new TestFormStructure();
                                test.Show();
                            }
                        }

                        // Variable loader
                        if (arg.ToLower().StartsWith("-cv", StringComparison.OrdinalIgnoreCase)) // Create variables internal with initial value
                        {
                            string assignment = arg.Remove(0, 3);
                            assignment = assignment.Trim().Replace("\"", string.Empty);
                            // Splits on the first '=' only. For example, "-cv\"name=a=b\"" loses
                            // its quotes and gives key "name" and value "a=b". An argument with no
                            // '=' is ignored.
                            int position = assignment.IndexOf("=");
                            if (position > -1)
                            {
                                string key = assignment.Substring(0, position);
                                string val = assignment.Substring(position + 1);
                                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(val))
                                {
                                    // An empty key or value skips the rest of the checks for this
                                    // argument; since the argument starts with "-cv", none of them
                                    // could match anyway.
                                    continue;
                                }

                                SyMenu.Libraries.Helpers.SyMenuVariableHelper.LoadUserVariableFromCommandLine(key, val);
                            }
                        }

                        // Allow multiple instances of SyMenu from the same folder, by defult its false
                        if (arg.ToLower().StartsWith("-mi", StringComparison.OrdinalIgnoreCase)) // Multi instance
                        {
                            // This is a prefix match, so any argument starting with "-mi" turns
                            // the flag on. Nothing in this method turns it off.
                            SyMenu.Libraries.Helpers.ConfigurationHelper.AllowsMultipleSyMenuInstancesFromTheSameFolder = true;
                        }

                        // Enable logging to file
                        if (arg.ToLower().StartsWith("-logger", StringComparison.OrdinalIgnoreCase)) // File log
                        {
                            SyMenu.Libraries.Helpers.ConfigurationHelper.IsFileLogEnable = true;
                        }
                    }
                }
            }
        }
        catch
        {
        }

        // Reached on a normal start, on an empty argument list and after any exception above, even
        // when some options were already applied.
        return AnalyzeCommandEnum.NormalExecution;
    }

    /// <summary>
    /// Rebuilds a shortcut as the modifiers in the fixed order SHIFT, CTRL, ALT, WIN, then the key,
    /// all separated by spaces. Each modifier is found and removed once, then '+' signs are dropped
    /// from the rest. Trace for "alt+ctrl+f5": it becomes "ALT+CTRL+F5"; removing CTRL gives
    /// "ALT++F5" with ret "CTRL "; removing ALT gives "++F5" with ret "CTRL ALT "; stripping '+'
    /// leaves "F5", so the result is "CTRL ALT F5". Returns null for empty input, or when only
    /// modifiers and '+' remain.
    /// </summary>
    private static string ReorderModifier(string shortcuts)
    {
        if (string.IsNullOrEmpty(shortcuts))
        {
            return null;
        }

        // Upper-casing first lets IndexOf find modifiers typed in any case, and it also makes the
        // key part upper-case.
        shortcuts = shortcuts.ToUpper();
        string ret = string.Empty;
        int index = -1;
        index = shortcuts.IndexOf("SHIFT");
        if (index > -1)
        {
            ret += shortcuts.Substring(index, 5) + " ";
            shortcuts = shortcuts.Remove(index, 5);
        }

        index = shortcuts.IndexOf("CTRL");
        if (index > -1)
        {
            ret += shortcuts.Substring(index, 4) + " ";
            shortcuts = shortcuts.Remove(index, 4);
        }

        index = shortcuts.IndexOf("ALT");
        if (index > -1)
        {
            ret += shortcuts.Substring(index, 3) + " ";
            shortcuts = shortcuts.Remove(index, 3);
        }

        index = shortcuts.IndexOf("WIN");
        if (index > -1)
        {
            ret += shortcuts.Substring(index, 3) + " ";
            shortcuts = shortcuts.Remove(index, 3);
        }

        shortcuts = shortcuts.ToUpper().Replace("+", "").Trim();
        if (string.IsNullOrEmpty(shortcuts))
        {
            return null;
        }

        ret += shortcuts;
        return ret;
    }

    #endregion Methods
}
