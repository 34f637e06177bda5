/*
 * Code-behind for the sign-in page, which builds its XAML-defined UI when constructed.
 */
namespace SolteLio.Applications.Maui.Screens.SignIn;

public partial class SignInPage : ContentPage
{
    public SignInPage()
    {
        InitializeComponent();
    }
}
