using System;

namespace HRTimerPrj
{
	/// <summary>
	/// 高精度定时器 Tick 事件的委托
	/// </summary>
	public delegate void HRHandler(object sender, EventArgs e);
}
