/*
 * Persists a processor's GUID, host name and heartbeat time as one NHibernate-mapped ServerInfo
 * row.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    [Serializable]
    [Class(Table = "ServerInfo")]
    public class ServerInfo
    {
        public ServerInfo()
        {
        }

        /// <summary>
        /// The native generator leaves ID to the database, which assigns it on insert.
        /// </summary>
        [Generator(1, Class = "native")]
        [Id(0, Name = "ID")]        
        public virtual int ID { get; set; }

        [Property]
        public virtual System.Guid ProcessorID { get; set; }
        [Property]
        public virtual string HostName { get; set; }
        [Property]
        public virtual System.DateTime Heartbeat { get; set; }
    }
}
