namespace SyMenu.Plugin.PAF.Entities
{
    /// <summary>
    /// Steps of a download and install, in the order the worker reports them, then its outcomes.
    /// </summary>
    public enum InstallationStatusEnum
    {
        undefined,
        checkingFileSystem,
        checkedFileSystem,
        connecting,
        downloading,
        unpacking,
        installing,
        stopped,
        error,
        timeout,
        finished
    }
}
