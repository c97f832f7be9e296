/*
 * Sets the process-wide ServicePointManager once, enabling Expect100Continue and building the
 * allowed protocols from TLS 1.0 up to 1.3, logging any version the runtime rejects.
 */
using SyMenu.Libraries.Helpers;
using System.Net;

namespace SyMenu.Libraries.Entities;

internal class TLSSettings
{
    /// <summary>
    /// Static flag, set only after all four attempts, so later calls return at once.
    /// </summary>
    private static bool _AlreadySet = false;

    internal static void SetServicePointManager()
    {
        if (_AlreadySet)
        {
            return;
        }

        ServicePointManager.Expect100Continue = true;
        try
        {
            // Plain assignment replaces any earlier protocol set; the next steps use |= so each
            // adds to it.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
        }
        catch
        {
            FileLogHelper.WriteInfo($"TLSSettings - Error in setting up TLS");
        }

        try
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11;
        }
        catch
        {
            FileLogHelper.WriteInfo($"TLSSettings - Error in setting up TLS 1.1");
        }

        try
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }
        catch
        {
            FileLogHelper.WriteInfo($"TLSSettings - Error in setting up TLS 1.2");
        }

        try
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13;
        }
        catch
        {
            FileLogHelper.WriteInfo($"TLSSettings - Error in setting up TLS 1.3");
        }

        _AlreadySet = true;
    }
}
