/*
 * Wraps an IDbCommand and forwards each member to it. Connection and Transaction remember the
 * object they were given, but when a DBConnectionProxy or DBTransactionProxy is supplied they hand
 * the inner command the wrapped connection or transaction instead. The execute methods are
 * virtual, so a subclass can override them to act around each execution.
 */
using System.Data;
using System.Security.Permissions;



namespace MIPCommon.Replication
{
    public class DBCommandProxy : IDbCommand
    {
        IDbCommand m_dbCommand;
        public DBCommandProxy(IDbCommand dbCommand)
        {
            m_dbCommand = dbCommand;
        }

        public void Cancel()
        {
            m_dbCommand.Cancel();
            return;
        }

        public string CommandText
        {
            get { return m_dbCommand.CommandText; }
            set { m_dbCommand.CommandText = value; }
        }

        public int CommandTimeout
        {
            get
            {
                return m_dbCommand.CommandTimeout;
            }
            set { m_dbCommand.CommandTimeout = value; }
        }
        public CommandType CommandType
        {
            get { return m_dbCommand.CommandType; }
            set { m_dbCommand.CommandType = value; }
        }

        IDbConnection m_dbConnection = null;
        /// <summary>
        /// The getter returns the value as it was set, which may be the proxy, while the inner
        /// command holds the unwrapped connection.
        /// </summary>
        public IDbConnection Connection
        {
            get { return m_dbConnection; }
            set
            {
                m_dbConnection = value;

                //If our wrapper class for the database connection was used, substitute the wrapped connection. 
                if (value is DBConnectionProxy)
                    value = ((DBConnectionProxy)value).WrappedConnection;

                m_dbCommand.Connection = value;
            }
        }

        public IDbDataParameter CreateParameter()
        {
            return m_dbCommand.CreateParameter();
        }

        /// <summary>
        /// Runs on the inner command, which already holds the unwrapped connection and transaction
        /// from the setters.
        /// </summary>
        public virtual int ExecuteNonQuery()
        {
            return m_dbCommand.ExecuteNonQuery();
        }

        public virtual IDataReader ExecuteReader(CommandBehavior behavior)
        {
            return m_dbCommand.ExecuteReader(behavior);
        }

        public virtual IDataReader ExecuteReader()
        {
            return m_dbCommand.ExecuteReader();

        }

        public virtual object ExecuteScalar()
        {
            return m_dbCommand.ExecuteScalar();
        }

        /// <summary>
        /// Returns the inner command's own collection, so parameters added through it go straight
        /// to the wrapped command.
        /// </summary>
        public IDataParameterCollection Parameters
        {
            get { return m_dbCommand.Parameters; }
        }
        public void Prepare()
        {
            m_dbCommand.Prepare();
            return;
        }

        IDbTransaction m_dbTransaction = null;
        /// <summary>
        /// As with Connection, the getter returns what was set, and the inner command receives the
        /// unwrapped transaction.
        /// </summary>
        public IDbTransaction Transaction
        {
            get { return m_dbTransaction; }
            set
            {
                m_dbTransaction = value;

                //If our wrapper class for the database transaction was used, substitute the wrapped transaction. 
                if (value is DBTransactionProxy)
                    value = ((DBTransactionProxy)value).WrappedTransaction;

                m_dbCommand.Transaction = value;
            }
        }

        public UpdateRowSource UpdatedRowSource
        {
            get { return m_dbCommand.UpdatedRowSource; }
            set { m_dbCommand.UpdatedRowSource = value; }
        }

        /// <summary>
        /// Disposes only the wrapped command; the stored connection and transaction are not
        /// touched.
        /// </summary>
        public void Dispose()
        {
            m_dbCommand.Dispose();
        }
    }
}
