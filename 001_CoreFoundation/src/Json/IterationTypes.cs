/*
 * Declares delegates for JSON import and export through LitJson's JsonWriter, a wrapper factory,
 * and an internal Condition enum naming array, object, property and value states.
 */
using LitJson;

namespace CoreFoundation.Json
{
    internal delegate object ImporterFunc(object input);
    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

    internal delegate void ExporterFunc(object obj, JsonWriter writer);
    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

    public delegate IJsonWrapper WrapperFactory();

    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
