/*
 * Declares the draw's shared enums (prize display, win mode, win-rate mode) plus configuration
 * node names, log levels, validation state and a one-argument generic delegate.
 */
namespace LuckyDraw
{
	/// <summary>
	/// 奖品显示方式
	/// </summary>
	public enum PrizeShowWay
	{
		Image = 1,
		Text = 2,
		/// <summary>
		/// ImageText (3) equals Image (1) combined bitwise with Text (2).
		/// </summary>
		ImageText = 3
	}

	/// <summary>
	/// 中奖方式
	/// </summary>
	public enum WinPrizeWay
	{
		Auto = 0,
		ShortKey = 1,
		ShortKeyPriority = 2,
		AppointGuest = 3,
		AppointOrder = 4
	}

	/// <summary>
	/// 中奖概率方式
	/// </summary>
	public enum WinRateWay
	{
		PrizeRate = 0,
		ResidueRate = 1
	}
}

namespace LuckyDraw.Bll
{
	/// <summary>
	/// 配置节点名称
	/// </summary>
	public enum ConfigNodeName
	{
		LuckyDraw = 0,
		Labels = 1,
		Pictures = 2,
		JumpPanel = 3,
		Buttons = 4,
		DrawDelay = 5,
		MusicAndBgImage = 6,
		ShortKeys = 7,
		PrintSet = 8,
		ExportSet = 9,
		PrivacySet = 10
	}

	/// <summary>
	/// Funct takes one T and returns a TResult.
	/// </summary>
	public delegate TResult Funct<T, TResult>(T t);

	/// <summary>
	/// 日志级别
	/// </summary>
	public enum LogLevel
	{
		/// <summary>
		/// Levels rise in severity from Debug to Fatal, with Off and All at the two ends.
		/// </summary>
		Off = 0,
		Debug = 1,
		Info = 2,
		Warn = 3,
		Error = 4,
		Fatal = 5,
		All = 6
	}

	/// <summary>
	/// 验证状态
	/// </summary>
	public enum ValidateStatus
	{
		None = 0,
		Right = 1,
		Wrong = 2
	}
}
