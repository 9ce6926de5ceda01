using System.Runtime.CompilerServices;

namespace CoreFoundation.Json
{
    /// <summary>
    /// IJsonSerialization interface
    /// </summary>
    public interface IJsonSerialization
    {
        /// <summary>
        /// when serializing
        /// </summary>
        void OnBeforeSerialize();

        /// <summary>
        /// after json objects deserialize.
        /// </summary>
        void OnAfterDeserialize();
    }
}
