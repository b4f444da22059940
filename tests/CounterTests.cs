/*
 * Pins down Counter's stepping rules: Count moves once per Interval updates, a looping counter
 * wraps to zero past its maximum, a non-looping one fires Stopped and disables itself, and
 * out-of-range values throw.
 */
using System;
using Xunit;

namespace Velnelia.Tests
{
	public class CounterTests
	{
		[Fact]
		public void Update_AdvancesCountOncePerInterval()
		{
			// With interval 3, the first two updates only wait, and the third moves Count from 0
			// to 1.
			Counter counter = new Counter(10, 3);

			counter.Update();
			counter.Update();
			Assert.Equal(0, counter.Count);

			counter.Update();
			Assert.Equal(1, counter.Count);
		}

		[Fact]
		public void Update_PastMaxCountWithLoop_WrapsToZero()
		{
			Counter counter = new Counter(2, 1, true);

			counter.Update();
			counter.Update();
			Assert.True(counter.IsMaxCount());

			counter.Update();
			Assert.Equal(0, counter.Count);
			Assert.True(counter.Enabled);
		}

		[Fact]
		public void Update_PastMaxCountWithoutLoop_StopsUntilResumed()
		{
			Counter counter = new Counter(1, 1, false);
			object sender = null;
			counter.Stopped += (s, e) => sender = s;

			counter.Update();
			Assert.Null(sender);

			// Only the Update past the maximum fires Stopped with the counter as sender, and Count
			// stays at 1.
			counter.Update();
			Assert.Same(counter, sender);
			Assert.False(counter.Enabled);
			Assert.Equal(1, counter.Count);

			// ReSet returns Count to 0 but leaves the counter disabled, so Count stays 0 until
			// Resume.
			counter.ReSet();
			counter.Update();
			Assert.Equal(0, counter.Count);

			counter.Resume();
			counter.Update();
			Assert.Equal(1, counter.Count);
		}

		[Fact]
		public void OutOfRangeValues_Throw()
		{
			Assert.Throws<ArgumentOutOfRangeException>(() => new Counter(0, 1));
			Assert.Throws<ArgumentOutOfRangeException>(() => new Counter(1, 0));

			Counter counter = new Counter(5, 1);
			Assert.Throws<ArgumentOutOfRangeException>(() => counter.Interval = 0);
			// 6 is above the maximum of 5.
			Assert.Throws<ArgumentOutOfRangeException>(() => counter.Count = 6);
		}

		[Fact]
		public void SettingCount_RestartsTheWaitForTheNextStep()
		{
			Counter counter = new Counter(10, 2);

			counter.Update();
			// Setting Count restarts the interval, so the next Update keeps 4 and only the second
			// one moves Count to 5.
			counter.Count = 4;
			counter.Update();
			Assert.Equal(4, counter.Count);

			counter.Update();
			Assert.Equal(5, counter.Count);
		}
	}
}
