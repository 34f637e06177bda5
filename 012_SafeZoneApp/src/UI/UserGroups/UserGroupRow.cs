/*
 * Backs one list row, which is a safe-zone header, a user group with a membership checkbox, or a
 * no-groups placeholder. Group rows subscribe to their group's DisplayName and Membership changes
 * and push them into the view holder attached at that moment. With no holder attached, those
 * changes are dropped and then reapplied on the next AttachView. Because the list recycles
 * holders, AttachView takes a holder over from the row that last used it.
 */
using System;
using SolteLio;
using SolteLio.Applications.SafeZoneApp.Screens.UserGroups;
using SolteLio.SafeZone.Core.Protocol;
using Android.Views;
using Android.Widget;
using Java.Lang;
using SolteLio.Data;


namespace SafeZoneApp.UI.UserGroups
{
    public class UserGroupRow : Java.Lang.Object
    {
        private readonly Action<UserGroupRow> _onCheckboxClickedAction;
        private readonly Disposable _disposable = new Disposable();
        private UserGroupViewHolder _viewHolder;


        public UserGroupRow(UserGroupRowType rowType)
        {
            RowType = rowType;
        }


        public UserGroupRow([NotNull] XSafeZone safeZone)
        {
            RowType = UserGroupRowType.SafeZone;
            SafeZone = safeZone;
        }


        public UserGroupRow([NotNull] UserGroup userGroup, [NotNull] Action<UserGroupRow> onCheckboxClickedAction)
        {
            RowType = UserGroupRowType.UserGroup;
            UserGroup = userGroup;
            _onCheckboxClickedAction = onCheckboxClickedAction;
            // The subscriptions are collected in _disposable so that Dispose can release them
            // together.
            _disposable.Add(userGroup.Bind(x => nameof(x.DisplayName), x => x.DisplayName, OnModelDisplayNameChanged));
            _disposable.Add(userGroup.Bind(x => nameof(x.Membership), x => x.Membership, OnModelSubsciptionChanged));
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the subscriptions and then the UserGroup itself, so the row owns its group.
            // Header and placeholder rows have a null UserGroup, which the using statement skips.
            if (disposing && _disposable.Guard())
            {
                using (_disposable)
                using (UserGroup)
                {
                }
            }
            
            base.Dispose(disposing);
        }


        public UserGroupRowType RowType { get; }


        public XSafeZone SafeZone { get; set; }


        public UserGroup UserGroup { get; set; }


        public void AttachView([NotNull] UserGroupViewHolder viewHolder)
        {
            // The holder's previous row is detached only if it still points at this holder, so a
            // row that has already moved to another holder keeps its link.
            if (viewHolder.CurrentRow?._viewHolder == viewHolder)
                viewHolder.CurrentRow.DetatchView();
            _viewHolder = viewHolder;
            _viewHolder.CurrentRow = this;

            if (RowType == UserGroupRowType.UserGroup)
            {
                OnModelDisplayNameChanged(UserGroup.DisplayName);
                OnModelSubsciptionChanged(UserGroup.Membership);
                // The click action is replaced on every attach, so a recycled holder reports
                // clicks only for its newest row.
                _viewHolder.OnCheckboxClickedAction = () => _onCheckboxClickedAction(this);
            }
            else if (RowType == UserGroupRowType.SafeZone)
            {
                _viewHolder.Label.SetText(SafeZone.ConfigFields.DisplayName, TextView.BufferType.Normal);
            }
        }


        public void DetatchView()
        {
            _viewHolder = null;
        }


        private void OnModelDisplayNameChanged(string name)
        {
            if (_viewHolder == null)
                return;
            
            _viewHolder.CheckBox.Text = name;
        }


        private void OnModelSubsciptionChanged(string membership)
        {
            if (_viewHolder == null)
                return;

            // "adding" and "removing" show a disabled, checked box with the progress indicator.
            // Any other unrecognised value leaves the holder as it was.
            switch (membership)
            {
                case "adding":
                case "removing":
                    _viewHolder.CheckBox.Enabled = false;
                    _viewHolder.CheckBox.Checked = true;
                    _viewHolder.Progress.Visibility = ViewStates.Visible;
                    break;

                case "member":
                    _viewHolder.CheckBox.Enabled = true;
                    _viewHolder.CheckBox.Checked = true;
                    _viewHolder.Progress.Visibility = ViewStates.Invisible;
                    break;

                case "nonmember":
                    _viewHolder.CheckBox.Enabled = true;
                    _viewHolder.CheckBox.Checked = false;
                    _viewHolder.Progress.Visibility = ViewStates.Invisible;
                    break;
            }
        }
    }
}
