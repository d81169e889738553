/*
 * Immutable record pairing a CID event category number with its transition class and a
 * description; all three are fixed in the constructor and exposed read-only.
 */
namespace MIPCommon.ASMessages
{
    public class CIDEventCategory
    {
        /// <summary>
        /// Stored exactly as passed, with no range check on the category number.
        /// </summary>
        private ushort m_category;
        private CIDTransitionClass m_transType;
        private string m_strDescription;

        public CIDEventCategory(ushort category, CIDTransitionClass transitionType, string categoryDescription)
        {
            m_category = category;
            m_transType = transitionType;
            m_strDescription = categoryDescription;
        }

        public ushort CategoryCode
        {
            get { return m_category; }
        }

        public CIDTransitionClass TransitionType
        {
            get { return m_transType; }
        }

        public string CategoryDescription
        {
            get { return m_strDescription; }
        }
    }
}
