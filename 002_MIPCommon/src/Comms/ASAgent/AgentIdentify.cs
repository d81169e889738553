/*
 * Carries an agent's identity as a message: a 16-byte id, the agent type, a version and two
 * sequence counters. The message writes and reads itself with BinaryWriter/BinaryReader, and
 * ProcessMessage passes it to the handler's OnAgentIdentify. Deserialize must read the fields in
 * exactly the order Serialize writes them: type as int32, version as a length-prefixed string, 16
 * raw id bytes, then two int64 sequences.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace MIPCommon.Comms.ASAgent
{
	public class AgentIdentify : BaseASAgentMessage
	{
		public enum EAgentType
		{
			None,
            [Description("EBox2300SXLinux")]
			EBox2300SXLinux,
            [Description("Win32DotNet")]
            Win32DotNet
		};

		private EAgentType m_eAgentType;
		private long m_nSequenceAgent;
		private long m_nSequenceAutoSystem;
		private Version m_version = new Version();
		private byte[] m_agentId = new byte[16];

		#region Construction
		public AgentIdentify()
		{
		}

		public AgentIdentify(byte[]	agentId,
							EAgentType agentType,
							Version version,
							long seqLastAgentRx,
							long seqLastASTx)
		{
			// The id is copied into a fixed 16-byte buffer, so any other length is rejected here
			// rather than being truncated or padded.
			if (agentId.Length != m_agentId.Length)
			{
				throw new ArgumentException(String.Format("AgentId must be {0} bytes.", m_agentId.Length));
			}
			Buffer.BlockCopy(agentId, 0, m_agentId, 0, m_agentId.Length);
			m_eAgentType = agentType;
			// A null version keeps the default new Version(), which serializes as "0.0".
			if (version != null)
			{
				m_version = version;
			}
			m_nSequenceAgent = seqLastAgentRx;
			m_nSequenceAutoSystem = seqLastASTx;
		}
		#endregion


		public override EAgentMessageType MessageType
		{
			get { return EAgentMessageType.AgentIdentify; }
		}

		public EAgentType AgentType
		{
			get { return m_eAgentType; }
		}
		public Guid AgentIDGuid
		{
			get { return new Guid(m_agentId); }
		}
		public long SequenceAgent
		{
			get { return m_nSequenceAgent; }
		}
		public long SequenceAutoSystem
		{
			get { return m_nSequenceAutoSystem; }
		}
		public Version AgentVersion
		{
			get { return m_version; }
		}  

		public override void ProcessMessage(IASAgentMessageHandler handler)
		{
			handler.OnAgentIdentify(this);
		}

		public override void Deserialize(BinaryReader reader)
		{
			// Enum.ToObject accepts any int, so an unknown type code is kept as an undefined enum
			// value rather than raising an error.
			m_eAgentType = (EAgentType) Enum.ToObject(typeof(EAgentType), reader.ReadInt32());
			m_version = new Version(reader.ReadString());
			m_agentId = reader.ReadBytes(16);
			m_nSequenceAgent = reader.ReadInt64();
			m_nSequenceAutoSystem = reader.ReadInt64();
		}

		public override void Serialize(BinaryWriter writer)
		{
			writer.Write((int)m_eAgentType);
			writer.Write(m_version.ToString());
			// The id is written without a length prefix, so the reader's fixed ReadBytes(16)
			// depends on the buffer always being 16 bytes.
			writer.Write(m_agentId, 0, m_agentId.Length);
			writer.Write(m_nSequenceAgent);
			writer.Write(m_nSequenceAutoSystem);
		}
	}
}
