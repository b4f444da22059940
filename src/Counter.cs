/*
 * Counts in steps driven by external Update calls. Each call made while enabled adds to a hidden
 * tally, and once the tally reaches Interval, Count rises by one and the tally clears. When Count
 * already equals MaxCount, the next step either wraps to zero and re-enables the counter (Loop) or
 * disables it and raises Stopped.
 */
using System;

namespace Velnelia
{
	public class Counter
	{
		// readonly fields
		//----------------------------------------
		private readonly int maxCount;

		// fields
		//----------------------------------------
		private int count;
		private int interval;
		private bool loop		= true;
		private bool enabled	= true;

		// properties
		//----------------------------------------
		public int Count
		{
			get { return count; }
			// Only values above MaxCount are rejected, and any accepted write also clears the
			// pending tally, so the next step needs a full Interval of updates.
			set
			{ 
				if (MaxCount < value)
					throw new ArgumentOutOfRangeException("value greater than MaxCount.");

				count = value;

				this.ClearElapsedUpdates();
			}
		}

		public int MaxCount
		{
			get { return maxCount; }
		}

		public int Interval
		{
			get { return interval; }
			// The tally is not cleared here, so a smaller Interval can fire on the very next
			// Update: with a tally of 4 and a new Interval of 2, the next call fires.
			set
			{
				if (value < 1)
					throw new ArgumentOutOfRangeException("value less than 1.");

				interval = value;
			}
		}

		public bool Loop
		{
			get { return loop; }
			set { loop = value; }
		}

		public bool Enabled
		{
			get { return enabled; }
			// Stopped is raised on every false write, even when the counter is already disabled.
			set
			{
				enabled = value;

				if (!enabled)
					OnStopped(new CounterStopEventArgs());
			}
		}

		// events
		//------------------------------------------
		#region Stopped

		public event EventHandler<CounterStopEventArgs> Stopped;

		protected virtual void OnStopped(CounterStopEventArgs e)
		{
			// Copying to a local keeps the null check and the call on the same delegate if a
			// handler unsubscribes in between.
			EventHandler<CounterStopEventArgs> handler = this.Stopped;

			if (handler != null)
				handler(this, e);
		}

		#endregion

		// ctor
		//----------------------------------------
		public Counter()
			: this(int.MaxValue, 1, true) { }
		public Counter(int maxCount)
			: this(maxCount, 1, true) { }
		public Counter(int maxCount, int interval)
			: this(maxCount, interval, true) { }
		public Counter(int maxCount, int interval, bool loop)
		{
			// validate
			//-----------------
            if (maxCount < 1)
                throw new ArgumentOutOfRangeException("maxCount less than 1.");

            if (interval < 1)
                throw new ArgumentOutOfRangeException("interval less than 1.");

			// fields
			//-----------------
			this.maxCount = maxCount;
			this.interval = interval;
			this.loop = loop;
		}

		// methods
		//----------------------------------------
		public void Update()
		{
			if (enabled)
				this.DoUpdate();
		}

		protected virtual void DoUpdate()
		{
			++elapsedUpdates;

			// Example: with interval 3, the third Update call increments and resets elapsedUpdates.
			if (interval <= elapsedUpdates)
			{
				this.Increment();
				this.ClearElapsedUpdates();
			}
		}

		private void Increment()
		{
            // Count spans 0..MaxCount inclusive: with MaxCount 2, Interval 1 and Loop on,
            // successive updates give 1, 2, 0, 1, 2.
            if (maxCount <= count)
            {
                if (loop)
                    this.ReStart();

                else
                    this.Stop();
            }

            else
                ++count;
		}

        int elapsedUpdates = 0;

        private void ClearElapsedUpdates()
        {
            elapsedUpdates = 0;
        }

		public void ReStart()
		{
			this.ReSet();
            this.Resume();
		}

		public void ReSet()
		{
			this.Count = 0;
		}

		public bool IsMaxCount()
		{
			return (count == maxCount);
		}

		public void Resume()
		{
			// run
			//-----------------
			this.Enabled = true;
		}

		public void Stop()
		{
			// run
			//-----------------
			this.Enabled = false;
		}
	}
}
