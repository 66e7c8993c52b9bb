using System;

namespace valvanor.type
{
    /// <summary>
    /// Keeps a member's name through obfuscation, for members called by name (UI messages,
    /// Invoke).
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class NoObfuscateAttribute : Attribute
    {
    }
}
