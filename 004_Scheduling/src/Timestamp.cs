/*
 * Value type wrapping one long counted as milliseconds, with static arithmetic and comparison
 * helpers that all act on that number. Adding or subtracting a TimeSpan gives a Timestamp, while
 * combining two Timestamps gives a TimeSpan. Equals, GetHashCode, CompareTo and Compare all use
 * the same long, so equality and ordering agree. Current takes its value from
 * UniqueIdGenerator.NextId.
 */
using System;
namespace Scheduling
{
    public struct Timestamp: IComparable
    {
        private long milliseconds;
        public Timestamp(long value)
        {
            milliseconds = value;
        }
        public static Timestamp Zero
        {
            get
            {
                return new Timestamp(0);
            }
        }
        public static Timestamp MaxValue
        {
            get
            {
                return new Timestamp(long.MaxValue);
            }
        }
        public static Timestamp Current
        {
            get
            {
                return new Timestamp(UniqueIdGenerator.NextId);
            }
        }
        /// <summary>
        /// The cast to long truncates fractional milliseconds: a span of 1.9 ms subtracts 1.
        /// </summary>
        public static Timestamp Subtract(Timestamp left, TimeSpan right)
        {
            return new Timestamp(left.milliseconds - (long)right.TotalMilliseconds);
        }
        public static TimeSpan Subtract(Timestamp left, Timestamp right)
        {
            return TimeSpan.FromMilliseconds(left.milliseconds - right.milliseconds);
        }
        public static Timestamp Add(Timestamp left, TimeSpan right)
        {
            return new Timestamp(left.milliseconds + (long)right.TotalMilliseconds);
        }
        /// <summary>
        /// Sums the two raw values into a TimeSpan, unlike the overload taking a TimeSpan, which
        /// returns a Timestamp.
        /// </summary>
        public static TimeSpan Add(Timestamp left, Timestamp right)
        {
            return TimeSpan.FromMilliseconds(left.milliseconds + right.milliseconds);
        }
        public static bool IsEqual(Timestamp left, Timestamp right)
        {
            return left.milliseconds == right.milliseconds;
        }
        public static bool IsNotEqual(Timestamp left, Timestamp right)
        {
            return left.milliseconds != right.milliseconds;
        }
        public static bool IsBefore(Timestamp left, Timestamp right)
        {
            return left.milliseconds < right.milliseconds;
        }
        public static bool IsAfter(Timestamp left, Timestamp right)
        {
            return left.milliseconds > right.milliseconds;
        }
        public static bool IsBeforeOrEqual(Timestamp left, Timestamp right)
        {
            return left.milliseconds <= right.milliseconds;
        }
        public static bool IsAfterOrEqual(Timestamp left, Timestamp right)
        {
            return left.milliseconds >= right.milliseconds;
        }
        public long Value
        {
            get
            {
                return milliseconds;
            }
        }
        public override int GetHashCode()
        {
            return milliseconds.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Timestamp))
            {
                return false;
            }
            // Unboxes the argument and compares only the stored values, matching GetHashCode.
            return milliseconds.Equals(((Timestamp)obj).milliseconds);
        }
        /// <summary>
        /// A null argument sorts before this instance, returning 1; any object that is not a
        /// Timestamp throws ArgumentException.
        /// </summary>
        public int CompareTo(object value)
        {
            if (value == null)
            {
                return 1;
            }
            if (!(value is Timestamp))
            {
                throw new ArgumentException(ResourceStrings.ReadString(1007));
            }
            return Compare((Timestamp)value);
        }
        /// <summary>
        /// Returns only -1, 0 or 1 from direct comparisons, so no subtraction of two longs is done
        /// that could overflow.
        /// </summary>
        public int Compare(Timestamp other)
        {
            if (milliseconds > other.milliseconds)
            {
                return 1;
            }
            else if (milliseconds < other.milliseconds)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// On a tie the left argument is returned; both hold the same value then, so either is
        /// equivalent.
        /// </summary>
        public static Timestamp Max(Timestamp left, Timestamp right)
        {
            if (IsAfterOrEqual(left, right))
            {
                return left;
            }
            return right;
        }
        /// <summary>
        /// Mirrors Max: a tie returns left, otherwise the smaller value wins.
        /// </summary>
        public static Timestamp Min(Timestamp left, Timestamp right)
        {
            if (IsBeforeOrEqual(left, right))
            {
                return left;
            }
            return right;
        }
    }
}
