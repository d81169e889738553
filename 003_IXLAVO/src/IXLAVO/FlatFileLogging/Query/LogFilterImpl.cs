/*
 * Decides whether a log record is hidden by a query by turning query parameters into per-field
 * filters and testing the record against each one. TextFilter parses a search string into
 * lowercase include and exclude keywords and matches them as substrings. GuidFilter does the same
 * for device identifiers, using exact Guid equality. The constructor builds one TextFilter per
 * text field, a GuidFilter for devices and, for each enum field, a dictionary of allowed values.
 * ShouldHide(LogRecord) hides a record as soon as any one test fails, and AddFilter narrows a
 * filter by merging another into it.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace IXLAVO.FlatFileLogging.Query
{
	public class LogFilterImpl
	{
		public class TextFilter
		{
			/// <summary>
			/// Set only by AddFilter when two non-empty inclusion lists share no keyword; it is
			/// never cleared, and while set ShouldHide hides every value.
			/// </summary>
			private bool m_matchNone;
			/// <summary>
			/// Lowercase keywords of which a value must contain at least one; an empty list means
			/// there is no inclusion test.
			/// </summary>
			internal List<string> m_inclusion = new List<string>();
			/// <summary>
			/// Lowercase keywords, any one of which found in a value hides it.
			/// </summary>
			private List<string> m_exclusion = new List<string>();
			public TextFilter()
			{
			}

			/// <summary>
			/// Copies both sequences into new lists as given, without parsing them.
			/// </summary>
			public TextFilter(IEnumerable<string> inclusion, IEnumerable<string> exclusion)
			{
				m_inclusion = inclusion.ToList();
				m_exclusion = exclusion.ToList();
			}

			public TextFilter(string sValue)
			{
				// A null, empty or blank string leaves both lists empty, so the filter hides
				// nothing.
				if (string.IsNullOrWhiteSpace(sValue))
				{
					return;
				}
				// Convert the input string to lowercase.
				sValue = sValue.ToLower();
				// Collect all words that are not enclosed in double quotes,
				// including the leading minus sign, if any.
				Regex keywordMatcher = new Regex(@"(-)?\b(?:(\w+)|""([\w\s]+)"")\b", RegexOptions.IgnorePatternWhitespace);
				// Each match is a keyword with an optional leading hyphen; for example "error
				// -timeout" yields inclusion "error" and exclusion "timeout".
				foreach (Match match in keywordMatcher.Matches(sValue))
				{
					// Get the inner text of the regex group.
					string matchString = match.Groups[0].Value.Trim().Trim('"');
					// The whole match is used, so a leading hyphen is still present for the check
					// below.
					if (string.IsNullOrEmpty(matchString)) continue;
					// Figure out which list to put the string in.
					// Start by looking for a leading hyphen.
					if (matchString[0] == '-')
					{
						// Trim leading hypen, in case that wasn't detected as a keyword.
						if (matchString.Length > 1)
						{
							// A lone hyphen is dropped; otherwise the keyword without its hyphen
							// goes to the exclusion list.
							matchString = matchString.TrimStart('-');
							m_exclusion.Add(matchString);
						}
					}
					else
					{
						m_inclusion.Add(matchString);
					}
				}
			}

			/// <summary>
			/// Exclusion wins over inclusion: with inclusion "error" and exclusion "timeout",
			/// "Error: timeout" is hidden, "Error occurred" is shown and "Warning" is hidden.
			/// Matching ignores case because the value is lowercased here and parsed keywords are
			/// already lowercase.
			/// </summary>
			public bool ShouldHide(string sValue)
			{
				if (m_matchNone)
				{
					return true;
				}
				else if (m_exclusion.Count == 0 && m_inclusion.Count == 0)
				{
					return false;
				}
				sValue = sValue.ToLower();
				if (!m_exclusion.TrueForAll(item => !sValue.Contains(item)))
				{
					return true;
				}
				// Only exclusions were given and none matched, so the value is shown.
				if (m_inclusion.Count == 0)
				{
					return false;
				}
				// A single inclusion keyword found as a substring is enough to show the value.
				foreach (string item in m_inclusion)
				{
					if (sValue.Contains(item))
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Restricts inclusion to the given keywords, adopting them outright when inclusion was
			/// empty; for example, inclusion [a, b] with keywords [b, c] becomes [b]. Exclusions
			/// not among the keywords are dropped. Unlike AddFilter, an empty result does not set
			/// match-none.
			/// </summary>
			public void Intersect(IEnumerable<string> keywords)
			{
				if (m_inclusion.Count == 0)
				{
					m_inclusion = keywords.ToList();
				}
				else
				{
					m_inclusion = m_inclusion.Intersect(keywords).ToList();
				}
				m_exclusion = m_exclusion.Intersect(keywords).ToList();
			}

			/// <summary>
			/// Unions exclusion sets and intersects inclusion sets.
			/// Sets this object to match-none if the intersection leads to an all-empty set.
			/// </summary>
			/// <param name="textFilter">The other filter to merge with.</param>
			internal void AddFilter(TextFilter textFilter)
			{
				var exclusionUnion = m_exclusion.Union(textFilter.m_exclusion).ToList();
				List<string> inclusion;
				// An empty inclusion list means no restriction, so the other side's list is taken
				// as it is; when one side is empty, that list object itself is adopted rather than
				// copied.
				if (m_inclusion.Count == 0)
				{
					inclusion = textFilter.m_inclusion;
				}
				else if (textFilter.m_inclusion.Count == 0)
				{
					inclusion = m_inclusion;
				}
				else
				{
					inclusion = m_inclusion.Intersect(textFilter.m_inclusion).ToList();
					// An empty intersection cannot be kept as an empty list, because that would
					// mean show all; match-none records instead that no value can satisfy both
					// filters.
					if (inclusion.Count == 0)
					{
						m_matchNone = true;
					}
				}
				m_exclusion = exclusionUnion;
				m_inclusion = inclusion;
			}
		}
		/// <summary>
		/// Device filter with the same include and exclude rules as TextFilter, but matching by
		/// exact Guid equality held in hash sets.
		/// </summary>
		public class GuidFilter
		{
			private bool m_matchNone;
			private HashSet<Guid> m_inclusion = new HashSet<Guid>();
			private HashSet<Guid> m_exclusion = new HashSet<Guid>();
			/// <summary>
			/// Tokens are split as in TextFilter but not lowercased; a token that Guid.TryParse
			/// rejects is ignored, so an unparsable search adds no restriction.
			/// </summary>
			public GuidFilter(string sValue)
			{
				// Collect all words that are not enclosed in double quotes,
				// including the leading minus sign, if any.
				Regex keywordMatcher = new Regex(@"(-)?\b(?:(\w+)|""([\w\s]+)"")\b", RegexOptions.IgnorePatternWhitespace);
				foreach (Match match in keywordMatcher.Matches(sValue))
				{
					// Get the inner text of the regex group.
					string matchString = match.Groups[0].Value.Trim().Trim('"');
					if (string.IsNullOrEmpty(matchString)) continue;
					// Figure out which list to put the string in.
					// Start by looking for a leading hyphen.
					Guid guid;
					if (matchString[0] == '-')
					{
						// Trim leading hypen, in case that wasn't detected as a keyword.
						if (matchString.Length > 1)
						{
							matchString = matchString.TrimStart('-');
							if (Guid.TryParse(matchString, out guid))
								m_exclusion.Add(guid);
						}
					}
					else
					{
						if (Guid.TryParse(matchString, out guid))
							m_inclusion.Add(guid);
					}
				}
			}

			/// <summary>
			/// Duplicate Guids collapse in the sets.
			/// </summary>
			public GuidFilter(IEnumerable<Guid> include, IEnumerable<Guid> exclude)
			{
				foreach(var guid in include)
					m_inclusion.Add(guid);
				foreach(var guid in exclude)
					m_exclusion.Add(guid);
			}

			/// <summary>
			/// Excluded Guids are always hidden; with an empty inclusion set everything else is
			/// shown, otherwise only included Guids are.
			/// </summary>
			public bool ShouldHide(Guid value)
			{
				if(m_matchNone)
					return true;
				if(m_exclusion.Contains(value))
					return true;
				else if(m_inclusion.Count == 0)
					return false;
				else
					return !m_inclusion.Contains(value);
			}

			/// <summary>
			/// Same merge as TextFilter.AddFilter, but the results are copied into new sets, so
			/// this filter never shares a set with filterEx.
			/// </summary>
			public void AddFilter(LogFilterImpl.GuidFilter filterEx)
			{
				var exclusionUnion = m_exclusion.Union(filterEx.m_exclusion);
				IEnumerable<Guid> inclusion;
				if(m_inclusion.Count == 0)
				{
					inclusion = filterEx.m_inclusion;
				}
				else if(filterEx.m_inclusion.Count == 0)
				{
					inclusion = m_inclusion;
				}
				else
				{
					inclusion = m_inclusion.Intersect(filterEx.m_inclusion);
					if(inclusion.Count() == 0)
					{
						m_matchNone = true;
					}
				}
				m_exclusion = new HashSet<Guid>(exclusionUnion);
				m_inclusion = new HashSet<Guid>(inclusion);
			}
		}
		public LogFilterImpl() : this(new LogQueryParams())
		{

		}
		/// <summary>
		/// Each enum dictionary maps every defined value to whether src lists it, so ShouldHide can
		/// index it without a missing-key check; values absent from src are hidden.
		/// </summary>
		public LogFilterImpl(LogQueryParams src)
		{
			UtcFrom = src.UtcFrom;
			UtcTo = src.UtcTo;
			MessageFilter = new TextFilter(src.MessageFilter);
			SourceFilter = new TextFilter(src.SourceFilter);
			CategoryFilter = new TextFilter(src.CategoryFilter);
			ClientCodeFilter = new TextFilter(src.ClientCodeFilter);
			// The prefilter starts empty and hides nothing until a caller replaces it through its
			// setter.
			ClientCodePrefilter = new TextFilter();
			ProtocolDataFilter = new TextFilter(src.ProtocolDataFilter);
			RawDataFilter = new TextFilter(src.RawDataFilter);
			RemoteEndPointFilter = new TextFilter(src.RemoteEndPointFilter);
			ReceiverIDFilter = new TextFilter(src.ReceiverIDFilter);
			PathFilter = new TextFilter(src.PathFilter);
			SeverityFilter = Enum.GetValues(typeof(ELogLevel)).Cast<ELogLevel>().ToDictionary(item => item, item => src.SeverityFilter.Contains(item));
			DirectionFilter = Enum.GetValues(typeof(EDirection)).Cast<EDirection>().ToDictionary(item => item, item => src.DirectionFilter.Contains(item));
			ReportingFormatFilter = Enum.GetValues(typeof(EReportingFormat)).Cast<EReportingFormat>().ToDictionary(item => item, item => src.ReportingFormatFilter.Contains(item));
			// The device filter only includes; no Guid is excluded.
			DeviceFilter = new GuidFilter(src.DeviceFilter, new Guid[0]);
			ShowHiddenFromUIFilter = src.ShowHiddenFromUI;
		}

		public DateTime UtcFrom { get; set; }

		public DateTime UtcTo { get; set; }

		public TextFilter MessageFilter { get; set; }

		public TextFilter SourceFilter { get; set; }

		public TextFilter CategoryFilter { get; set; }

		public TextFilter ClientCodeFilter { get; set; }

		public TextFilter ProtocolDataFilter { get; set; }

		public TextFilter RawDataFilter { get; set; }

		public TextFilter RemoteEndPointFilter { get; set; }

		public TextFilter ReceiverIDFilter { get; set; }

		public TextFilter PathFilter { get; set; }

		public Dictionary<ELogLevel, bool> SeverityFilter { get; set; }

		public Dictionary<EDirection, bool> DirectionFilter { get; set; }

		public Dictionary<EReportingFormat, bool> ReportingFormatFilter { get; set; }

        public GuidFilter DeviceFilter { get; set; }

		public TextFilter ClientCodePrefilter { get; set; }

		public bool ShowHiddenFromUIFilter { get; set; }

		/// <summary>
		/// Checks run in order and stop at the first one that hides the record. The time window is
		/// half-open: with UtcFrom 10:00 and UtcTo 12:00, a record at 10:00 passes and one at 12:00
		/// is hidden. Records flagged HideFromUI are shown only when ShowHiddenFromUIFilter is
		/// true.
		/// </summary>
		public bool ShouldHide(LogRecord log)
		{
			if (log.UtcTime < UtcFrom
				|| log.UtcTime >= UtcTo
				|| !SeverityFilter[log.EventType]
				|| MessageFilter.ShouldHide(log.Message)
				|| SourceFilter.ShouldHide(log.Source)
				|| CategoryFilter.ShouldHide(log.Category)
				|| ClientCodePrefilter.ShouldHide(log.ClientCode)
				|| ClientCodeFilter.ShouldHide(log.ClientCode)
				|| ProtocolDataFilter.ShouldHide(log.ProtocolData)
				|| RawDataFilter.ShouldHide(log.RawMessageData)
				|| RemoteEndPointFilter.ShouldHide(log.RemoteEndPoint)
				|| ReceiverIDFilter.ShouldHide(log.ReceiverID)
				|| PathFilter.ShouldHide(log.Path)
				|| !DirectionFilter[log.Direction]
				|| !ReportingFormatFilter[log.ReportingFormat]
				|| DeviceFilter.ShouldHide(log.DeviceID)
				|| (log.HideFromUI && !ShowHiddenFromUIFilter)
				)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Applies the same two client-code checks as ShouldHide to a bare string, with the
		/// prefilter first.
		/// </summary>
		internal bool ShouldHideClientCode(string clientCode) { return ClientCodePrefilter.ShouldHide(clientCode) || ClientCodeFilter.ShouldHide(clientCode); }
	}
}
