/*
 * Joins registering, resolving and disposal in one container that can spawn child containers.
 */
using System;

namespace SolteLio.UI.Container
{
    public interface IContainer : IRegistrar, IResolver, IDisposable
    {
        IContainer CreateChild(bool transient);
    }
}
