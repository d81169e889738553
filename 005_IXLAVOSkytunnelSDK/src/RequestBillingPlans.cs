/*
 * Carries a single ProcessorID Guid for a billing-plan request; it stays Guid.Empty until
 * assigned.
 */
using System;
using System.Xml.Serialization;

namespace IXLAVO.Skytunnel.SDK 
{
    public class RequestBillingPlans
    {
        Guid m_ProcessorID;

        public RequestBillingPlans()
        {
        }

        public Guid ProcessorID
        {
            get { return m_ProcessorID; }
            set { m_ProcessorID = value; }
        }
    }
}
