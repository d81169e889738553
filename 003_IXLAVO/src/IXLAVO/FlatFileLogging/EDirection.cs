/*
 * Names the direction a logged message travelled. Each member carries display text in a
 * Description attribute, and the values count up from Internal = 0.
 */
using System.ComponentModel;

namespace IXLAVO.FlatFileLogging
{
	/// <summary>
	/// EDirection
	/// </summary>
	[TypeConverter(typeof(Internal.EnumTextHelper))]
	public enum EDirection : int
	{
		[Description("Internal")]
		Internal = 0,

		[Description("To AS")]
		ToAS,

		[Description("From STU")]
		FromSTU,

		[Description("To STU")]
		ToSTU,

		[Description("From AS")]
		FromAS
	}
}
