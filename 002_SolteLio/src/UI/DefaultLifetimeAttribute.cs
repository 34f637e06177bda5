/*
 * Tags a class with a Container.Lifetime value that the read-only Lifetime property exposes.
 */
using System;

namespace SolteLio.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultLifetimeAttribute : Attribute
    {
        public DefaultLifetimeAttribute(Container.Lifetime lifetime)
        {
            Lifetime = lifetime;
        }

        public Container.Lifetime Lifetime { get; }
    }
}
