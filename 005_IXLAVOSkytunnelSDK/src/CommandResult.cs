/*
 * Pairs a CommandResults outcome with a free-text Description; both properties store and return
 * values without any checks.
 */
using System.Xml.Serialization;

namespace IXLAVO.Skytunnel.SDK
{
    public class CommandResult
    {
        CommandResults m_Result;
        string m_Description;

        /// <summary>
        /// Description stays null until it is set.
        /// </summary>
        public CommandResult(){}

        public CommandResults Result 
        { 
            get { return m_Result; }
            set { m_Result = value; }
        }

        public string Description 
        { 
            get { return m_Description; }
            set { m_Description = value; }
        }
    }
}
