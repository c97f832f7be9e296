using System;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Marks a member as depending on another property having the given value. Nothing reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class DependOnPropertyAttribute : Attribute
    {
        public DependOnPropertyAttribute(string propertyName, object value)
        {
        }
    }
}
