/*
 * Decides whether a LogRecord is hidden by query criteria copied from a LogQueryParams. The
 * constructor turns each text criterion into a TextFilter, each enum set into a dictionary with a
 * flag for every defined value, and the device list into a GuidFilter. ShouldHide then runs the
 * checks in a fixed order and hides the record on the first that fails. The nested filters can be
 * narrowed afterwards through Intersect, MergeWith and AddFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace IXLAVO.FlatFileLogging.Query
{
	public class LogFilterImpl
	{
		public LogFilterImpl()
			: this( new LogQueryParams() )
		{
		}

		public LogFilterImpl( LogQueryParams src )
		{
			UtcFrom = src.UtcFrom;
			UtcTo = src.UtcTo;

			MessageFilter = new TextFilter( src.MessageFilter );
			SourceFilter = new TextFilter( src.SourceFilter );
			CategoryFilter = new TextFilter( src.CategoryFilter );
			ClientCodeFilter = new TextFilter( src.ClientCodeFilter );
			// Not taken from src: it starts empty, so it hides nothing until narrowed or replaced.
			ClientCodePrefilter = new TextFilter();
			ProtocolDataFilter = new TextFilter( src.ProtocolDataFilter );
			RawDataFilter = new TextFilter( src.RawDataFilter );
			RemoteEndPointFilter = new TextFilter( src.RemoteEndPointFilter );
			ReceiverIDFilter = new TextFilter( src.ReceiverIDFilter );
			PathFilter = new TextFilter( src.PathFilter );

			// Every defined ELogLevel gets an entry, true when src lists it, so ShouldHide can
			// index the dictionary for those values without a missing-key check.
			this.SeverityFilter = Enum.GetValues( typeof(ELogLevel) )
				.Cast<ELogLevel>()
				.ToDictionary( ( e ) => e, ( e ) => src.SeverityFilter.Contains( e ) );

			this.DirectionFilter = Enum.GetValues( typeof(EDirection) )
				.Cast<EDirection>()
				.ToDictionary( ( e ) => e, ( e ) => src.DirectionFilter.Contains( e ) );

			this.ReportingFormatFilter = Enum.GetValues( typeof(EReportingFormat) )
				.Cast<EReportingFormat>()
				.ToDictionary( ( e ) => e, ( e ) => src.ReportingFormatFilter.Contains( e ) );

			// Listed devices become inclusions; there are no exclusions.
			DeviceFilter = new GuidFilter( src.DeviceFilter, new Guid[0] );

			ShowHiddenFromUIFilter = src.ShowHiddenFromUI;

		}

		public bool ShouldHide( LogRecord log )
		{
			// UtcFrom is inclusive and UtcTo exclusive: a record stamped exactly at UtcTo is
			// hidden.
			if ( log.UtcTime < UtcFrom )
				return true;
			if ( log.UtcTime >= UtcTo )
				return true;

			if ( !SeverityFilter[ log.EventType ] )
				return true;

			if ( MessageFilter.ShouldHide( log.Message ) )
				return true;

			if ( SourceFilter.ShouldHide( log.Source ) )
				return true;

			if ( CategoryFilter.ShouldHide( log.Category ) )
				return true;



			// The prefilter runs before the client code filter and both must pass, the same pair
			// ShouldHideClientCode applies.
			if ( ClientCodePrefilter.ShouldHide( log.ClientCode ) )
				return true;

			if ( ClientCodeFilter.ShouldHide( log.ClientCode ) )
				return true;

			if ( ProtocolDataFilter.ShouldHide( log.ProtocolData ) )
				return true;

			if ( RawDataFilter.ShouldHide( log.RawMessageData ) )
				return true;

			if ( RemoteEndPointFilter.ShouldHide( log.RemoteEndPoint ) )
				return true;

			if ( ReceiverIDFilter.ShouldHide( log.ReceiverID ) )
				return true;

			if ( PathFilter.ShouldHide( log.Path ) )
				return true;

			if ( !DirectionFilter[ log.Direction ] )
				return true;

			if ( !ReportingFormatFilter[ log.ReportingFormat ] )
				return true;

			if ( ( DeviceFilter.ShouldHide( log.DeviceID ) ) )
				return true;

			// A record that passed every filter but is flagged HideFromUI is still hidden unless
			// ShowHiddenFromUIFilter is set.
			return log.HideFromUI && !ShowHiddenFromUIFilter;
		}

		public DateTime UtcFrom
		{
			get;
			set;
		}

		public DateTime UtcTo
		{
			get;
			set;
		}

		public TextFilter MessageFilter
		{
			get;
			set;
		}

		public TextFilter SourceFilter
		{
			get;
			set;
		}

		public TextFilter CategoryFilter
		{
			get;
			set;
		}

		public TextFilter ClientCodeFilter
		{
			get;
			set;
		}

		public TextFilter ProtocolDataFilter
		{
			get;
			set;
		}

		public TextFilter RawDataFilter
		{
			get;
			set;
		}

		public TextFilter RemoteEndPointFilter
		{
			get;
			set;
		}

		public TextFilter ReceiverIDFilter
		{
			get;
			set;
		}

		public TextFilter PathFilter
		{
			get;
			set;
		}

		public Dictionary<ELogLevel, bool> SeverityFilter
		{
			get;
			set;
		}

		public Dictionary<EDirection, bool> DirectionFilter
		{
			get;
			set;
		}

		public Dictionary<EReportingFormat, bool> ReportingFormatFilter
		{
			get;
			set;
		}

		/// <summary>
		/// Applies only the two client code filters to a bare code, in the same order as
		/// ShouldHide.
		/// </summary>
		internal bool ShouldHideClientCode( string clientCode )
		{
			if ( ClientCodePrefilter.ShouldHide( clientCode ) )
				return true;

			return ClientCodeFilter.ShouldHide( clientCode );
		}

		public GuidFilter DeviceFilter
		{
			get;
			set;
		}

		public TextFilter ClientCodePrefilter
		{
			get;
			set;
		}

		public bool ShowHiddenFromUIFilter
		{
			get;
			set;
		}

		/// <summary>
		/// Case-insensitive substring filter: exclusions veto, and when inclusions exist at least
		/// one must occur in the value.
		/// </summary>
		public class TextFilter
		{
			/// <summary>
			/// Set by MergeWith when two non-empty inclusion lists share no word; from then on
			/// every value is hidden.
			/// </summary>
			private bool matchesNothing;
			internal List<String> inclusions = new List<String>();
			private List<String> exclusions = new List<String>();

			public TextFilter()
			{
			}

			public TextFilter( IEnumerable<String> inclusion, IEnumerable<String> exclusion )
			{
				this.inclusions = inclusion.ToList();
				this.exclusions = exclusion.ToList();
			}

			/// <summary>
			/// Blank input leaves both lists empty, so the filter hides nothing.
			/// </summary>
			public TextFilter( String sValue )
			{
				if ( String.IsNullOrWhiteSpace( sValue ) )
					return;

				// Words are stored lowercased, and ShouldHide lowercases the value before its
				// Contains tests.
				sValue = sValue.ToLower();

				var wordRegex = new System.Text.RegularExpressions.Regex( Internal.EmbeddedStrings.ReadPackedString( 4414 ), System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace );
				foreach ( System.Text.RegularExpressions.Match match in wordRegex.Matches( sValue ) ) {
					// Group 1 of each match is one word, with surrounding spaces and double quotes
					// removed.
					String word = match.Groups[ 1 ].Value.Trim().Trim( '"' );
					if ( word.Length == 0 )
						continue;

					// A leading '-' makes an exclusion with all leading dashes stripped, and a
					// lone '-' is dropped; e.g. "error -timeout" gives inclusion "error" and
					// exclusion "timeout".
					if ( word[ 0 ] == '-' ) {
						if ( word.Length > 1 ) {
							word = word.TrimStart( '-' );
							this.exclusions.Add( word );
						}
					}
					else {
						this.inclusions.Add( word );
					}
				}
			}

			public bool ShouldHide( String sValue )
			{
				if ( this.matchesNothing )
					return true;

				if (  this.exclusions.Count == 0 
				      && this.inclusions.Count == 0 )
					return false;

				// Exclusions are checked first, so they win over inclusions: with the example
				// above, "Error: timeout" is hidden, "Error occurred" is shown and "ok" is hidden.
				foreach ( String word in exclusions ) {
					if ( sValue.ToLower().Contains( word ) )
						return true;
				}

				if ( this.inclusions.Count == 0 )
					return false;

				foreach ( String word in this.inclusions ) {
					if ( sValue.ToLower().Contains( word ) )
						return false;
				}

				return true;
			}

			/// <summary>
			/// Keeps only the inclusions found in keywords, or adopts keywords when there were
			/// none; exclusions not in keywords are dropped.
			/// </summary>
			public void Intersect( IEnumerable<String> keywords )
			{
				if ( this.inclusions.Count == 0 )
					this.inclusions = keywords.ToList();
				else
					this.inclusions = this.inclusions.Intersect( keywords ).ToList();
				this.exclusions = this.exclusions.Intersect( keywords ).ToList();
			}

			/// <summary>
			/// Combines two filters so that a value must pass both: exclusions are united and
			/// inclusions intersected, with an empty side meaning no restriction. E.g. {a,b} with
			/// {b,c} keeps {b}, while {a} with {c} sets matchesNothing. When one side is empty, the
			/// other list is adopted as is, so both filters then share that list object.
			/// </summary>
			internal void MergeWith( TextFilter other )
			{
				var mergedExclusions = this.exclusions.Union( other.exclusions ).ToList();
				List<string> mergedInclusions;
				if ( inclusions.Count == 0 )
					mergedInclusions = other.inclusions;
				else if ( other.inclusions.Count == 0 )
					mergedInclusions = inclusions;
				else {
					mergedInclusions = inclusions.Intersect( other.inclusions ).ToList();
					if ( mergedInclusions.Count == 0 )
						this.matchesNothing = true;
				}
				this.exclusions = mergedExclusions;
				this.inclusions = mergedInclusions;
			}
		}

		/// <summary>
		/// Same include/exclude scheme as TextFilter, but on Guid values kept in hash sets.
		/// </summary>
		public class GuidFilter
		{
			private bool matchesNothing;
			private HashSet<Guid> inclusions = new HashSet<Guid>();
			private HashSet<Guid> exclusions = new HashSet<Guid>();

			public GuidFilter( String sValue )
			{
				var wordRegex = new System.Text.RegularExpressions.Regex( Internal.EmbeddedStrings.ReadPackedString( 4414 ), System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace );
				foreach ( System.Text.RegularExpressions.Match match in wordRegex.Matches( sValue ) ) {
					String word = match.Groups[ 1 ].Value.Trim().Trim( '"' );
					if ( word.Length == 0 )
						continue;

					if ( word[ 0 ] == '-' ) {
						if ( word.Length > 1 ) {
							word = word.TrimStart( '-' );
							Guid value;
							// Words that don't parse as a Guid are dropped without error.
							if ( Guid.TryParse( word, out value ) )
								this.exclusions.Add( value );
						}
					}
					else {
						Guid value;
						if ( Guid.TryParse( word, out value ) )
							this.inclusions.Add( value );
					}
				}
			}

			public GuidFilter( IEnumerable<Guid> include, IEnumerable<Guid> exclude )
			{
				foreach ( Guid value in include ) {
					this.inclusions.Add( value );
				}
				foreach ( Guid value in exclude ) {
					this.exclusions.Add( value );
				}
			}

			/// <summary>
			/// An excluded Guid is always hidden; with no inclusions every other Guid is shown,
			/// otherwise only the listed ones are.
			/// </summary>
			public bool ShouldHide( Guid value )
			{

				if ( this.exclusions.Contains( value ) )
					return true;

				if ( this.inclusions.Count == 0 )
					return false;

				return !this.inclusions.Contains( value );
			}

			/// <summary>
			/// Merges like TextFilter.MergeWith: union of exclusions and intersection of
			/// inclusions, recording an empty intersection of two non-empty sets in matchesNothing.
			/// </summary>
			public void AddFilter( GuidFilter filterEx )
			{
				var mergedExclusions = this.exclusions.Union( filterEx.exclusions );

				IEnumerable<Guid> mergedInclusions;
				if ( this.inclusions.Count == 0 )
					mergedInclusions = filterEx.inclusions;
				else if ( filterEx.inclusions.Count == 0 )
					mergedInclusions = this.inclusions;
				else {
					mergedInclusions = this.inclusions.Intersect( filterEx.inclusions );
					if ( mergedInclusions.Count() == 0 )
						this.matchesNothing = true;
				}
				// Copying into new HashSets evaluates the lazy Union and Intersect once, leaving
				// the fields as plain sets.
				this.exclusions = new HashSet<Guid>( mergedExclusions );
				this.inclusions = new HashSet<Guid>( mergedInclusions );
			}
		}
	}
}
