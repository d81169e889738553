/*
 * Wraps each message kind (command, response, alarm, alarm response) in its own subclass of the
 * empty JsonPacket base, with one payload property each.
 */
namespace J_JSON
{
	public abstract class JsonPacket
	{
	}

	public class Command : JsonPacket
	{
		public J_COMMAND.CommandRequest command { get; set; }
	}

	public class Response : JsonPacket
	{
		public J_COMMAND.CommandResponse response { get; set; }
	}

	public class Alarm : JsonPacket
	{
		public J_COMMON.AlarmPacket alarm { get; set; }
	}
	
	public class AlarmResponse : JsonPacket
	{
		public J_COMMON.AlarmResponsePacket alarm_response { get; set; }
	}
}
