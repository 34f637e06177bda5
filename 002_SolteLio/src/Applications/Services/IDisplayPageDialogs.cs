/*
 * Lets a Prism IPageDialogService be handed to an implementing object after construction.
 */
using Prism.Services;

namespace SolteLio.Applications.Services
{
    [System.CLSCompliant(false)]
    public interface IDisplayPageDialogs
    {
        void SetPageDialogService(IPageDialogService service);
    }
}
