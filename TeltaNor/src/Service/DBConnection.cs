/*
 * Wraps a SQLite connection to a route database file, whose path is the given folder joined with
 * the route filename from DataAccess. It adds open, close and transaction helpers that log errors
 * instead of throwing them. The folder constructor builds the connection string and opens the
 * connection at once, and records the result in a flag that IsOpen reports and SafeClose resets.
 * BeginSafeTransaction starts a real transaction only when the connection has none. Nested callers
 * therefore share the outer transaction, and only the wrapper that began it commits, rolls back or
 * disposes it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;

using Microsoft.Data.Sqlite;

using TeltaNor;
using TeltaNor.Utility.FileAccess;

namespace TeltaNor.Service
{
    /// <summary>
    /// Derives from SqliteConnection, so the helpers below call the base Open, Close,
    /// BeginTransaction and ConnectionString directly.
    /// </summary>
    public class DBConnection : SqliteConnection
    {

        #region properties
        /// <summary>
        /// Holds a trimmed copy of the folder passed to SafeConnect; it stays unset when that
        /// folder is null or empty.
        /// </summary>
        public string Folder { get; set; }
        /// <summary>
        /// Becomes true only when SafeConnect opens the connection; SafeClose sets it back to
        /// false.
        /// </summary>
        private bool m_bOpen;

        #endregion properties

        /// <summary>
        /// Leaves the connection string empty and the open flag false, so SafeOpen on this instance
        /// returns false until a connection string is assigned.
        /// </summary>
        public DBConnection() : base()
        {
        }

        public DBConnection(string strFolder) : base()
        {
            // Opening happens inside the constructor, and a failure does not throw, so callers
            // must check IsOpen before using the connection.
            m_bOpen = SafeConnect(strFolder);
            App.Logger.Trace(string.Format("Open db connection [{0}] [{1}]", this.ConnectionString, m_bOpen ? "1" : "0"));
        }

        #region Connection handling

        /// <summary>
        /// Connects to a database file.
        /// </summary>
        protected virtual bool SafeOpen() 
        {
            bool bResult = false;

            // With no connection string, no open is attempted and the result stays false.
            if (!string.IsNullOrEmpty(this.ConnectionString))
            {
                try
                {
                    base.Open();
                    // Success is read back from the connection state rather than assumed because
                    // Open returned.
                    bResult = this.State == ConnectionState.Open;
                }
                catch (Exception oEx)
                {
                    // Any open error is logged and reported as false, so callers get a single
                    // boolean outcome.
                    bResult = false;
                    App.Logger.LogException(oEx);
                }
            }

            return bResult;
         }

        /// <summary>
        /// Closes a database connection.
        /// </summary>
        public virtual void SafeClose()
        {
            App.Logger.Trace("Close db connection [" + this.ConnectionString + "]");
            // After a cancel, it might be necessary to try to close the already opened DB-connection.
            // In this case the state is Open or Connecting or Executing or Fetching.
            if ((this.State & ConnectionState.Open) == ConnectionState.Open ||
            (this.State & ConnectionState.Connecting) == ConnectionState.Connecting ||
            (this.State & ConnectionState.Executing) == ConnectionState.Executing ||
            (this.State & ConnectionState.Fetching) == ConnectionState.Fetching)
            {
                base.Close();
            }
            // Clearing the string means a later SafeOpen on this instance returns false until
            // SafeConnect builds a new one.
            this.ConnectionString = null;

            m_bOpen = false;
        }

        protected virtual bool SafeConnect(string strFolder)
        {
            bool bResult = false;

            if (!string.IsNullOrEmpty(strFolder))
            {
                Folder = strFolder.Trim();

                // A new DataAccess supplies the route database filename that is appended to the
                // folder to form the DataSource.
                DataAccess oDA = new DataAccess();
                SqliteConnectionStringBuilder oCsb = new SqliteConnectionStringBuilder();
                oCsb.DataSource = Path.Combine(strFolder, oDA.RouteFilename);
                // No pooled connection may outlive a route folder that is deleted and made again.
                oCsb.Pooling = false;
                this.ConnectionString = oCsb.ConnectionString;

                // Opens with the string just built; the returned value becomes what IsOpen
                // reports.
                bResult = SafeOpen();
            }

            return bResult;
        }

        public bool IsOpen()
        {
            return m_bOpen;
        }

        #endregion Connection handling

        #region Transaction handling

        /// <summary>
        /// True while the connection tracks a transaction begun on it.
        /// </summary>
        protected bool InTransaction()
        {
            return (this.Transaction != null);
        }

        /// <summary>
        /// Getter class for database query.
        /// </summary>
        public SqliteTransaction SafeTransaction
        {
            get
            {
                return this.Transaction;
            }
        }

        /// <summary>
        /// When a transaction is already active, the wrapper receives null and owns nothing. For
        /// example, an outer call starts transaction T and an inner call returns a wrapper around
        /// null. The inner Commit then does nothing, and only the outer Commit makes T permanent.
        /// </summary>
        public DBTransaction BeginSafeTransaction()
        {
            return new DBTransaction(this, InTransaction() ? null : BeginTransaction());
        }
        /// <summary>
        /// Follows the same nesting rule; the isolation level takes effect only when a new
        /// transaction is actually begun.
        /// </summary>
        public DBTransaction BeginSafeTransaction(IsolationLevel isolationLevel)
        {
            return new DBTransaction(this, InTransaction() ? null : BeginTransaction(isolationLevel));
        }

        #endregion Transaction handling
    }

    #region DBTransaction

    /// <summary>
    /// Scoped handle meant for a using block. It acts only on the transaction it was given, which
    /// is null when it joined one already running.
    /// </summary>
    public class DBTransaction : IDisposable
    {
        /// <summary>
        /// Database connection class.
        /// </summary>
        protected DBConnection Connection { get; private set; }

        /// <summary>
        /// Use to handle transaction.
        /// </summary>
        protected SqliteTransaction Transaction { get; private set; }
        /// <summary>
        /// Getter class for database query.
        /// </summary>
        public SqliteTransaction SafeTransaction
        {
            get
            {
                // Returns the connection's current transaction even when this wrapper holds null,
                // so nested code can still bind its commands to the outer transaction.
                return Connection.SafeTransaction;
            }
        }

        /// <summary>
        /// Checker for this object if it has been disposed.
        /// </summary>
        private bool IsDisposed { get; set; }

        #region Constructor and Destructor

        public DBTransaction(DBConnection oConnection, SqliteTransaction oTransaction)
        {
            Connection = oConnection;
            Transaction = oTransaction;
        }

        /// <summary>
        /// Forwarding Commit to Transaction.
        /// </summary>
        public void Commit()
        {
            // A null transaction means this wrapper joined an outer one, so committing is left to
            // the wrapper that owns it.
            if (Transaction != null)
            {
                Transaction.Commit();
            }
        }

        public void Rollback()
        {
            // Like Commit, this does nothing for a wrapper that joined an outer transaction.
            if (Transaction != null)
            {
                Transaction.Rollback();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup is complete here, so the runtime is told not to finalize this object.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            // A second Dispose call returns here without touching the transaction again.
            if (IsDisposed)
            {
                return;
            }

            // Only an owned transaction is disposed, so a nested wrapper leaving scope leaves the
            // outer transaction running.
            if (bDisposing && (Transaction != null))
            {
                Transaction.Dispose();
            }

            IsDisposed = true;
        }
        #endregion Constructor and Destructor

        #endregion DBTransaction
    }
}
