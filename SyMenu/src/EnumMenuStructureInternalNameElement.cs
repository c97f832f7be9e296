namespace SyMenu
{
    /// <summary>
    /// Internal names of the structure elements that the designer treats apart, used through
    /// nameof: the same strings as MenuStructureManager.ElementTitle and ElementSeparator.
    /// </summary>
    public enum EnumMenuStructureInternalNameElement
    {
        title,
        separator
    }
}
