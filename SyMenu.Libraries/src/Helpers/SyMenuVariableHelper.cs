using System;

namespace SyMenu.Libraries.Helpers;

/// <summary>
/// User variables given at start (-cvName=Value). They are set in the environment of the SyMenu
/// process for the session, so %Name% in item paths, parameters and working folders expands to the
/// value (RelativePathResolve* expand environment variables) and programs started from SyMenu
/// inherit them.
/// </summary>
public static class SyMenuVariableHelper
{
    public static void LoadUserVariableFromCommandLine(string key, string value)
    {
        Environment.SetEnvironmentVariable(key, value);
    }
}
