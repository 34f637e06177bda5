/*
 * Read-only record of one constructor parameter that could not be resolved, together with the type
 * being built and the constructor that parameter belongs to.
 */
using System;
using System.Reflection;
using PostSharp.Patterns.Contracts;

namespace SolteLio.UI.Container
{
    public class ResolutionFailure
    {
        public ResolutionFailure([NotNull] Type type, [NotNull] ConstructorInfo constructorInfo, [NotNull] ParameterInfo parameterInfo)
        {
            Type = type;
            ConstructorInfo = constructorInfo;
            ParameterInfo = parameterInfo;
        }

        public ConstructorInfo ConstructorInfo { get; }
        public ParameterInfo ParameterInfo { get; }
        public Type Type { get; }
    }
}
