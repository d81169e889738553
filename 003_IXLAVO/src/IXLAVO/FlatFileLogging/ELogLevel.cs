/*
 * Classifies log records by category, from polls and events through status messages and
 * programming changes to STU control. LogFileGroup stores one of these as the EventType of a file.
 * Every value is explicit, so the numbers stay fixed if members are reordered.
 */
using System.ComponentModel;

namespace IXLAVO.FlatFileLogging
{
	/// <summary>
	/// ELogLevel
	/// </summary>
	[TypeConverter(typeof(Internal.EnumTextHelper))]
	public enum ELogLevel
	{
		/// <summary>
		/// None has no Description and is the enum's default value.
		/// </summary>
		None = 0,

		[Description("Poll")]
		Poll = 1,

		[Description("Event")]
		Event = 2,

		[Description("Command")]
		Command = 3,

		[Description("Auto System Message")]
		AutoSystemMessage = 4,

		[Description("Path Change")]
		PathChange = 5,

		[Description("Loss of Central Poll")]
		LossOfCentralPoll = 6,

		[Description("Receiver Status")]
		ReceiverStatusMesage = 7,

		[Description("Processor Status")]
		ProcessorStatusMessage = 8,

		[Description("Auto System Status")]
		AutoSystemStatusMessage = 9,

		/// <summary>
		/// The display text here differs from the member name, so code that matches on text must
		/// use the Description string, not the name.
		/// </summary>
		[Description("Device Programming Alternation")]
		STUProgrammingAlteration = 10,

		[Description("System Programming Alternation")]
		SystemProgrammingAlteration = 11,

		[Description("User Activity")]
		UserActivity = 12,

		[Description("Protocol Warning")]
		ProtocolWarning = 13,

		[Description("Discarded Alarm")]
		DiscardedAlarm = 14,

		[Description("STU State Monitoring")]
		STUStateMonitoring = 15,

		[Description("STU Control")]
		STUControl = 16
	}
}
