/*
 * Serializable set of settable properties describing one subsystem: its type and status enums,
 * status text, description, a node key, a parent key and an arbitrary user object. It does no
 * checking and sends no change notices. A new instance holds null strings and default enum values.
 */
using System;
using MIPCommon.Domain;

namespace MIPCommon.SharedTypes
{
    [Serializable]
    public class SystemStatusSummary
    {
        private ESubsystemType m_subsystemType;
        private string m_strNodeKey;
        private string m_strParentKey;
        private string m_strSystemDescription;
        private string m_strStatus;
        private object m_userState;
        private ESubsystemStatus m_subsystemStatus;

        public SystemStatusSummary()
        {
        }

        public ESubsystemType SubsystemType
        {
            get
            {
                return m_subsystemType;
            }
            set
            {
                m_subsystemType = value;
            }
        }

        /// <summary>
        /// NodeKey and ParentKey are plain strings, and nothing checks that a parent key matches
        /// any other instance.
        /// </summary>
        public string NodeKey
        {
            get
            {
                return m_strNodeKey;
            }
            set
            {
                m_strNodeKey = value;
            }
        }

        public string ParentKey
        {
            get
            {
                return m_strParentKey;
            }
            set
            {
                m_strParentKey = value;
            }
        }

        public string SystemDescription
        {
            get
            {
                return m_strSystemDescription;
            }
            set
            {
                m_strSystemDescription = value;
            }
        }

        public string SubsystemStatusText
        {
            get
            {
                return m_strStatus;
            }
            set
            {
                m_strStatus = value;
            }
        }

        public ESubsystemStatus SubsystemStatus
        {
            get
            {
                return m_subsystemStatus;
            }
            set
            {
                m_subsystemStatus = value;
            }
        }
        
        /// <summary>
        /// Because the class is marked Serializable, binary serialization of an instance fails
        /// unless the object stored here is itself serializable.
        /// </summary>
        public object UserState
        {
            get
            {
                return m_userState;
            }
            set
            {
                m_userState = value;
            }
        }
    }
}
