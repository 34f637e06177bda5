/*
 * Declares an empty sealed class with no members, marked CancelAsync.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.DataForms.Events
{
    [CancelAsync]
    public sealed class MobilePhoneFieldCountryPickerPressed
    {
    }
}
