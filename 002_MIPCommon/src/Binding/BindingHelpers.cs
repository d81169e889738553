/*
 * Reflection helpers for binding and transactional editing: one copies every instance field from
 * one object into another of exactly the same type, the others decide equality field by field.
 * PrivateMemberwiseEquals checks each field of two same-typed objects, recursing into fields
 * marked CloneByValueAttribute and using NullSafeEquals for the rest. Any pair of sequences met
 * along the way goes to EnumerableEquals, which compares elements with PrivateMemberwiseEquals
 * again, so nested objects and collections are walked recursively.
 */
using System;
using System.Collections;
using System.Reflection;
using FenreDex;

namespace MIPCommon.Binding
{
    /// <summary>
    /// Utility functions to help implement client side and server side Binding / Transactional Editing
    /// </summary>
    public static class BindingHelpers
    {
        /// <summary>
        /// Copy values from 'from' object into 'to' object, both are expected to be of the same type.
        /// </summary>
        /// <param name="to"></param>
        /// <param name="from"></param>
        public static void PrivateMemberwiseCopy(object to, object from)
        {
            // The type match must be exact, so a derived instance is rejected even though it
            // shares the fields; a null to or from throws NullReferenceException here.
            Type tyTarget = to.GetType();
            if (!tyTarget.Equals(from.GetType()))
            {
                throw new ArgumentException("Classes not of the same type");
            }

            // Private fields declared in base classes are not returned by this call, so they are
            // neither copied here nor compared below. Values are assigned as they are, so
            // reference-type fields end up shared by both objects.
            foreach (FieldInfo fi in tyTarget.GetFields(BindingFlags.Public | BindingFlags.NonPublic |
                                                        BindingFlags.Instance))
            {
                fi.SetValue(to, fi.GetValue(from));
            }
        }

        private static bool EnumerableEquals(IEnumerable lhs, IEnumerable rhs)
        {
            IEnumerator itLeft = lhs.GetEnumerator();
            IEnumerator itRight = rhs.GetEnumerator();

            bool bLeftMoveNext, bRightMoveNext;

            // Loops only while both enumerators agree on whether another element exists; if one
            // runs out first the loop ends with false, e.g. [1,2] against [1,2,3] fails on the
            // third MoveNext.
            while ((bLeftMoveNext = itLeft.MoveNext()) == (bRightMoveNext = itRight.MoveNext()))
            {
                // Both ended together with every earlier element equal, so the sequences match;
                // two empty sequences match on the first pass.
                if (!bLeftMoveNext)
                {
                    if (!bRightMoveNext)
                    {
                        return true;
                    }
                }

                // Elements are compared field by field through PrivateMemberwiseEquals rather than
                // with their own Equals.
                if (!PrivateMemberwiseEquals(itLeft.Current, itRight.Current))
                {
                    return false;
                }
            }

            return false;
        }

        public static bool PrivateMemberwiseEquals(object lhs, object rhs)
        {
            // Both null counts as equal; exactly one null falls through to the next check and
            // yields false.
            if (lhs == null)
            {
                if (rhs == null)
                {
                    return true;
                }
            }

            if (rhs == null || lhs == null)
            {
                return false;
            }

            // return early, same reference
            if (lhs == rhs)
            {
                return true;
            }


            Type lhsType = lhs.GetType();
            Type rhsType = rhs.GetType();

            // A base instance and a derived instance are never equal, even with equal shared
            // fields.
            if (!lhsType.Equals(rhsType))
            {
                return false;
            }

            foreach (FieldInfo fi in lhsType.GetFields(BindingFlags.Public | BindingFlags.NonPublic |
                                                       BindingFlags.Instance))
            {
                object oLeft = fi.GetValue(lhs);
                object oRight = fi.GetValue(rhs);

                // Fields marked CloneByValueAttribute are compared by content: two sequences
                // element by element, anything else by recursing into its own fields. Unmarked
                // fields go through NullSafeEquals, which still walks sequences but otherwise uses
                // the value's Equals.
                if (Misc.HasCustomAttribute<CloneByValueAttribute>(fi))
                {
                    if (oLeft is IEnumerable && oRight is IEnumerable)
                    {
                        if (!EnumerableEquals(oLeft as IEnumerable, oRight as IEnumerable))
                        {
                            return false;
                        }
                    }
                    else if (!PrivateMemberwiseEquals(fi.GetValue(lhs), fi.GetValue(rhs)))
                    {
                        return false;
                    }
                }
                else if (!NullSafeEquals(fi.GetValue(lhs), fi.GetValue(rhs)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Deal with cases where one/other is null
        /// </summary>
        /// <param name="oFrom"></param>
        /// <param name="oTo"></param>
        /// <returns></returns>
        public static bool NullSafeEquals(object oFrom, object oTo)
        {
            // True for the same reference or when both are null.
            if (oFrom == oTo)
            {
                return true;
            }

            // Strings are IEnumerable too, so two strings are compared character by character
            // here.
            if (oFrom is IEnumerable && oTo is IEnumerable)
            {
                return EnumerableEquals(oFrom as IEnumerable, oTo as IEnumerable);
            }

            // At most one side is null at this point; Equals is called on whichever side is not
            // null.
            if (null != oFrom)
            {
                return oFrom.Equals(oTo);
            }

            if (null != oTo)
            {
                return oTo.Equals(oFrom);
            }

            return false;
        }
    }
}
