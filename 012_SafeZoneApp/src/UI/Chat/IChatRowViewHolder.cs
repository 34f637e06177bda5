using Android.Views;
using System;

namespace SafeZoneApp.UI.Chat
{
    /// <summary>
    /// Interface for <see cref="ChatRowViewHolder"/> and derivatives.
    /// </summary>
    public interface IChatRowViewHolder : IDisposable
    {
        /// <summary>
        /// Creates a view of the row.
        /// </summary>
        /// <param name="inflater">Android inflater.</param>
        /// <returns>Android view that the adapter is expecting.</returns>
        View CreateView(LayoutInflater inflater);

        /// <summary>
        /// Sets the view values.
        /// </summary>
        /// <param name="model">View model.</param>
        /// <param name="dividerVisible">True if this is the last row in the group of the same kind (such as other-person-message).</param>
        void SetViewValues(object model, bool dividerVisible);
    }
}
