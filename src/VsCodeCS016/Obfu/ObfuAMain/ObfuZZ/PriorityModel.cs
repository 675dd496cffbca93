namespace PriorityModel
{
	/// <summary>
	/// 定时器线程的优先级，与 System.Threading.ThreadPriority 一一对应
	/// </summary>
	public enum wbJ7cAPPAJVtycGGet
	{
		Lowest,
		BelowNormal,
		Normal,
		AboveNormal,
		Highest
	}
}
