/*
 * Describes a receiver node: its node name, host name and a list of tasks, each with a uint id and
 * a name. The wire format is two strings, an int32 task count, then for each task a uint32 id and
 * a string. ProcessorAccept embeds this payload when authentication succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace MIPCommon.Comms.Receiver
{
	[Serializable]
	public class ReceiverTaskInfo
	{
		public ReceiverTaskInfo() 
		{
		}

		public ReceiverTaskInfo(uint nRxTaskId, string strRxTaskName)
		{
			m_nRxTaskID = nRxTaskId;
			m_strRxTaskName = strRxTaskName;
		}

		uint m_nRxTaskID;
		public uint RxTaskID
		{
			get { return m_nRxTaskID; }
		}

		string m_strRxTaskName;
		public string RxTaskName
		{
			get { return m_strRxTaskName; }
		}

		public override string ToString()
		{
			return string.Format("(ID:{0}) {1}", m_nRxTaskID, m_strRxTaskName);
		}

		public void Serialize(BinaryWriter writer)
		{
			writer.Write(m_nRxTaskID);
			// BinaryWriter.Write(string) throws on null, so a task built with the parameterless
			// constructor cannot be serialized until Deserialize has filled its name.
			writer.Write(m_strRxTaskName);
		}

		public void Deserialize(BinaryReader reader)
		{
			m_nRxTaskID = reader.ReadUInt32();
			m_strRxTaskName = reader.ReadString();
		}
	}

	public class ReceiverInfo
	{
		public ReceiverInfo()
		{
		}

		private string m_strReceiverNodeName;
		public string ReceiverNodeName
		{
			get { return m_strReceiverNodeName; }
			set { m_strReceiverNodeName = value; }
		}

		private string m_strHostName;
		public string HostName
		{
			get { return m_strHostName; }
			set { m_strHostName = value; }
		}

		/// <summary>
		/// Only a getter is exposed, so callers add tasks straight into this list.
		/// </summary>
		private List<ReceiverTaskInfo> m_receiverTaskInfo = new List<ReceiverTaskInfo>();
		public List<ReceiverTaskInfo> ReceiverTaskInfo
		{
			get { return m_receiverTaskInfo; }
		}

		public void Serialize(BinaryWriter writer)
		{
			// Both names must be non-null, because BinaryWriter.Write(string) rejects null.
			writer.Write(m_strReceiverNodeName);
			writer.Write(m_strHostName);
			writer.Write(m_receiverTaskInfo.Count);
			m_receiverTaskInfo.ForEach(
				delegate(ReceiverTaskInfo taskInfo)
				{
					taskInfo.Serialize(writer);
				}
				);
		}

		/// <summary>
		/// Tasks are appended to the existing list rather than replacing it; on a fresh instance
		/// the list starts empty.
		/// </summary>
		public void Deserialize(BinaryReader reader)
		{
			m_strReceiverNodeName = reader.ReadString();
			m_strHostName = reader.ReadString();
			int nCount = reader.ReadInt32();
			// A negative count is rejected before looping. A count of zero leaves the list empty.
			if (nCount < 0)
			{
				throw new InvalidDataException(String.Format("Invalid receiver task count {0}.", nCount));
			}
			for (int i = 0; i < nCount; ++i)
			{
				ReceiverTaskInfo taskInfo = new ReceiverTaskInfo();
				taskInfo.Deserialize(reader);
				m_receiverTaskInfo.Add(taskInfo);
			}
		}
	}
}
