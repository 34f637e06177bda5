/*
 * Registered for the standard boot-completed action and two quick-boot actions, and on any of them
 * it schedules the boot worker. Any exception from scheduling is logged rather than thrown out of
 * OnReceive.
 */
using System;
using Android.App;
using Android.Content;
using SolteLio.Diagnostics;
using SafeTrans.Workers;

namespace SafeTrans.BroadcastReceivers
{
    [BroadcastReceiver]
    [IntentFilter(new[] { Intent.ActionBootCompleted, "android.intent.action.QUICKBOOT_POWERON", "com.htc.intent.action.QUICKBOOT_POWERON" })]
    public class SafeTransBootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                SafeTransBootWorker.Schedule();
            }
            catch (Exception e)
            {
                this.For().With(e).Error($"Failed to schedule boot worker.");
            }
        }
    }
}
