/*
 * Declares a member metadata record that holds reflection info, a field flag and a type, plus
 * delegates for writing objects to a JsonWriter, converting imported values and creating
 * IJsonWrapper instances.
 */
using System;
using System.Reflection;

namespace BELMETO.LitJson
{
    internal struct PropertyMetadata
    {
        public System.Reflection.MemberInfo Info;
        public bool IsField;
        public Type Type;
    }

    public delegate void ExporterFunc<T>(T obj,JsonWriter writer);
    internal delegate void ExporterFunc(object obj,JsonWriter writer);

    internal delegate object ImporterFunc(object input);

    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

    public delegate IJsonWrapper WrapperFactory();
}
