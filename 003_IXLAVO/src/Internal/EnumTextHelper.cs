using System;
using IXLAVO.SkyCommand.DTO;

namespace Internal
{
	/// <summary>
	/// Shows an enum value by its Description text; the converter itself is the DTO library's.
	/// </summary>
	internal class EnumTextHelper : EnumDescriptionTypeConverter
	{
		public EnumTextHelper( Type enumType )
			: base( enumType )
		{
		}

		public static string GetText( Enum value ) { return GetEnumDescription( value ); }

		public static string GetDisplayNameValue( Enum value ) { return GetEnumDescription( value ); }

		public static string ToDescription( Enum value ) { return GetEnumDescription( value ); }
	}
}
