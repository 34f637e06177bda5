// Stand-in for PostSharp.Extensibility: multicast attribute base, its usage attribute and enums (nothing is woven).
using System;

namespace PostSharp.Extensibility
{
    [Flags]
    public enum MulticastTargets
    {
        Default = 0, Class = 1, Struct = 2, Enum = 4, Delegate = 8, Interface = 16,
        Field = 32, Method = 64, InstanceConstructor = 128, StaticConstructor = 256,
        Property = 512, Event = 1024, Parameter = 2048, ReturnValue = 4096, Assembly = 8192
    }

    [Flags]
    public enum MulticastAttributes
    {
        Default = 0,
        Private = 2, Protected = 4, Internal = 8, InternalAndProtected = 16, InternalOrProtected = 32, Public = 64,
        AnyVisibility = Private | Protected | Internal | InternalAndProtected | InternalOrProtected | Public,
        Static = 128, Instance = 256, AnyScope = Static | Instance,
        Abstract = 512, NonAbstract = 1024, AnyAbstraction = Abstract | NonAbstract,
        Virtual = 2048, NonVirtual = 4096, AnyVirtuality = Virtual | NonVirtual,
        Managed = 8192, NonManaged = 16384, AnyImplementation = Managed | NonManaged,
        Literal = 32768, NonLiteral = 65536, AnyLiterality = Literal | NonLiteral,
        InParameter = 131072, OutParameter = 262144, RefParameter = 524288, AnyParameter = InParameter | OutParameter | RefParameter,
        CompilerGenerated = 1048576, UserGenerated = 2097152, AnyGeneration = CompilerGenerated | UserGenerated,
        All = -1
    }

    public enum MulticastInheritance
    {
        None = 0, Strict = 1, Multicast = 2
    }

    /// <summary>An attribute that the weaver would copy onto the members it matches.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public abstract class MulticastAttribute : Attribute
    {
        /// <summary>
        /// In this stub these properties only hold values, and nothing reads them, so
        /// AttributeTargetTypes, AttributeExclude and the rest select nothing. PostSharp's weaver
        /// uses them at build time to copy the attribute onto the members they match.
        /// </summary>
        public bool AttributeExclude { get; set; }
        public long AttributeId { get; set; }
        public int AttributePriority { get; set; }
        public string AttributeTargetMembers { get; set; }
        public string AttributeTargetParameters { get; set; }
        public string AttributeTargetTypes { get; set; }
        public MulticastAttributes AttributeTargetMemberAttributes { get; set; }
        public MulticastInheritance AttributeInheritance { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class MulticastAttributeUsageAttribute : Attribute
    {
        public MulticastAttributeUsageAttribute() { }

        public MulticastAttributeUsageAttribute(MulticastTargets validOn)
        {
            ValidOn = validOn;
        }

        public MulticastTargets ValidOn { get; }
        public bool AllowMultiple { get; set; }
        public MulticastInheritance Inheritance { get; set; }
        public MulticastAttributes TargetMemberAttributes { get; set; }
    }

    /// <summary>Marks a type whose aspects are inherited by the types and members derived from it.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class HasInheritedAttributeAttribute : Attribute
    {
        public HasInheritedAttributeAttribute() { }

        public HasInheritedAttributeAttribute(Type attributeType)
        {
            AttributeType = attributeType;
        }

        public Type AttributeType { get; }
    }
}
