// Stand-in for PostSharp.Serialization: the aspect serialization attributes and serializer base (nothing is serialized at build time).
using System;

namespace PostSharp.Serialization
{
    /// <summary>
    /// In this stub the attribute only marks the type, and nothing is serialized. PostSharp's build
    /// step uses it to serialize the aspects it marks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public sealed class PSerializableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class PNonSerializedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class SerializerAttribute : Attribute
    {
        public SerializerAttribute(Type serializerType)
        {
            SerializerType = serializerType;
        }

        public Type SerializerType { get; }
    }

    /// <summary>Passed to the constructor a serializer uses to create an aspect.</summary>
    public sealed class PortableFormatterConstructorContext
    {
    }

    public interface IArgumentsWriter
    {
        void SetValue(string name, object value, string scope = null);
    }

    public interface IArgumentsReader
    {
        T GetValue<T>(string name, string scope = null);
    }

    public abstract class ReferenceTypeSerializer
    {
        public abstract object CreateInstance(Type type, IArgumentsReader constructorArguments);

        public abstract void SerializeObject(object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments);

        public abstract void DeserializeFields(object obj, IArgumentsReader initializationArguments);
    }
}
