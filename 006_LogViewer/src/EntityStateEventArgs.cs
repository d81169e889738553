using System;
using MIPCommon.SharedTypes;

namespace LogViewer
{
    /// <summary>
    /// One entity's new state (output, zone or partition) reported by the panel.
    /// </summary>
    public class EntityStateEventArgs : EventArgs
    {
        public EntityStateEventArgs(EntityStateInfo entity)
        {
            Entity = entity;
        }

        public EntityStateInfo Entity { get; private set; }

        /// <summary>
        /// The same entity, as the action controls name it.
        /// </summary>
        public EntityStateInfo ActionOutputStatus { get { return Entity; } }
    }
}
