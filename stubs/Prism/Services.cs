// Stands in for Prism.Services: the page dialog contract.
using System.Threading.Tasks;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);
    }
}
