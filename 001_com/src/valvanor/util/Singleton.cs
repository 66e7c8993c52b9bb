namespace valvanor.util
{
    /// <summary>
    /// The framework's name of the one Singleton: Instance is the global Singleton's, so
    /// valvanor.util.Singleton&lt;T&gt;.Instance and Singleton&lt;T&gt;.Instance are the same object.
    /// </summary>
    public class Singleton<T> : global::Singleton<T> where T : new()
    {
    }
}
