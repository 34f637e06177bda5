using Android.Content;
using Android.Hardware;
using Android.Runtime;
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.Sensors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolteLio.IncapacityDetection
{
    /// <summary>
    /// Android implementation of the IAccelerometer interface
    /// </summary>
    public sealed class AndroidAccelerometer : Java.Lang.Object, IAccelerometer, ISensorEventListener
    {
        /// <summary>
        /// Sensor timestamps are in nanoseconds. Dividing by 1E+9 gives seconds, for example
        /// 2,500,000,000 ns becomes 2.5 s.
        /// </summary>
        private const double NanosecondsToSeconds = 1E+9;
        private const int OneSecondInMicros = 1000000;
        private const int WantedFrequencyInHz = 100;

        private readonly List<IAccelerometerDestination> _accelerometerDestinations;
        private readonly SensorManager _sensorManager;

        private readonly AccelerometerDebugger _accelerometerDebugger = new AccelerometerDebugger();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">The context whose application context provides the sensor manager</param>
        /// <param name="accelerometerDestinations">The destinations notified of each reading</param>
        public AndroidAccelerometer( [NotNull] Context context, [NotEmpty] List<IAccelerometerDestination> accelerometerDestinations )
        {
            _accelerometerDestinations = accelerometerDestinations;

            var applicationContext = context?.ApplicationContext;
            if ( applicationContext == null )
            {
                // A null context and a missing application context both end up here.
                throw new NullReferenceException( "Context must not be null" );
            }

            _sensorManager = SensorManager.FromContext( applicationContext ) ?? throw new NullReferenceException( "SensorManager must not be null" );
        }

        /// <summary>
        /// Stops the accelerometer sampling when disposed
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && IsRunning ) { Stop(); }

            base.Dispose( disposing );
        }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// Function to start the accelerometer sampling
        /// </summary>
        public void Start()
        {
            if ( IsRunning ) { return; }

            // The flag is set before the sensor lookup. If no accelerometer exists, the exception
            // leaves IsRunning true.
            IsRunning = true;

            var sensor = _sensorManager.GetDefaultSensor( SensorType.Accelerometer );
            if ( sensor == null )
            {
                throw new NullReferenceException( "Accelerometer not supported!" );
            }

            // 10,000 µs is the requested sampling period, which gives 100 Hz. The platform treats
            // this as a hint, not a guarantee.
            _sensorManager.RegisterListener( this, sensor, 10_000 );
        }

        /// <summary>
        /// Function to stop the accelerometer sampling
        /// </summary>
        public void Stop()
        {
            if ( !IsRunning ) { return; }

            IsRunning = false;

            _sensorManager.UnregisterListener( this );
        }

        public void OnAccuracyChanged( Sensor sensor, SensorStatus accuracy ) { }

        /// <summary>
        /// Function inherited from ISensorEventListener to handle the sensor change. Sends out an event for each of the
        /// registers which contains the new sensor sampling data
        /// </summary>
        /// <param name="e">The sensor events</param>
        public void OnSensorChanged( SensorEvent e )
        {
            // Accelerometer events must carry exactly x, y and z. Anything else, including a null
            // event, raises a Java error.
            if ( e?.Values?.Count != 3 ) { throw new Java.Lang.Error( "Invalid number of values received" ); }

            var ( x, y, z ) = ( e.Values[0], e.Values[1], e.Values[2] );
            var vector = new AccelerationVector( x, y, z, e.Timestamp / NanosecondsToSeconds );

            //- Notify the destinations
            foreach ( var destination in _accelerometerDestinations ) { destination.ReadingChanged( Ms2ToGms2( vector ) ); }
        }

        /// <summary>
        /// Converts m/s² to multiples of g (9.807 m/s²). For example, 19.614 m/s² becomes 2.0 g.
        /// The timestamp is passed through unchanged.
        /// </summary>
        private static AccelerationVector Ms2ToGms2( AccelerationVector acceleration ) => new AccelerationVector( acceleration.X / 9.807, acceleration.Y / 9.807, acceleration.Z / 9.807, acceleration.Timestamp );
    }
}
