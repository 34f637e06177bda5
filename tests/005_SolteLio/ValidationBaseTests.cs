namespace SolteLio.Tests.Validation
{
	using System;
	using SolteLio.Diagnostics;
	using Xunit;

	public class ValidationBaseTests
	{
		[Fact]
		public void ArgumentChecksNameTheParameter()
		{
			var e = Assert.Throws<ArgumentNullException>(() => Validate.Argument.IsNotNull("name", (string)null));
			Assert.Equal("name", e.ParamName);
			Assert.Equal("x", Validate.Argument.IsNotNull("value", "x"));
			// Offset 2 plus count 3 reaches 5, past the end of a 4-byte buffer.
			Assert.Throws<ArgumentOutOfRangeException>(() => Validate.Argument.IsWithinBuffer("b", new byte[4], "o", 2, "c", 3));
			Assert.Throws<ArgumentOutOfRangeException>(() => Validate.Argument.IsInsideInclusiveBounds("v", 91.0, -90.0, 90.0));
			// Zero is not positive.
			Assert.Throws<ArgumentOutOfRangeException>(() => Validate.Argument.IsPositive32("count", 0));
		}

		[Fact]
		public void SourceTracesOnlyWithListenersAndAtItsLevels()
		{
			var source = TracerSource.ForName(nameof(SourceTracesOnlyWithListenersAndAtItsLevels));
			// A new source has no listener, so it traces nothing whatever its levels.
			Assert.False(source.ShouldTrace(TraceEventType.Error));
			source.AddListener(TracerListener.Null);
			source.Levels = TracerLevels.Warning;
			Assert.True(source.ShouldTrace(TraceEventType.Error));
			// Warning covers Error but not Information.
			Assert.False(source.ShouldTrace(TraceEventType.Information));
		}
	}
}
