/*
 * Generic wrappers that create an object in the given AppDomain from a type argument, using that
 * type's assembly and full name, and cast the returned proxy. The second overload casts to a
 * separate type, such as an interface the instance implements.
 */
using System;

namespace SolteLio
{
    public static class AppDomainExtensions
    {
        public static TInstance CreateInstanceAndUnwrap<TInstance>(this AppDomain self)
        {
            return (TInstance)self.CreateInstanceAndUnwrap(typeof(TInstance).Assembly.FullName, typeof(TInstance).FullName);
        }

        public static TUnwrap CreateInstanceAndUnwrap<TInstance, TUnwrap>(this AppDomain self)
        {
            return (TUnwrap)self.CreateInstanceAndUnwrap(typeof(TInstance).Assembly.FullName, typeof(TInstance).FullName);
        }
    }
}
