/*
 * Lists alarm reporting formats with Description display text. The values are implicit, counting
 * up from None = 0, so inserting a member renumbers every member after it.
 */
using System.ComponentModel;

namespace IXLAVO.FlatFileLogging
{
	/// <summary>
	/// EReportingFormat
	/// </summary>
	[TypeConverter(typeof(Internal.EnumTextHelper))]
	public enum EReportingFormat
	{
		[Description( "" )]
		None = 0,

		[Description("Contact ID")]
        ContactID,
 
		[Description("IRfast")]
        IRFast,

		[Description("IRfast with Text")]
        IRFastText,

		[Description("Integriti IRfast")]
        IRFast_Integriti,

		[Description("Integriti IRfast with Text")]
        IRFastText_Integriti,

		/// <summary>
		/// ContactIDText gets value 6, after the Integriti variants, rather than sitting beside
		/// ContactID.
		/// </summary>
		[Description("Contact ID with Text")]
        ContactIDText
    }
}
