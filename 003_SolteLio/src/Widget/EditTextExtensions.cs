using Android.Widget;
using SolteLio.Collections.Generic;

namespace SolteLio.Widget
{
    /// <summary>
    ///     Extension methods for <see cref="EditText" />
    /// </summary>
    public static class EditTextExtensions
    {
        /// <summary>
        ///     Sets text and ensures selection does not exceed content length;
        /// </summary>
        public static void SetText(this EditText self, string text)
        {
            var selectionEnd = self.SelectionEnd;

            self.Text = text;

            // Keeps the caret where it was but clamps it to the new length. Example: caret at 10,
            // new text "abc" leaves it at 3; null text leaves it at 0.
            self.SetSelection(Compare.Min(selectionEnd, text?.Length ?? 0));
        }
    }
}
