using System;

namespace valvanor
{
    /// <summary>
    /// Marks a field for the maker's own inspector drawing in the editor; nothing reads it at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ValvanorInspectorAttribute : Attribute
    {
    }
}
