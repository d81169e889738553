/*
 * Two read-only value holders each pair a numeric code with a classification and a description.
 * One is for event codes with their data type, the other for event categories with their
 * transition class. The private fields are set only in the constructors and exposed through
 * get-only properties, with no validation, so a null description or any ushort code passes through
 * unchanged.
 */
namespace MIPCommon.ASMessages
{
    public class CIDEventCode
    {
        private ushort m_EventCode;
        private CIDDataType m_CIDDataType;
        private string m_EventDescription;

        public CIDEventCode(ushort eventCode, CIDDataType cidDataType, string eventDescription)
        {
            m_EventCode = eventCode;
            m_EventDescription = eventDescription;
            m_CIDDataType = cidDataType;
        }

        public ushort Code
        {
            get { return m_EventCode; }
        }
        public CIDDataType DataType
        {
            get { return m_CIDDataType; }
        }
        public string Description
        {
            get { return m_EventDescription; }
        }
    }

    public class CIDEventCategory
    {
        private ushort m_Category;
        private CIDTransitionClass m_TransitionType;
        private string m_CategoryDescription;

        /// <summary>
        /// Category code, transition class and description are stored exactly as passed, with no
        /// range check on the code.
        /// </summary>
        public CIDEventCategory(ushort category, CIDTransitionClass transitionType, string categoryDescription)
        {
            m_Category = category;
            m_TransitionType = transitionType;
            m_CategoryDescription = categoryDescription;
        }

        public ushort CategoryCode
        {
            get { return m_Category; }
        }
        public CIDTransitionClass TransitionType
        {
            get { return m_TransitionType; }
        }
        public string CategoryDescription
        {
            get { return m_CategoryDescription; }
        }
    }
}
