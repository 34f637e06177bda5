/*
 * Resolves an object by type and optional name, with check and try forms that report failures into
 * a caller-supplied list.
 */
using System;
using System.Collections.Generic;

namespace SolteLio.UI.Container
{
    public interface IResolver
    {
        bool CanResolve([NotNull] Type type, string name, [NotNull] List<ResolutionFailure> resolutionFailures);

        object Resolve([NotNull] Type type, string name);

        bool TryResolve([NotNull] Type type, string name, out object value, [NotNull] List<ResolutionFailure> resolutionFailures);
    }
}
