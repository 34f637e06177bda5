/*
 * Exception that carries the unresolvable constructor parameters gathered during resolution and
 * prints each one after the usual exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.UI.Container
{
    public class ResolutionFailureException : Exception
    {
        public ResolutionFailureException([NotNull] IEnumerable<ResolutionFailure> failures)
        {
            // ToArray copies the sequence, so later changes to the caller's failure list do not
            // show up here.
            Failures = failures.ToArray();
        }

        public ResolutionFailureException([NotNull] IEnumerable<ResolutionFailure> failures, string message) : base(message)
        {
            Failures = failures.ToArray();
        }

        public ResolutionFailureException([NotNull] IEnumerable<ResolutionFailure> failures, string message, Exception innerException) : base(message, innerException)
        {
            Failures = failures.ToArray();
        }

        public IEnumerable<ResolutionFailure> Failures { get; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.AppendLine(base.ToString());

            // Each failure adds one line with the parameter name, the full constructor signature
            // in short type names and the type being resolved; for example, (ILogger logger, int
            // count) prints as '(ILogger logger, Int32 count)'.
            Failures.ForEach(x => sb.AppendLine(
                $"--> Failed to resolve parameter '{x.ParameterInfo.Name}' of constructor '({string.Join(", ", x.ConstructorInfo.GetParameters().Select(p => $"{p.ParameterType.Name} {p.Name}"))})' while attempting to resolve type '{x.Type.FullName}'."));

            return sb.ToString();
        }
    }
}
