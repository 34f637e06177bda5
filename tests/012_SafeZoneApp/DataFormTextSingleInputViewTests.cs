/*
 * Checks the text input view of a data form field. A required field shows "Required field" as its
 * hint. ValidateAndStore checks the text against the field's regex: a failing text shows the help
 * label and stores no value, while a matching text hides the label and is stored as the field's
 * single value.
 */
namespace SafeZoneApp.Tests.UI.DataForm
{
	using System.Linq;
	using Android.Views;
	using SafeZoneApp.UI.DataForm;
	using SafeZoneApp.UI.Notification;
	using SolteLio.Messaging.Modules.DataForms.Protocol;
	using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
	using Xunit;

	public class DataFormTextSingleInputViewTests
	{
		[Fact]
		public void TextBreakingTheFieldsRuleShowsItsHelpAndStoresNothingWhileValidTextIsStored()
		{
			var view = (DataFormTextSingleInputView)LayoutInflater.From(new CheckInActivity())
				.Inflate(Resource.Layout.data_form_text_single_input, null, false);
			// The pattern ^\d{4}$ accepts exactly four digits and nothing else.
			view.DataField = new XDataField("postcode").SetType("text-single").AsRequired()
				.SetValidate(new XDataValidate().SetRegex(new XDataValidateRegex().SetPattern(@"^\d{4}$")));
			Assert.Equal("Required field", view.TextField.Hint);

			// The letter breaks the four-digit pattern, so validation fails.
			view.TextField.Text = "12a4";
			Assert.False(view.ValidateAndStore(true));
			Assert.Equal(ViewStates.Visible, view.ValidationHelpLabel.Visibility);
			Assert.Empty(view.DataField.Values);

			view.TextField.Text = "1234";
			Assert.True(view.ValidateAndStore(true));
			Assert.Equal(ViewStates.Gone, view.ValidationHelpLabel.Visibility);
			Assert.Equal("1234", view.DataField.Values.Single().Value);
		}
	}
}
