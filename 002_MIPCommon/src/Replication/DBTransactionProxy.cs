/*
 * Wraps an IDbTransaction and forwards Commit, Rollback and Dispose to it, and WrappedTransaction
 * lets DBCommandProxy pass the real transaction to its inner command.
 */
using System.Data;
using System.Security.Permissions;



namespace MIPCommon.Replication
{
    public class DBTransactionProxy : IDbTransaction
    {
        IDbTransaction m_dbTransaction;
        public DBTransactionProxy(IDbTransaction dbTransaction)
        {
            m_dbTransaction = dbTransaction;
        }

        public IDbTransaction WrappedTransaction
        {
            get { return m_dbTransaction; }
        }


        public virtual void Commit()
        {
            m_dbTransaction.Commit();
            return;
        }
        /// <summary>
        /// Returns whatever connection the wrapped transaction reports.
        /// </summary>
        public virtual IDbConnection Connection
        {
            get { return m_dbTransaction.Connection; }
        }

        public virtual IsolationLevel IsolationLevel
        {
            get { return m_dbTransaction.IsolationLevel; }
        }

        public virtual void Rollback()
        {
            m_dbTransaction.Rollback();
        }

        public virtual void Dispose()
        {
            m_dbTransaction.Dispose();
        }
    }
}
