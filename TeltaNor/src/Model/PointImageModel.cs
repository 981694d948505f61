/*
 * Loads one regular image attached to a point and exposes it as a byte array. Load fetches the
 * point's file records and, for each file in turn, queries that file's data records of the regular
 * image type. The first record with data is copied into PointImage, HasImage is set, and the
 * search stops. A blank point key throws before any query. A null or closed connection leaves the
 * model empty. Errors during the queries are logged and not passed on, so the model keeps whatever
 * it had set by then.
 */
using System;
using System.Collections.Generic;

namespace TeltaNor.Model
{
    using TeltaNor.Resources.RESX;
    using TeltaNor.Service;
    using TeltaNor.Utility;

    using Xamarin.Forms;

    public class PointImageModel
    {
        private Guid PointPK { get; set; } = Guid.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointImageModel"/> class.
        /// Initializer
        /// </summary>
        /// <param name="gPoint">
        /// The g point.
        /// </param>
        public PointImageModel(Guid gPoint)
        {
            this.PointPK = gPoint;
        }

        /// <summary>
        /// Gets the point image
        /// </summary>
        public System.Byte[] PointImage { get; private set; }

        /// <summary>
        /// Gets a value indicating whether HasImage
        /// </summary>
        public bool HasImage { get; private set; }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="oDBConnection">
        /// The o db connection.
        /// </param>
        public void Load(DBConnection oDBConnection)
        {
            // An empty key is rejected before the try block, so this is the one failure Load
            // raises to its caller; later failures are only logged.
            if (this.PointPK.Equals(Guid.Empty))
            {
                throw (new Exception("Point PK is blank."));
            }

            try
            {
                if (oDBConnection != null)
                {
                    if (oDBConnection.IsOpen())
                    {
                        var opfList = new RecPointFile(oDBConnection).GetItems(string.Format($"WHERE gRoute = $0"), this.PointPK.ToString());
                        var oFlist = opfList as List<tblPointFileModel>;
                        if (oFlist != null)
                        {
                            // The outer loop stops once an image is found, so the first match wins.
                            var bFound = false;
                            foreach (var oItem in oFlist)
                            {
                                if (bFound)
                                {
                                    break;
                                }

                                // Each file is followed through its gPointFileData key, and only
                                // its data records of the regular image type are requested.
                                var odataList = new RecPointFileData(oDBConnection).GetItems(string.Format($"WHERE gPK = $0 AND nType = $1"), 
                                    oItem.gPointFileData.ToString(),
                                    ObjDefUtility.ExtFileType_RegularImage);
                                var oList = odataList as List<tblPointFileDataModel>;
                                if (oList != null)
                                {
                                    foreach (var item in oList)
                                    {
                                        var datalen = item.byData.Length;
                                        // An empty first data record ends this file's inner loop
                                        // without setting anything, and the outer loop moves on to
                                        // the next file.
                                        if (datalen <= 0)
                                        {
                                            break;
                                        }

                                        // The bytes go into a new array of the same length, so
                                        // PointImage does not share the record's buffer.
                                        PointImage = new byte[datalen];
                                        System.Array.Copy(item.byData, PointImage, datalen);
                                        this.HasImage = true;
                                        bFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Logged and not rethrown; HasImage stays false unless an image was copied before
                // the failure.
                App.Logger.LogException(ex);
            }
        }

    }
}
