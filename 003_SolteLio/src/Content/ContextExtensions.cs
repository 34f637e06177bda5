using System;
using Android.Content;
using Android.Content.Res;

namespace SolteLio.Content
{
    /// <summary>
    /// Short forms for what the app asks of an Android context: a broadcast receiver for one action
    /// as a disposable, a job's component name, and the screen size class.
    /// </summary>
    public static class ContextExtensions
    {
        /// <summary>
        /// The receiver stays registered until the returned object is disposed.
        /// </summary>
        public static IDisposable RegisterReceiver([NotNull] this Context context, [NotNull] string action, [NotNull] Action<Context, Intent> onReceive)
        {
            var receiver = new ActionBroadcastReceiver(context, onReceive);
            context.RegisterReceiver(receiver, new IntentFilter(action));
            return receiver;
        }

        public static ComponentName GetComponentNameForJob<T>([NotNull] this Context context) where T : Android.App.Service
        {
            return context.GetComponentNameForJob(typeof(T));
        }

        public static ComponentName GetComponentNameForJob([NotNull] this Context context, [NotNull] Type type)
        {
            return new ComponentName(context, Java.Lang.Class.FromType(type));
        }

        /// <summary>
        /// Large and extra-large screens (tablets) count as large.
        /// </summary>
        public static bool IsScreenSizeLarge([NotNull] this Context context)
        {
            var size = context.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask;
            return size >= ScreenLayout.SizeLarge;
        }

        private sealed class ActionBroadcastReceiver : BroadcastReceiver
        {
            private readonly Context _context;
            private readonly Action<Context, Intent> _onReceive;

            public ActionBroadcastReceiver(Context context, Action<Context, Intent> onReceive)
            {
                _context = context;
                _onReceive = onReceive;
            }

            public override void OnReceive(Context context, Intent intent) => _onReceive(context, intent);

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _context.UnregisterReceiver(this);
                }

                base.Dispose(disposing);
            }
        }
    }
}
