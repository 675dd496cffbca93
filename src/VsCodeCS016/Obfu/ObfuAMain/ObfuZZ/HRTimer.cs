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

		private PriorityModel.wbJ7cAPPAJVtycGGet threadPriority;

		private TimeSpan elapsed;

		public uint GetPeriod()
		{
			return default(uint);
		}

		public void SetPeriod(uint period)
		{
		}

		[DllImport("kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
		private static extern bool QueryPerformanceFrequency(out long value);

		[DllImport("kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
		private static extern bool QueryPerformanceCounter(out long value);

		public HighResolutionTimer(uint period, PriorityModel.wbJ7cAPPAJVtycGGet priority = PriorityModel.wbJ7cAPPAJVtycGGet.Normal)
		{
		}

		public event HRTimerPrj.HRHandler Tick
		{
			add
			{
			}
			remove
			{
			}
		}

		public void Start()
		{
		}

		public void Stop()
		{
		}

		public static double GetCurrentTime()
		{
			return default(double);
		}

		public double GetElapsedMilliseconds()
		{
			return default(double);
		}

		private void Run()
		{
		}
	}

}
