/*
 * Stores XFragment values in view-model state as unformatted XML strings and reads them back.
 */
using System.Xml.Linq;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Messaging;

[CancelAsync]
public static class IViewModelStateExtensions
{
    public static void Set<T>([NotNull] this IViewModelState state, [NotEmpty] string name, XFragment value) where T : XFragment<T>, new() =>
        state.Set(name, value?.ToString(SaveOptions.DisableFormatting));

    public static bool TryGet<T>([NotNull] this IViewModelState state, [NotEmpty] string name, out T value) where T : XFragment<T>, new()
    {
        // Returns true whenever the name exists, even if the stored string is null, in which case
        // value is null. Otherwise the text is parsed with XFragment<T>.Parse.
        if (state.TryGet(name, out string xml))
        {
            value = xml?.To(XFragment<T>.Parse);
            return true;
        }

        value = default;
        return false;
    }
}
