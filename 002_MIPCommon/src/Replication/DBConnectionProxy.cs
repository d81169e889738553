/*
 * Wraps an IDbConnection and forwards each member to it, while WrappedConnection exposes the inner
 * connection so that DBCommandProxy can give the real connection to a wrapped command.
 */
using System.Data;
using System.Security.Permissions;


namespace MIPCommon.Replication
{
    /// <summary>
    /// Wraps a database connection
    /// </summary>
    public class DBConnectionProxy : IDbConnection
    {
        IDbConnection m_dbConnection;
        public DBConnectionProxy(IDbConnection dbConnection)
        {
            m_dbConnection = dbConnection;
        }

        public IDbConnection WrappedConnection
        {
            get { return m_dbConnection; }
        }

        /// <summary>
        /// Virtual so a subclass can override it; the transaction returned is the inner
        /// connection's own and is not wrapped in a DBTransactionProxy.
        /// </summary>
        public virtual IDbTransaction BeginTransaction(IsolationLevel il)
        {
            return m_dbConnection.BeginTransaction(il);
        }

        public virtual IDbTransaction BeginTransaction()
        {
            return m_dbConnection.BeginTransaction();
        }

        public void ChangeDatabase(string databaseName)
        {
            m_dbConnection.ChangeDatabase(databaseName);
            return;
        }

        public void Close()
        {
            m_dbConnection.Close();
            return;
        }

        public string ConnectionString
        {
            get { return m_dbConnection.ConnectionString; }
            set { m_dbConnection.ConnectionString = value; }
        }

        public int ConnectionTimeout
        {
            get { return m_dbConnection.ConnectionTimeout; }
        }

        /// <summary>
        /// Returns the inner connection's command as it is, not wrapped in a DBCommandProxy.
        /// </summary>
        public virtual IDbCommand CreateCommand()
        {
            return m_dbConnection.CreateCommand();
        }

        public string Database
        {
            get { return m_dbConnection.Database; }
        }

        public virtual void Open()
        {
            m_dbConnection.Open();
            return;
        }

        public ConnectionState State
        {
            get { return m_dbConnection.State; }
        }

        /// <summary>
        /// Disposing the proxy also disposes the wrapped connection.
        /// </summary>
        public void Dispose()
        {
            m_dbConnection.Dispose();
        }
    }
}
