/*
 * Shows a simple alert with a title, a message and one button while the bound
 * IFailedOperationViewModel's ShouldDisplay is true, and dismisses it when the flag turns false.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using SolteLio.Annotations;
using SolteLio.Applications.Common;
using SolteLio.Data;
using SolteLio.UI;

namespace SafeZoneApp.UI
{
  public class FailedOperationDialog
  {
    private readonly IBindingObject _bindingObject;
    private readonly Context _context;
    private AlertDialog _failedDialog;

    public FailedOperationDialog( [NotNull] Context context, [NotNull] IBindingObject bindingObject )
    {
      _bindingObject = bindingObject;
      _context = context;
    }

    public IDisposable Bind( IFailedOperationViewModel viewModel )
    {
      var helper = new UIHelper( _bindingObject );
      helper.Bind( viewModel, x => nameof( x.ShouldDisplay ), x => x.ShouldDisplay, x => { if (x) Show( viewModel ); else Hide(); } );
      return helper;
    }

    private void Hide()
    {
      _failedDialog?.Dismiss();
      _failedDialog = null;
    }

    private void Show( IFailedOperationViewModel viewModel )
    {
      //Dialog
      AlertDialog.Builder builder = new AlertDialog.Builder(  new ContextThemeWrapper( _context, Resource.Style.AppPopupDialogTheme ) );
      // The title, message and button text are read once when the dialog is built, so later
      // changes to them do not reach an open dialog.
      builder.SetTitle( viewModel.TitleText );
      builder.SetMessage( viewModel.MessageText );
      // Pressing the button forwards to the view model.
      builder.SetPositiveButton( viewModel.ButtonText, ( _, __ ) => viewModel.OnButtonPressed() );
      _failedDialog = builder.Show();
    }
  }
}
