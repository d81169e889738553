/*
 * Serializable holder for a From and To time pair and an hour count; nothing here checks that From
 * comes before To or ties Hours to that range.
 */
using System;
namespace MIPCommon.SharedTypes
{
    [Serializable]
    public class DashboardFilter
    {
        public DashboardFilter()
        {
        }

        private DateTime m_from;
        public DateTime From
        {
            get { return m_from; }
            set { m_from = value; }
        }

        private DateTime m_to;
        public DateTime To
        {
            get { return m_to; }
            set { m_to = value; }
        }

        private int m_hours;
        public int Hours
        {
            get { return m_hours; }
            set { m_hours = value; }
        }
    }
}
