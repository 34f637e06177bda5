using System;
using Android.Hardware;
using Android.Runtime;
using Java.Lang;
using static Validate;

namespace SolteLio.Sensors
{
    /// <summary>
    /// Provides extension methods for <see cref="SensorManager"/>.
    /// </summary>
    public static class SensorManagerExtensions
    {
        /// <summary>
        /// Registers a <paramref name="listener"/> for <paramref name="sensor"/>.
        /// </summary>
        /// <param name="sensorManager">The sensor manager to which to register.</param>
        /// <param name="listener">The listener.</param>
        /// <param name="sensor">The sensor.</param>
        /// <param name="samplingPeriodUs">The sampling period, in microseconds.</param>
        /// <returns><see langword="true"/> if registered; otherwise <see langword="false"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="sensorManager"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="sensor"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="listener"/> is <see langword="null"/>.</exception>
        public static bool RegisterListener([NotNull] this SensorManager sensorManager, [NotNull] ISensorEventListener listener, [NotNull] Sensor sensor, int samplingPeriodUs)
        {
            // Calls SensorManager.registerListener(listener, sensor, int) through JNI, so the
            // sampling period is passed as raw microseconds.
            nint GetRegisterListenerMethod()
            {
                var class_ref = sensorManager.Class.Handle;
                // The signature selects the overload taking a SensorEventListener, a Sensor and an
                // int and returning a boolean.
                return JNIEnv.GetMethodID(class_ref, "registerListener", "(Landroid/hardware/SensorEventListener;Landroid/hardware/Sensor;I)Z");
            }

            bool CallRegisterListener(nint methodId)
                => JNIEnv.CallBooleanMethod(sensorManager.Handle, methodId, new[] { new JValue(listener.Handle), new JValue(sensor.Handle), new JValue(samplingPeriodUs) });

            Argument.IsNotNull(nameof(sensorManager), sensorManager);
            Argument.IsNotNull(nameof(listener), listener);
            Argument.IsNotNull(nameof(sensor), sensor);
            // A zero handle means the Java peer is gone; the JNI call would fail on it, so it is
            // rejected first.
            Argument.IsNotZero(nameof(sensorManager.Handle), sensorManager.Handle);
            Argument.IsNotZero(nameof(listener.Handle), listener.Handle);
            Argument.IsNotZero(nameof(sensor.Handle), sensor.Handle);

            // Returns the boolean that Android's registerListener reports, false when the sensor
            // could not be registered.
            return CallRegisterListener(GetRegisterListenerMethod());
        }
    }
}
