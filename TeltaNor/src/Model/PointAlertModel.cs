namespace TeltaNor.Model
{
    using System;
    using System.Collections.Generic;

    using TeltaNor.Service;
    using TeltaNor.Utility;

    /// <summary>
    /// Loads the alert note of one measurement point; only the first matching note is kept.
    /// </summary>
    public class PointAlertModel
    {
        private Guid PointPK { get; set; } = Guid.Empty;
        /// <summary>
        /// point alert
        /// </summary>
        public string PointAlert { get; private set; } = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointAlertModel"/> class.
        /// Initializer
        /// </summary>
        /// <param name="gPoint">
        /// The g point.
        /// </param>
        public PointAlertModel(Guid gPoint)
        {
            this.PointPK = gPoint;
        }

        /// <summary>
        /// Gets a value indicating whether HasAlert
        /// </summary>
        public bool HasAlert { get; private set; }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="oDBConnection">
        /// The o db connection.
        /// </param>
        public void Load(DBConnection oDBConnection)
        {
            // An empty key is rejected before any query, and that exception is not logged.
            if (this.PointPK.Equals(Guid.Empty))
            {
                throw (new Exception("Point PK is blank."));
            }

            try
            {
                // A null or closed connection leaves HasAlert false without error.
                if (oDBConnection != null)
                {
                    if (oDBConnection.IsOpen())
                    {
                        var oalertdata = new RecPointNote(oDBConnection).GetItems(string.Format($"WHERE gRoute = $0 AND nType = $1"), this.PointPK.ToString(), ObjDefUtility.PointNote_Alert);
                        var oaList = oalertdata as List<tblPointNoteModel>;
                        if (oaList != null)
                        {
                            foreach (var oItem in oaList)
                            {
                                // Only the first row returned is used; any further alert notes are
                                // ignored.
                                this.PointAlert = oItem.szNote;
                                this.HasAlert = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, unlike the image and instruction
                // loaders, which swallow it. Rethrowing with throw ex resets the stack trace.
                App.Logger.LogException(ex);
                throw ex;
            }
        }
    }
}
