/*
 * Lists log file categories, each with display text in a Description attribute. The values count
 * up in declaration order, from None = 0 to Other = 7.
 */
using System.ComponentModel;

namespace IXLAVO.FlatFileLogging
{
	/// <summary>
	/// ELogFilePrefix
	/// </summary>
	[TypeConverter(typeof(Internal.EnumTextHelper))]
	public enum ELogFilePrefix : int
	{
		/// <summary>
		/// None has no Description, unlike every other member.
		/// </summary>
		None = 0,

		[Description("Poll")]
		Poll,

		[Description("Event")]
		Event,

		[Description("Command")]
		Command,

		[Description("Auto System Message")]
		AutoSystemMessage,

		[Description("Loss of Poll")]
		LossOfCentralPoll,

		[Description("STU Status Monitoring")]
		STUStateMonitoring,

		[Description("Other")]
		Other
	}
}
