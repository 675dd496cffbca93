/*
 * Raises a periodic Tick on a background thread that loops on the Windows performance counter and
 * measures the period in milliseconds. Start records the first count and launches the loop. Stop
 * clears the flag that the loop polls.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Timing
{
	internal class HighResolutionTimer
	{
		private long frequency;

		private long startCount;

		private long currentCount;

		private long lastCount;

		private Thread timerThread;

		private uint timerPeriod;

		private HRTimerPrj.HRHandler tickHandler;

		private bool running;

		private ThreadPriority threadPriority;

		private TimeSpan elapsed;

		public uint GetPeriod()
		{
			return timerPeriod;
		}

		public void SetPeriod(uint period)
		{
			timerPeriod = period;
		}

		[DllImport("kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
		private static extern bool QueryPerformanceFrequency(out long value);

		[DllImport("kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
		private static extern bool QueryPerformanceCounter(out long value);

		public HighResolutionTimer(uint period, ThreadPriority priority = ThreadPriority.Normal)
		{
			timerPeriod = period;
			threadPriority = priority;
			// Counts per second, used to turn counter differences into milliseconds.
			QueryPerformanceFrequency(out frequency);
		}

		public event HRTimerPrj.HRHandler Tick
		{
			add
			{
				tickHandler += value;
			}
			remove
			{
				tickHandler -= value;
			}
		}

		public void Start()
		{
			// A repeated Start while the timer is running is ignored, so only one loop thread
			// runs.
			if (running)
				return;
			QueryPerformanceCounter(out startCount);
			lastCount = startCount;
			running = true;
			timerThread = new Thread(Run);
			timerThread.IsBackground = true;
			timerThread.Priority = threadPriority;
			timerThread.Start();
		}

		public void Stop()
		{
			running = false;
			// 在 Tick 处理中停止时不能等待自己的线程
			if (timerThread != null && timerThread != Thread.CurrentThread)
				timerThread.Join();
		}

		public static double GetCurrentTime()
		{
			long count, freq;
			QueryPerformanceCounter(out count);
			QueryPerformanceFrequency(out freq);
			return count * 1000.0 / freq;
		}

		public double GetElapsedMilliseconds()
		{
			return elapsed.TotalMilliseconds;
		}

		private void Run()
		{
			// The loop never sleeps, so the period is checked without pause.
			while (Volatile.Read(ref running))
			{
				QueryPerformanceCounter(out currentCount);
				// With a frequency of 10,000,000 and a period of 5, a gap of 50,000 counts is 5.0
				// ms and fires. lastCount then moves to the current count, so ticks that come late
				// are not made up.
				if ((currentCount - lastCount) * 1000.0 / frequency >= timerPeriod)
				{
					lastCount = currentCount;
					// Turns counts into 100 ns TimeSpan ticks, measured from Start.
					elapsed = TimeSpan.FromTicks((long)((currentCount - startCount) * (double)TimeSpan.TicksPerSecond / frequency));
					tickHandler?.Invoke(this, EventArgs.Empty);
				}
			}
		}
	}

}
