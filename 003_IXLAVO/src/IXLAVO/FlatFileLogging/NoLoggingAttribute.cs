/*
 * Assembly-level marker attribute with no data, applied at most once.
 */
using System;

namespace IXLAVO.FlatFileLogging
{
	[AttributeUsage(validOn: AttributeTargets.Assembly, Inherited = false)]
	public class NoLoggingAttribute : Attribute
	{
	}
}
