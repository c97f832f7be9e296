namespace SyMenu.Plugin.Resources.V01.Entities
{
    /// <summary>
    /// The numeric values are fixed explicitly, so reordering members keeps the values callers
    /// already pass.
    /// </summary>
    public enum SyItemActionEnum
    {
        Install = 0,
        /// <summary>
        /// Same action as Install, under the name the PAF plugin uses.
        /// </summary>
        Add = Install,
        Update = 1,
        Delete = 2
    }
}
