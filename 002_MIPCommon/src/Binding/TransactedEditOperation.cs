using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Reflection;

namespace MIPCommon.Binding
{
    /// <summary>
    /// This class implements the Transactable editing pattern for object
    /// who do not want to have multiple objects bound to the same object. 
    /// For this to work, each implementer needs to clone an object to be 
    /// displayed to a user via UI elements, then record which attributes
    /// of the cloned object changed, and then reapply those attrributes
    /// back onto the original if saving changes back, and then reapply
    /// the original attributes back onto the cloned object if rolling
    /// back changes.
    /// 
    /// IMPORTANT: The implementer of this behaviour needs to be aware
    /// that the object is being cloned via deep object serialization
    /// (i.e. using the serialization attributes to ensure a complete
    /// record of the object is kept such that a UI element can bind to
    /// it) without generating new unique ids.
    /// </summary>
    [Serializable]
    public class TransactedEditOperation
    {
        /// <summary>
        /// This is the runtime type of the edited object. ApplyForwards and ApplyBackwards look
        /// properties up on it, and accept instances of it or of derived types.
        /// </summary>
        private Type m_objectType;
        private DateTime m_dateTime = DateTime.UtcNow;

        //
        // A simple struct for holding value changes
        //
        [Serializable]
        private struct ValueChanged
        {
            public object FromValue;
            public object ToValue;

            public ValueChanged(object value1, object value2)
            {
                FromValue = value1;
                ToValue = value2;
            }
        };

        //
        // Key = Property Name.
        // Value = [FromValue, ToValue]
        //
        // The declared types of both FromValue and ToValue need to be assignable to the property.
        //
        Dictionary<String, ValueChanged> m_htValuesChanged = new Dictionary<string, ValueChanged>();

        //
        // This constructor takes all the properties that existed before the transaction was started and an reference to the object that changes
        //
        public TransactedEditOperation(Dictionary<String, Object> storedValues, Object oValue)
        {
            PropertyInfo[] properties;
          
            m_objectType = oValue.GetType();

            // Get the public instance properties
            properties = m_objectType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            //
            // For each property in the target object, compare the values and store any deltas
            //
            foreach (PropertyInfo pi in properties)
            {
                // Check if we have a copy of this original property
                if (storedValues.ContainsKey(pi.Name))
                {
                    object oBeforeValue = storedValues[pi.Name];
                    // The value is read once, at construction. Later edits to oValue are not
                    // captured.
                    object oAfterValue = pi.GetValue(oValue, null);

                    // Check if both the current and previous values compare as being equal
                    if (!NullSafeEquals(oBeforeValue, oAfterValue))
                    {
                        m_htValuesChanged.Add(pi.Name, new ValueChanged(oBeforeValue, oAfterValue));
                    }
                }
            }
        }

        public IEnumerable<String> ChangedPropertyNames
        {
            get { return m_htValuesChanged.Keys; }
        }

        public int NumChanges
        {
            get { return m_htValuesChanged.Count; }
        }

        //
        // This method takes an ADDITIONAL Object of the same time and sets the corresponding values on it
        // so the changes can be applied again (to a reverted object for example)
        //
        public void ApplyForwards(object oValue)
        {
            SanityCheckObjectType(oValue);

            foreach (KeyValuePair<String, ValueChanged> kvp in m_htValuesChanged)
            {
                PropertyInfo pi = m_objectType.GetProperty(kvp.Key);

                if (null != pi)
                {
                    // The recorded reference is assigned as is, so collection values are shared
                    // between the objects, not copied.
                    pi.SetValue(oValue, kvp.Value.ToValue, null);
                }
            }
        }

        //
        // This method takes an ADDITIONAL Object of the same time and sets the corresponding values on it
        // so the changes can be reverted (to a new object for example)
        //
        public void ApplyBackwards(object oValue)
        {
            SanityCheckObjectType(oValue);

            // Properties are set in dictionary order, so setters that depend on each other may run
            // in a different order than the original edits.
            foreach (KeyValuePair<String, ValueChanged> kvp in m_htValuesChanged)
            {
                PropertyInfo pi = m_objectType.GetProperty(kvp.Key);
                if (null != pi)
                {
                    pi.SetValue(oValue, kvp.Value.FromValue, null);
                }
            }
        }

        private void SanityCheckObjectType(object oValue)
        {
            // A null oValue is rejected along with objects of an unrelated type.
            if (null == oValue || !(m_objectType.IsInstanceOfType(oValue)))
                throw new ArgumentException("Cst100_Editing::Operation <oValue> is not the type of expected object");
        }

        //
        // Returns the number of changes and the names of changed attributes
        //
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(String.Format("This transaction object holds {0} modified values\r\n", m_htValuesChanged.Count));

            foreach (KeyValuePair<String, ValueChanged> kvp in m_htValuesChanged)
            {
                sb.Append(String.Format("Value Name: {0}  OldValue: {1} NewValue: {2}\r\n", kvp.Key, kvp.Value.FromValue, kvp.Value.ToValue));
            }
            return sb.ToString();
        }

        internal static bool NullSafeEquals(object oFrom, object oTo)
        {
            if (oFrom == oTo) return true;
            // Collections are equal when their elements match in order. A different list instance
            // with the same contents counts as unchanged.
            if (oFrom is IEnumerable && oTo is IEnumerable)
                return SequenceEquals(oFrom as IEnumerable, oTo as IEnumerable);
            if (null != oFrom) return oFrom.Equals(oTo);
            return null != oTo && oTo.Equals(oFrom);
        }

        private static bool SequenceEquals(IEnumerable first, IEnumerable second)
        {
            IEnumerator firstEnum = first.GetEnumerator();
            IEnumerator secondEnum = second.GetEnumerator();
            bool firstHasMore, secondHasMore;
            while ((firstHasMore = firstEnum.MoveNext()) == (secondHasMore = secondEnum.MoveNext()))
            {
                if (!firstHasMore && !secondHasMore)
                    return true;
                // Unlike BindingHelpers, elements are compared with Object.Equals, not field by
                // field.
                if (!Object.Equals(firstEnum.Current, secondEnum.Current))
                    return false;
            }
            return false;
        }
    }
}
