namespace Selnora.Meridian.Tests.Maps
{
	using Selnora.Meridian.Maps;
	using Xunit;

	public class MapFragmentEventsTests
	{
		// Keeps the listener the fragment hands to Java, so the test can call back as Java would.
		class ListenerFragment : MapFragment
		{
			public MapView.IMapClickEventListener Listener;
			public int Cleared;

			public override void SetMapClickEventListener(MapView.IMapClickEventListener listener)
			{
				if (listener == null)
					Cleared++;
				else
					Listener = listener;
			}
		}

		[Fact]
		public void LocationButtonClickReachesHandlerWithFragmentAsSender()
		{
			var fragment = new ListenerFragment();
			object sender = null;
			fragment.LocationButtonClick += (s, e) => { sender = s; e.Handled = true; };

			Assert.True(fragment.Listener.OnLocationButtonClick());
			Assert.Same(fragment, sender);
			Assert.False(fragment.Listener.OnMapClick());
		}

		[Fact]
		public void SharedListenerIsClearedOnlyWhenNoEventIsLeft()
		{
			var fragment = new ListenerFragment();
			System.EventHandler<MapView.LocationButtonClickEventArgs> click = (s, e) => { };
			var longPresses = 0;
			System.EventHandler<MapView.LongPressEventArgs> longPress = (s, e) => longPresses++;
			fragment.LocationButtonClick += click;
			fragment.LongPress += longPress;

			fragment.LocationButtonClick -= click;
			Assert.Equal(0, fragment.Cleared);
			fragment.Listener.OnLongPress();
			Assert.Equal(1, longPresses);

			fragment.LongPress -= longPress;
			Assert.Equal(1, fragment.Cleared);
		}
	}
}
