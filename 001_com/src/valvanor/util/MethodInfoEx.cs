using System;

namespace valvanor.util
{
    /// <summary>
    /// Names of methods taken from delegates, so a rename keeps string-named calls (Invoke) valid.
    /// </summary>
    public static class MethodInfoEx
    {
        public static string GetName(Delegate d)
        {
            return d.Method.Name;
        }
    }
}
