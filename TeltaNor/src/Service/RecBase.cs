/*
 * Base for record classes that add, update, delete, find and list items of type T over a
 * DBConnection that the caller supplies. It also offers helpers that trace the connection string
 * and command text under the subclass's type name.
 */
using System;
using System.Collections.Generic;

namespace TeltaNor.Service
{
    public abstract class RecBase<T> : IRec<T>
    {
        /// <summary>
        /// Set once by the subclass constructor; RecBase itself neither opens nor closes this
        /// connection.
        /// </summary>
        protected readonly DBConnection m_oDBConnection;
        public abstract bool AddItem(T item);
        public abstract bool UpdateItem(T item);
        public abstract bool DeleteItem(T item);
        public abstract T GetItem(Guid gPK);
        public abstract IEnumerable<T> GetItems(string strFilter = "", params object[] args);
        public abstract bool FindItem(Guid gPK);

        protected RecBase(DBConnection oDbConnection)
        {
            m_oDBConnection = oDbConnection;
        }
        protected void TraceDbConnection(DBConnection oDbConnection)
        {
            // A null connection or an empty connection string logs a placeholder text instead of
            // failing.
            App.Logger.Trace(string.Format("<{0}> DBConnection: <{1}>", GetType().Name, oDbConnection != null && !string.IsNullOrEmpty(oDbConnection.ConnectionString) ? oDbConnection.ConnectionString : "Connection string empty"));
        }
        protected void TraceDbCommand(Microsoft.Data.Sqlite.SqliteCommand oDbCommand)
        {
            // Same rule for commands: a null command or empty command text logs a placeholder.
            App.Logger.Trace(string.Format("<{0}> DbCommand: <{1}>", GetType().Name, oDbCommand != null && !string.IsNullOrEmpty(oDbCommand.CommandText) ? oDbCommand.CommandText : "Command text empty"));
        }
    }
}
