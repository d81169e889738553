/*
 * Describes a receiver node and the receiver tasks it runs, where each task pairs a numeric task
 * ID and a receiver name with an endpoint binding. ReceiverNodeConfiguration stores host and
 * service names, a multiprocessor flag, an encryption key string and separate lists of local
 * addresses, listener endpoints and tasks. Duplicate builds a copy field by field, cloning each
 * binding and prefixing names with "Copy of ". ReceiverTaskConfiguration exposes its endpoint's
 * address and port as flat properties.
 */
using System.Collections.Generic;
using System.Net;
using System.Xml.Serialization;
using MIPCommon.Binding;

namespace MIPCommon.SystemConfiguration
{
    using System;

    #region class ReceiverNodeConfigurationMemento
    /// <remarks/>
    [Serializable]
    public class ReceiverNodeConfiguration : BaseNodeConfiguration
    {
        private string m_strIPFastEncryptionKey = null;
        /// <summary>
        /// Defaults to true, so a node counts as multiprocessor unless its configuration says
        /// otherwise.
        /// </summary>
        private bool m_bMultiProcessor = true;

        [CloneByValue]
        private List<ReceiverTaskConfiguration> m_receiverTasks = new List<ReceiverTaskConfiguration>();

        [CloneByValue]
        protected List<EndpointBinding> m_listenerEndpoints = new List<EndpointBinding>();

        [CloneByValue]
        protected List<EndpointBinding> m_localIPAddresses = new List<EndpointBinding>();

        /// <summary>
        /// Stores the caller's list reference for LocalIPAddresses; the listener and task lists
        /// start out empty.
        /// </summary>
        public ReceiverNodeConfiguration(string strNodeName, string strHostName, List<EndpointBinding> localIPAddresses)
            : base(strNodeName)
        {
            LocalIPAddresses = localIPAddresses;
            HostName = strHostName;
        }

        public ReceiverNodeConfiguration()
        {
        }

        [XmlIgnore] public override ENodeType NodeType => ENodeType.ReceiverNode;

        public string HostName { get; set; }

        public virtual string ServiceName { get; set; }

        public List<ReceiverTaskConfiguration> ReceiverTasks {
            get => m_receiverTasks;
            set => m_receiverTasks = value;
        }

        public bool IsMultiProcessor {
            get => m_bMultiProcessor;
            set => m_bMultiProcessor = value;
        }

        public string IPFastEncryptionKey
        {
            get => m_strIPFastEncryptionKey;
            set => m_strIPFastEncryptionKey = value;
        }

        public List<EndpointBinding> ListenerEndPoints {
            get => m_listenerEndpoints;
            set => m_listenerEndpoints = value;
        }

        public List<EndpointBinding> LocalIPAddresses {
            get => m_localIPAddresses;
            set => m_localIPAddresses = value;
        }

        public List<IPEndPoint> GetListenerIPEndPoints()
        {
            // One IPEndPoint per listener binding, in order, each produced by
            // EndpointBinding.ToIPEndpoint.
            return m_listenerEndpoints.ConvertAll(binding => binding.ToIPEndpoint());
        }

        public override BaseNodeConfiguration Duplicate()
        {
            // Builds the copy by hand with a new Guid and a prefixed name, so "Rx1" becomes "Copy
            // of Rx1", and duplicating that copy gives "Copy of Copy of Rx1".
            var node = new ReceiverNodeConfiguration
            {
                ID = Guid.NewGuid(),
                Name = "Copy of " + Name,
                ServiceName = ServiceName,
                HostName = HostName,
                IsMultiProcessor = IsMultiProcessor,
                IPFastEncryptionKey = IPFastEncryptionKey
            };
            // Each binding is added as the result of its own Clone call rather than as the
            // original reference.
            foreach (var local in LocalIPAddresses)
            {
                node.LocalIPAddresses.Add((EndpointBinding)local.Clone());
            }
            foreach (var listener in ListenerEndPoints)
            {
                node.ListenerEndPoints.Add((EndpointBinding)listener.Clone());
            }

            foreach (var task in ReceiverTasks)
            {
                // Task IDs are kept, so the copied tasks report the same oID values as the
                // originals; receiver names get the same "Copy of " prefix as the node.
                node.ReceiverTasks.Add(new ReceiverTaskConfiguration
                {
                    EndPoint = (EndpointBinding) task.EndPoint.Clone(),
                    ReceiverName = "Copy of " + task.ReceiverName,
                    TaskID = task.TaskID
                });
            }

            return node;
        }
    }
    #endregion

    #region class ReceiverTaskConfigurationMemento
    /// <remarks/>
    [Serializable]
    public class ReceiverTaskConfiguration : AbstractMementoEditableObject
    {
        private uint m_nTaskID;
        private string m_strReceiverName = "";
        private EndpointBinding m_endPoint = new EndpointBinding();

        public ReceiverTaskConfiguration()
        {
        }

        public ReceiverTaskConfiguration(uint nTaskID, string strReceiverName, EndpointBinding endpointBinding)
        {
            m_nTaskID = nTaskID;
            m_strReceiverName = strReceiverName;
            m_endPoint = endpointBinding;
        }

        /// <summary>
        /// The key is the task ID; the setter discards any value, so the ID can change only through
        /// TaskID.
        /// </summary>
        [XmlIgnore] public override object oID {
            get => m_nTaskID;
            set { }
        }

        /// <remarks/>
        public uint TaskID {
            get => m_nTaskID;
            set => m_nTaskID = value;
        }

        /// <remarks/>
        public string ReceiverName {
            get => m_strReceiverName;
            set => m_strReceiverName = value;
        }

        public EndpointBinding EndPoint {
            get => m_endPoint;
            set => m_endPoint = value;
        }

        /// <summary>
        /// Kept out of XML because EndPoint already carries these values; this property and PortNo
        /// read and write through m_endPoint, so EndPoint must not be null.
        /// </summary>
        [XmlIgnore]
        public string IPAddress
        {
            get => m_endPoint.IPAddress;
            set => m_endPoint.IPAddress = value;
        }

        [XmlIgnore]
        public int PortNo
        {
            get => m_endPoint.PortNo;
            set => m_endPoint.PortNo = value;
        }
    }
    #endregion
}
