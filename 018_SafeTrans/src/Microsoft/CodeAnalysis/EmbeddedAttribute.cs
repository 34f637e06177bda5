#if !FRAMEWORK_INCLUDES_EMBEDDED_ATTRIBUTE
using System;

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
#endif
