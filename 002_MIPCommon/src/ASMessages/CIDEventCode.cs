/*
 * Immutable record of a CID event code, the type of data it carries and its description, all set
 * once by the constructor and read back through getters.
 */
namespace MIPCommon.ASMessages
{
    public class CIDEventCode
    {
        /// <summary>
        /// Holds a number despite its prefix; Code returns it unchanged.
        /// </summary>
        private ushort m_strCode;
        private CIDDataType m_dataType;

        private string m_strDescription;

        public CIDEventCode(ushort eventCode, CIDDataType cidDataType, string eventDescription)
        {
            m_strCode = eventCode;
            m_strDescription = eventDescription;
            m_dataType = cidDataType;
        }

        public ushort Code
        {
            get { return m_strCode; }
        }

        public CIDDataType DataType
        {
            get { return m_dataType; }
        }

        public string Description
        {
            get { return m_strDescription; }
        }
    }
}
