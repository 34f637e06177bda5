/*
 * Creates a child scope by passing Actions.Empty as the action argument.
 */
namespace SolteLio.UI
{
    public static class IUIContainerScopeExtensions
    {
        public static IUIContainerScope CreateChild([NotNull] this IUIContainerScope scope)
        {
            var child = scope.CreateChild(Actions.Empty);
            return child;
        }
    }
}
