/*
 * Assembly-level attribute carrying a log source name, set once through the constructor.
 */
using System;

namespace IXLAVO.FlatFileLogging
{
	[AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
	public class LogSourceNameAttribute : System.Attribute
	{
		public LogSourceNameAttribute(string logSourceName) { this.Name = logSourceName; }
		public string Name { get; private set;  }
	}
}
