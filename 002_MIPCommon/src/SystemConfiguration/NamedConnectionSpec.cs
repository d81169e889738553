/*
 * Connection spec from CompositeConnectionSpec that adds a display name, set through the
 * two-argument constructor or ConnectionName.
 */
using System;

namespace MIPCommon.SystemConfiguration
{
	[Serializable]
	public class NamedConnectionSpec : CompositeConnectionSpec
	{
		string m_strName;

		public NamedConnectionSpec()
		{
		}

		public NamedConnectionSpec(Guid nodeID, string strNodeName) : base(nodeID)
		{
			this.m_strName = strNodeName;
		}
		//////////////////////////////////////////////////////////////////////////////
		public string ConnectionName
		{
			get { return m_strName; }
			set { m_strName = value; }
		}
		/// <summary>
		/// Returns the name, which stays null after the parameterless constructor.
		/// </summary>
		public override string ToString()
		{
			return m_strName;
		}
	}
}
