/*
 * An empty view model: its only constructor takes no arguments and adds no members to ViewModel.
 */
using SolteLio.UI;
using SolteLio.Applications.Common.Generated;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common
{
    [CancelAsync]
    public class SolteLioWebViewModel : ViewModel
    {
        [Preserve]
        public SolteLioWebViewModel()
        {
        }
    }
}
