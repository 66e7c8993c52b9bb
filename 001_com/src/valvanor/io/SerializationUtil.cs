using System.IO;

namespace valvanor.io
{
    /// <summary>
    /// Objects read from files in the BinarySerializer's form.
    /// </summary>
    public static class SerializationUtil
    {
        public static T ReadObject<T>(string path)
        {
            return new BinarySerializer(File.ReadAllBytes(path)).Deserialize<T>();
        }
    }
}
