/*
 * Thin fragment bases: the generic one passes the JNI handle constructor through to the view-model
 * fragment, and the other offers only a public parameterless constructor.
 */
using System;
using Android.Runtime;
using SolteLio.Fragment.App;

namespace SolteLio.UI
{
    public class SolteLioFragment<TViewModel> : SolteLio.Fragment.App.Fragment<TViewModel>
        where TViewModel : class, IViewModel
    {
        protected SolteLioFragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
        
        protected SolteLioFragment()
        {
        }
    }

    public class SolteLioFragment : SolteLio.Fragment.App.FragmentEx
    {
        public SolteLioFragment()
        {
        }
    }
}
