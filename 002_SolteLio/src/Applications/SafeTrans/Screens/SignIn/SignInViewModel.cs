/*
 * Holds state for the sign-in screen; the toolkit source generators add change notification, a
 * bindable Email property and a SignInCommand wrapping SignIn.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Threading.Tasks;

namespace SolteLio.Applications.SafeTrans.Screens.SignIn;

[INotifyPropertyChanged]
public partial class SignInViewModel
{
    [ObservableProperty]
    private string _email;

    [RelayCommand]
    public async Task SignIn()
    {
    }
}
