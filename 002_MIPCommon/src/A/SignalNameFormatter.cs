/*
 * Turns a group, unit and point byte triple into display text, and decides for each triple whether
 * IsModuleExpander reports true. Both public methods look the group up the same way: an index into
 * the static groups table, or defaultGroup for 0xff. The chosen SignalGroup, or a subclass with
 * its own numbering, then renders the point or classifies it. All names and format strings come
 * from ResourceStrings.ReadString by number. The table and defaultGroup are built once in static
 * initialisers and are only read after that.
 */
using System;


namespace A
{
    internal static class IntegritiZone
    {
        /// <summary>
        /// Equals the 0xff group value that both public methods map to defaultGroup.
        /// </summary>
        public const byte Unassigned = 255;
        public const byte SplitGroup = 0x1f;
        public const byte PlainGroup = 0x1e;

        /// <summary>
        /// Point index 36 where split numbering restarts at 1. GetZoneText and SplitRangeGroup both
        /// read it, so changing it moves the boundary in both places.
        /// </summary>
        private const int SplitBoundary = 0x24;

        /// <summary>
        /// A group number indexes this array directly, so an entry's position is its group code and
        /// the 32 entries cover groups 0 to 31. Reordering or inserting entries changes the text
        /// for every later group. Entries built with size and offset 0 share one name and
        /// description; with offset 0, every byte point takes the above-offset branch of
        /// FormatPoint, and IsSecondary returns true for it.
        /// </summary>
        static SignalGroup[] groups = new SignalGroup[] 
        {
            new SignalGroup(ResourceStrings.ReadString(31820), 0x30, 0x10, ResourceStrings.ReadString(31823)),
            new SignalGroup(ResourceStrings.ReadString(31838), 0x0a, 0x02, ResourceStrings.ReadString(31841)),
            new SignalGroup(ResourceStrings.ReadString(31848), 0x0a, 0x02, ResourceStrings.ReadString(31851)),
            new SignalGroup(ResourceStrings.ReadString(31880), 0x2a, 0x20, ResourceStrings.ReadString(31883)),
            new SignalGroup(ResourceStrings.ReadString(31894), 0x10, 0x08, ResourceStrings.ReadString(31897)),
            new SignalGroup(ResourceStrings.ReadString(20802), 0x14, 0x10, ResourceStrings.ReadString(31910)),
            new SignalGroup(ResourceStrings.ReadString(31929), 0x11, 0x08, ResourceStrings.ReadString(31932)),
            new SignalGroup(ResourceStrings.ReadString(4398), 0x1a, 0x10, ResourceStrings.ReadString(31963)),
            new InterleavedGroup(ResourceStrings.ReadString(20799), 0x28, 0x10, ResourceStrings.ReadString(31996)),
            new SignalGroup(ResourceStrings.ReadString(32007), 0x09, 0x06, ResourceStrings.ReadString(32010)),
            new SignalGroup(ResourceStrings.ReadString(4823), 0x02, 0x01, ResourceStrings.ReadString(32041)),
            new SignalGroup(ResourceStrings.ReadString(32058), 0x12, 0x02, ResourceStrings.ReadString(32061)),
            new SignalGroup(ResourceStrings.ReadString(32094), 0x26, 0x20, ResourceStrings.ReadString(32097)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(4823), 0x17, 0x02, ResourceStrings.ReadString(32127)),
            new SignalGroup(ResourceStrings.ReadString(4398), 0x33, 0x20, ResourceStrings.ReadString(32180)),
            new FixedOffsetGroup(ResourceStrings.ReadString(31894), 0x22, 0x08, ResourceStrings.ReadString(32217)),
            new NamedPointGroup(ResourceStrings.ReadString(20799), 0x83, 0x08, ResourceStrings.ReadString(32246)),
            new SignalGroup(ResourceStrings.ReadString(32094), 0x2c, 0x20, ResourceStrings.ReadString(32275)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new FixedLabelGroup(ResourceStrings.ReadString(32058), ResourceStrings.ReadString(32314)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(6858), 0x00, 0x00, ResourceStrings.ReadString(32116)),
            new SignalGroup(ResourceStrings.ReadString(32359), 0x20, 0x20, ResourceStrings.ReadString(32362)),

            new SplitRangeGroup(ResourceStrings.ReadString(32359), ResourceStrings.ReadString(32411)),
            new SplitRangeGroup(ResourceStrings.ReadString(32444), ResourceStrings.ReadString(32447))
        };

        /// <summary>
        /// Used only for group 0xff. With offset 0x63 (99), point 98 is rendered as 99 in the
        /// below-offset format and point 99 as 1 in the above-offset format.
        /// </summary>
        static SignalGroup defaultGroup = new SignalGroup(ResourceStrings.ReadString(31820), 0xd3, 0x63, ResourceStrings.ReadString(32500));

        /// <summary>
        /// Takes zero-based unit and point bytes and returns a formatted label. Table groups and
        /// 0xff go through the entry's FormatPoint; any other group is formatted by the fallbacks
        /// below.
        /// </summary>
        public static String GetZoneText(
            byte group,
            byte unit, byte point)
        {
            // Makes the unit one-based and keeps only the low seven bits. Unit 0 gives 1, unit
            // 0x85 gives 0x86 & 0x7f = 6, unit 0x7f wraps to 0, and 0xff stays 0xff and is masked
            // to 0x7f.
            byte unitNo = (byte)((byte)(unit == 0xff ? 0xff : unit + 1) & 0x7f);
            // One-based point number for the fallback formats; 0xff is kept as is rather than
            // wrapping to 0.
            byte pointNo = (byte)(point == 0xff ? 0xff : point + 1);
            SignalGroup entry = null;

            // The bounds check comes first so an out-of-range group cannot index past the array;
            // only 0xff has a fallback entry.
            if (group < groups.Length)
                entry = groups[group];
            else if (group == 0xff)
                entry = defaultGroup;

            // FormatPoint receives the raw zero-based point, not pointNo, because each group
            // applies its own +1 and offset rules.
            if (entry != null)
                return String.Format(ResourceStrings.ReadString(31657), entry.Name, unitNo,
                  entry.FormatPoint(point));

            if (group == SplitGroup)
                return point < SplitBoundary ? String.Format(ResourceStrings.ReadString(31684), unitNo, pointNo)
                    : String.Format(ResourceStrings.ReadString(31715), unitNo, (byte)(pointNo - SplitBoundary));

            if (group == PlainGroup)
                return String.Format(ResourceStrings.ReadString(31746), unitNo, pointNo);

            // Any group with neither a table entry nor a special case is shown by its raw number,
            // with the one-based unit and point.
            return String.Format(ResourceStrings.ReadString(31777), group, unitNo,
              pointNo);
        }

        /// <summary>
        /// Uses the same group lookup as GetZoneText. Each table entry answers through IsSecondary,
        /// so the result depends on the entry's offset or its overridden ranges.
        /// </summary>
        public static Boolean IsModuleExpander(
            byte group,
            byte unit, byte point)
        {
            SignalGroup entry = null;

            if (group < groups.Length)
                entry = groups[group];
            else if (group == 0xff)
                entry = defaultGroup;

            if (entry != null)
                return entry.IsSecondary(point);

            if (group == SplitGroup)
                return point < SplitBoundary;

            // Returns true for PlainGroup whatever the unit and point; every other unmatched group
            // gives false.
            return group == PlainGroup;
        }

        /// <summary>
        /// Overrides FormatPoint to split at a fixed point 12 instead of at Offset. IsSecondary is
        /// inherited, so it still compares against Offset, which is 8 in the table.
        /// </summary>
        private class FixedOffsetGroup : SignalGroup
        {
            public FixedOffsetGroup(String name, int size, int offset,
                       String description) : base(name, size, offset, description) { }

            internal override String FormatPoint(byte point)
            {
                byte pointNo = (byte)(point == 0xff ? 0xff : point + 1);
                int fixedOffset = 12;
                // Point 11 becomes 12 in the lower format; point 12 becomes 13 - 12 = 1 in the
                // upper format.
                if (point >= fixedOffset)
                {
                    return String.Format(ResourceStrings.ReadString(38183),
                      (byte)(pointNo - fixedOffset));
                }

                return String.Format(ResourceStrings.ReadString(38198), pointNo);
            }
        }

        /// <summary>
        /// Mixes numbered points with two blocks of sixteen fixed labels, at 0x14-0x23 and
        /// 0x73-0x82. The table gives it size 0x83, one past the last labelled point.
        /// </summary>
        private class NamedPointGroup : SignalGroup
        {
            public NamedPointGroup(String name, int size, int offset,
                                      String description) : base(name, size, offset, description) { }

            internal override String FormatPoint(byte point)
            {
                // Points 0 to 6 are shown by their raw zero-based value, without the +1 the other
                // groups apply.
                if (point < 0x07)
                    return String.Format(ResourceStrings.ReadString(38213), point);

                // Points 7 to 0x13 are numbered 0 to 12. The count carries on past the first
                // labelled block.
                if (point < 0x14)
                    return String.Format(ResourceStrings.ReadString(38183), point - 0x07);

                switch (point)
                {
                    case 0x14: return ResourceStrings.ReadString(38228);
                    case 0x15: return ResourceStrings.ReadString(38235);
                    case 0x16: return ResourceStrings.ReadString(38242);
                    case 0x17: return ResourceStrings.ReadString(38249);
                    case 0x18: return ResourceStrings.ReadString(38256);
                    case 0x19: return ResourceStrings.ReadString(38263);
                    case 0x1a: return ResourceStrings.ReadString(38270);
                    case 0x1b: return ResourceStrings.ReadString(38277);
                    case 0x1c: return ResourceStrings.ReadString(38284);
                    case 0x1d: return ResourceStrings.ReadString(38291);
                    case 0x1e: return ResourceStrings.ReadString(38298);
                    case 0x1f: return ResourceStrings.ReadString(38305);
                    case 0x20: return ResourceStrings.ReadString(38312);
                    case 0x21: return ResourceStrings.ReadString(38319);
                    case 0x22: return ResourceStrings.ReadString(38326);
                    case 0x23: return ResourceStrings.ReadString(38333);
                }

                // Both branches subtract 0x17, so 0x24 to 0x72 continue the numbering from 13
                // (0x24 - 0x17) up to 91. This skips exactly the sixteen labelled points.
                if (point < 0x6c)
                    return String.Format(ResourceStrings.ReadString(38183), point - 0x17);
                if (point < 0x73)
                    return String.Format(ResourceStrings.ReadString(38183), point - 0x17);

                switch (point)
                {
                    case 0x73: return ResourceStrings.ReadString(38340);
                    case 0x74: return ResourceStrings.ReadString(38347);
                    case 0x75: return ResourceStrings.ReadString(38354);
                    case 0x76: return ResourceStrings.ReadString(38361);
                    case 0x77: return ResourceStrings.ReadString(38368);
                    case 0x78: return ResourceStrings.ReadString(38375);
                    case 0x79: return ResourceStrings.ReadString(38382);
                    case 0x7a: return ResourceStrings.ReadString(38389);
                    case 0x7b: return ResourceStrings.ReadString(38396);
                    case 0x7c: return ResourceStrings.ReadString(38403);
                    case 0x7d: return ResourceStrings.ReadString(38410);
                    case 0x7e: return ResourceStrings.ReadString(38417);
                    case 0x7f: return ResourceStrings.ReadString(38424);
                    case 0x80: return ResourceStrings.ReadString(38431);
                    case 0x81: return ResourceStrings.ReadString(38438);
                    case 0x82: return ResourceStrings.ReadString(38445);
                }
                // Points above 0x82 fall back to the raw value in the same format as points 0 to
                // 6.
                return String.Format(ResourceStrings.ReadString(38213), point);
            }

            internal override Boolean IsSecondary(byte point)
            {
                // Only the two labelled blocks are excluded. Numbered points, including 0 to 6 and
                // anything above 0x82, return true.
                if ((point >= 0x14 && point <= 0x23)
                    || (point >= 0x73 && point <= 0x82))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Fixed size 0x12 and offset 0. Nine specific points get fixed labels, and every other
        /// point shows its raw value. IsSecondary is inherited, so with offset 0 it returns true
        /// for every point.
        /// </summary>
        private class FixedLabelGroup : SignalGroup
        {
            public FixedLabelGroup(String name, String description) :
                base(name, 0x12, 0x00, description) { }

            internal override String FormatPoint(byte point)
            {
                switch (point)
                {
                    case 2: return ResourceStrings.ReadString(38452);
                    case 3: return ResourceStrings.ReadString(38459);
                    case 4: return ResourceStrings.ReadString(38466);
                    case 6: return ResourceStrings.ReadString(38473);
                    case 7: return ResourceStrings.ReadString(38480);
                    case 0x0e: return ResourceStrings.ReadString(38487);
                    case 0x0f: return ResourceStrings.ReadString(38494);
                    case 0x10: return ResourceStrings.ReadString(38501);
                    case 0x11: return ResourceStrings.ReadString(38508);
                }
                // Unlabelled points such as 0, 1, 5 and 8 to 0x0d are shown zero-based, without
                // +1.
                return String.Format(ResourceStrings.ReadString(38213), point);
            }
        }

        /// <summary>
        /// Numbers points in two runs that both start at 1, split at SplitBoundary. The base offset
        /// is 0, so the inherited IsSecondary is true for every point.
        /// </summary>
        private class SplitRangeGroup : SignalGroup
        {
            private int boundary;

            public SplitRangeGroup(String name, String description) :
                base(name, 0x30, 0x00, description)
            {
                boundary = SplitBoundary;
            }

            internal override String FormatPoint(byte point)
            {
                byte pointNo = (byte)(point == 0xff ? 0xff : point + 1);
                // Point 35 becomes 36 in the first format; point 36 becomes 37 - 36 = 1 in the
                // second. Point 0xff keeps pointNo 255 and shows as 219.
                if (point < boundary)
                {
                    return String.Format(ResourceStrings.ReadString(38515), pointNo);
                }
                return String.Format(ResourceStrings.ReadString(38524), pointNo - boundary);
            }
        }

        /// <summary>
        /// Two interleaved numbering sequences share one point range, each in its own format. The
        /// table passes offset 0x10 and size 0x28; the limits 40, 64 and 74 are fixed in code.
        /// </summary>
        private class InterleavedGroup : SignalGroup
        {
            public InterleavedGroup(String name, int size, int offset,
                       String description) : base(name, size, offset, description) { }

            internal override String FormatPoint(byte point)
            {
                byte pointNo = (byte)(point == 0xff ? 0xff : point + 1);
                // Order matters: the 64-74 check must come before the >= 40 check, or those points
                // would be caught by it. In the lower format, points 0-15 show 1-16 and points
                // 40-63 show 17-40. In the upper format, points 16-39 show 1-24 and points 64-74
                // show 25-35. Points from 75 up take the lower format, so 75 shows 52.
                if (point >= 64 && point <= 74)
                {
                    return String.Format(ResourceStrings.ReadString(38183),
                      (byte)(pointNo - 40));
                }
                else if (point >= 40)
                {
                    return String.Format(ResourceStrings.ReadString(38198),
                      (byte)(pointNo - 24));
                }
                else if (point >= Offset)
                {
                    return String.Format(ResourceStrings.ReadString(38183),
                      (byte)(pointNo - Offset));
                }
                return String.Format(ResourceStrings.ReadString(38198), pointNo);
            }

            internal override Boolean IsSecondary(byte point)
            {
                // && binds tighter than ||, so this is true for Offset to 39 and for every point
                // from 64 up, including those FormatPoint shows in the lower format.
                if (point >= Offset && point < 40 || point >= 64)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Base entry: a display name, a description, a size and an offset. The default numbering
        /// splits the points at Offset into two runs that each start at 1. Subclasses override
        /// FormatPoint and IsSecondary to change the split.
        /// </summary>
        private class SignalGroup
        {
            private String name;
            private String description;
            private int size;
            private int offset;

            public SignalGroup(String name, int size,
              int offset, String description)
            {
                this.name = name;
                this.size = size;
                this.offset = offset;
                this.description = description;
            }

            public String Name
            {
                get { return name; }
            }

            public String Description
            {
                get { return description; }
            }

            public int Size
            {
                get { return size; }
            }

            public int Offset
            {
                get { return offset; }
            }

            /// <summary>
            /// Adds 1 to the raw point unless it is 0xff. With offset 0x10, point 15 shows 16 in
            /// the lower format and point 16 shows 17 - 16 = 1 in the upper format.
            /// </summary>
            internal virtual String FormatPoint(byte point)
            {
                byte pointNo = (byte)(point == 0xff ? 0xff : point + 1);
                if (point >= offset)
                {
                    return String.Format(ResourceStrings.ReadString(38183),
                      (byte)(pointNo - offset));
                }
                return String.Format(ResourceStrings.ReadString(38198), pointNo);
            }

            /// <summary>
            /// Uses the same boundary as the base FormatPoint: true exactly for points the upper
            /// format shows.
            /// </summary>
            internal virtual Boolean IsSecondary(byte point)
            {
                return point >= offset;
            }
        }
    }
}
