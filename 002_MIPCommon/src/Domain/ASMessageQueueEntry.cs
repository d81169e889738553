/*
 * Wraps an AS message as a row of the ASMessageQueue table; each entry gets its own MessageID on
 * construction, while the database assigns the numeric ID.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using MIPCommon.ASMessages;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	[Serializable]
	[Class(Table="ASMessageQueue")]
	public class ASMessageQueueEntry
	{
		public ASMessageQueueEntry()
		{
			MessageID = Guid.NewGuid();
		}

		public ASMessageQueueEntry(MIPCommon.ASMessages.BaseASMessage asMessage) : this()
		{
			ASMessage = asMessage;
		}

		[Id(0, Name="ID")]
		[Generator(1, Class="native")]
		public virtual long ID
		{
			get;
			set;
		}

		/// <summary>
		/// Carries no mapping attribute, so it is not stored with the row.
		/// </summary>
		public virtual MIPCommon.ASMessages.MessageFormat MessageFormat
		{
			get;
			set;
		}

		[Property]
		public virtual BaseASMessage ASMessage
		{
			get;
			set;
		}

		[Property]
		public virtual Guid MessageID
		{
			get;
			set;
		}
	}
}
