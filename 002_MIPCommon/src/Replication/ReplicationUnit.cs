/*
 * Captures the text and parameters of a SQL command as bytes so the command can be logged and
 * replayed against another database. The IDbCommand constructor serializes the parameters with
 * BinaryFormatter. CreateTransactionLogCommand writes the text and those bytes into
 * Replication_Transaction_Log, and CreateUpdateCommand later rebuilds an executable command by
 * deserializing them. DbIDFrom and DbIDTo are set only by the four-argument constructor or the
 * setters.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using IXLAVO.SkyCommand.DTO;


namespace MIPCommon.Replication
{
    /// <summary>
    /// A serializable object representation of the essential elements of a command sent to the Database Schema
    /// This is stored in the npi_Repl database so that it can be sent to the various Replication Targets
    /// </summary>
    [Serializable]
    public class ReplicationUnit
    {
		string m_strSqlCommand;
		byte[] m_serializedParameters;
		Guid m_dbIDFrom;
		Guid m_dbIDTo;

		/// <summary>
		/// Leaves DbIDFrom and DbIDTo at Guid.Empty.
		/// </summary>
		public ReplicationUnit(IDbCommand cmd)
		{
			m_strSqlCommand = cmd.CommandText;
			m_serializedParameters = convertDataParametersToByteArray(cmd.Parameters);
		}

		public ReplicationUnit(string strSQL, byte[] serializedParameters, Guid dbIDFrom, Guid dbIDTo)
		{
			m_dbIDFrom = dbIDFrom;
			m_dbIDTo = dbIDTo;
			m_strSqlCommand = strSQL;
			m_serializedParameters = serializedParameters;  
		}

		public Guid DbIDFrom
		{
			get { return m_dbIDFrom; }
			set { m_dbIDFrom = value; }
		}

		public Guid DbIDTo
		{
			get { return m_dbIDTo; }
			set { m_dbIDTo = value; }
		}

		/// <summary>
		/// Copies each parameter into a SerializableDataParameter and binary-serializes the whole
		/// list, so the bytes can be read back only through DeserializeParameters.
		/// </summary>
		private byte[] convertDataParametersToByteArray(IDataParameterCollection parameters)
		{
			List<SerializableDataParameter> save = new List<SerializableDataParameter>();
			foreach(IDataParameter dp in parameters)
			{
				save.Add(new SerializableDataParameter(dp));
			}

			using (MemoryStream memStream = new MemoryStream())
			{
				BinaryFormatter binForm = new BinaryFormatter();
				binForm.Serialize(memStream, save);
				byte[] serialized = memStream.ToArray();
				memStream.Close();
				return serialized;
			}
		}

		/// <summary>
		/// Expects bytes made by convertDataParametersToByteArray; other data makes BinaryFormatter
		/// throw or the cast fail with InvalidCastException. It uses no instance state.
		/// </summary>
		public List<SerializableDataParameter> DeserializeParameters(byte[] data)
		{
			MemoryStream memStream = new MemoryStream(data);
			try
			{
				BinaryFormatter binForm = new BinaryFormatter();
				List<SerializableDataParameter> deserialized = (List<SerializableDataParameter>)binForm.Deserialize(memStream);
				memStream.Close();
				return deserialized;
			}
			finally
			{
				if (memStream != null)
					((IDisposable)memStream).Dispose();
			}
		}

		/// <summary>
		/// Builds the command on the given connection with the stored text and one parameter per
		/// saved entry, in saved order; assigning a transaction and opening the connection are left
		/// to the caller.
		/// </summary>
		public IDbCommand CreateUpdateCommand(IDbConnection connection)
		{
			IDbCommand com = connection.CreateCommand();
			com.CommandText = m_strSqlCommand;
			foreach (SerializableDataParameter sdp in this.DeserializeParameters(m_serializedParameters))
			{
				IDbDataParameter idp = com.CreateParameter();
				sdp.FillParameter(idp);
				com.Parameters.Add(idp);
			}
			return com;
		}

		public IDbCommand CreateTransactionLogCommand(IDbConnection dbConnection, 
			Guid transactionID,
			string strSrcDBName, string strReplDBName) 
		{
			IDbCommand com = dbConnection.CreateCommand();

			// The two database names go into the command text, not into parameters. Each subquery
			// reads the 'Database ID' row from that database's Configuration table, so both
			// databases must be reachable from this connection. DbIDFrom and DbIDTo are not used
			// here.
			string strCommandText = string.Format(@"INSERT INTO Replication_Transaction_Log
([ID], [TransactionID], [Command] ,[Parameters], [SrcDatabaseID], [ReplDatabaseID])
VALUES(@ID, @TransactionID, @Command, @Parameters, 
(SELECT ConfigurationID FROM {0}..Configuration WHERE ConfigurationName = 'Database ID'),
(SELECT ConfigurationID FROM {1}..Configuration WHERE ConfigurationName = 'Database ID')
) ",
				strSrcDBName,
				strReplDBName);

			com.CommandText = strCommandText;

			// Each call gives the log row a new GUID, while transactionID is stored exactly as
			// passed.
			IDbDataParameter idGUID = com.CreateParameter();
			idGUID.ParameterName = "@ID";
			idGUID.Value = Guid.NewGuid();
			com.Parameters.Add(idGUID);

			IDbDataParameter transGUID = com.CreateParameter();
			transGUID.ParameterName = "@TransactionID"; 
			transGUID.Value = transactionID;
			com.Parameters.Add(transGUID);

			IDbDataParameter commandParam = com.CreateParameter();
			commandParam.ParameterName = "@Command"; 
			commandParam.Value = m_strSqlCommand;
			int index = com.Parameters.Add(commandParam);

			IDbDataParameter serializedData = com.CreateParameter();
			serializedData.ParameterName = "@Parameters"; 
			serializedData.Value = m_serializedParameters;
			int index2 = com.Parameters.Add(serializedData);

			return com;
		}
    }
}
