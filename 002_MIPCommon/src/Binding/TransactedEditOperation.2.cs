/*
 * Records one edit to an object as the public properties whose values differ from a snapshot, so
 * the edit can be replayed or undone later. The constructor compares each stored value, by
 * property name, with the object's current value and keeps an old/new pair only where they differ.
 * ApplyForwards writes the new values and ApplyBackwards the old ones onto an object of the
 * recorded type. Two sequences count as equal when their elements match in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace MIPCommon.Binding
{
    [Serializable]
    public class TransactedEditOperation
    {
        /// <summary>
        /// Old and new value of one property, kept in m_htValuesChanged under the property name.
        /// </summary>
        [Serializable]
        struct ValueChanged
        {
            public object FromValue;
            public object ToValue;

            public ValueChanged(object oFrom, object oTo)
            {
                FromValue = oFrom;
                ToValue = oTo;
            }
        }

        private Type m_objectType;


        /// <summary>
        /// UTC time at which this instance was created.
        /// </summary>
        private DateTime m_dateTime = DateTime.UtcNow;
        private Dictionary<string, ValueChanged> m_htValuesChanged = new Dictionary<string, ValueChanged>();

        public TransactedEditOperation(Dictionary<string, object> storedValues, object oValue)
        {
            // The runtime type of oValue fixes which properties are read here and written later; a
            // null oValue throws.
            m_objectType = oValue.GetType();

            // Only public instance properties named in storedValues are compared; snapshot keys
            // with no matching property are ignored.
            foreach (PropertyInfo pi in m_objectType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (storedValues.ContainsKey(pi.Name))
                {
                    object oOld = storedValues[pi.Name];
                    object oNew = pi.GetValue(oValue, null);

                    // Example: stored Name "A" against current "B" records Name as "A" -> "B";
                    // equal values, or two nulls, record nothing.
                    if (!NullSafeEquals(oOld, oNew))
                    {
                        m_htValuesChanged.Add(pi.Name, new ValueChanged(oOld, oNew));
                    }
                }
            }
        }

        public IEnumerable<string> ChangedPropertyNames
        {
            get { return m_htValuesChanged.Keys; }
        }

        public int NumChanges
        {
            get { return m_htValuesChanged.Count; }
        }

        public void ApplyForwards(object oValue)
        {
            VerifyType(oValue);

            // Each property is looked up again by name on the recorded type; one not found is
            // skipped, and one without a setter throws in SetValue.
            foreach (KeyValuePair<string, ValueChanged> kvp in m_htValuesChanged)
            {
                PropertyInfo pi = m_objectType.GetProperty(kvp.Key);

                if (null != pi)
                {
                    // Values are written as they were captured, so a reference-type value is the
                    // very instance read at construction.
                    pi.SetValue(oValue, kvp.Value.ToValue, null);
                }
            }
        }

        public void ApplyBackwards(object oValue)
        {
            VerifyType(oValue);

            foreach (KeyValuePair<string, ValueChanged> kvp in m_htValuesChanged)
            {
                PropertyInfo pi = m_objectType.GetProperty(kvp.Key);

                if (null != pi)
                {
                    pi.SetValue(oValue, kvp.Value.FromValue, null);
                }
            }
        }

        private void VerifyType(object oValue)
        {
            // IsInstanceOfType also accepts subclasses of the recorded type, unlike the exact
            // match in BindingHelpers; null fails and throws.
            if (!m_objectType.IsInstanceOfType(oValue))
            {
                throw new ArgumentException(
                    "Provided object type is not the same object type of the the Cached TYPE  .. !");
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Entries follow with no separator, e.g. "Change Count (1)Name: 'A' -> 'B'".
            sb.Append(string.Format("Change Count ({0})", m_htValuesChanged.Count));

            foreach (KeyValuePair<string, ValueChanged> kvp in m_htValuesChanged)
            {
                sb.Append(string.Format("{0}: '{1}' -> '{2}'", kvp.Key, kvp.Value.FromValue,
                    kvp.Value.ToValue));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same steps as BindingHelpers.NullSafeEquals, but sequences go to this class's
        /// EnumerableEquals.
        /// </summary>
        internal static bool NullSafeEquals(object oFrom, object oTo)
        {
            if (oFrom == oTo)
            {
                return true;
            }

            // Any two IEnumerable values, two strings included, are compared element by element.
            if (oFrom is IEnumerable && oTo is IEnumerable)
            {
                return EnumerableEquals(oFrom as IEnumerable, oTo as IEnumerable);
            }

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

        private static bool EnumerableEquals(IEnumerable lhs, IEnumerable rhs)
        {
            IEnumerator itLeft = lhs.GetEnumerator();
            IEnumerator itRight = rhs.GetEnumerator();

            bool bLeftMoveNext, bRightMoveNext;

            // Ends with false as soon as one sequence runs out before the other; two empty
            // sequences return true on the first pass.
            while ((bLeftMoveNext = itLeft.MoveNext()) == (bRightMoveNext = itRight.MoveNext()))
            {
                if (!bLeftMoveNext)
                {
                    if (!bRightMoveNext)
                    {
                        return true;
                    }
                }

                // Unlike the BindingHelpers version, elements are compared with their own Equals,
                // and null elements are compared safely.
                if (!object.Equals(itLeft.Current, itRight.Current))
                {
                    return false;
                }
            }

            return false;
        }
    }
}
