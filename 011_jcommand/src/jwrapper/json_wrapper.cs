/*
 * Four JSON envelopes share the abstract JsonPacket base. Each one wraps a command, response,
 * alarm or alarm response under a single named property.
 */
namespace jwrapper
{
  using jcommand;
  using jcommon;
  using Newtonsoft.Json;

  public abstract class JsonPacket
  {
  }

  public class Command : JsonPacket
  {
    public CommandRequest command { get; set; }
  }

  public class Response : JsonPacket
  {
    public CommandResponse response { get; set; }
  }

  public class Alarm : JsonPacket
  {
    public AlarmPacket alarm { get; set; }
  }
  public class AlarmResponse : JsonPacket
  {
    public AlarmResponsePacket alarm_response { get; set; }
  }
}
