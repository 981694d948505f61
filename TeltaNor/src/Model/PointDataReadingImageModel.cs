/*
 * Keeps at most one image (a file name and its bytes) for one reading, and moves it between memory
 * and the reading-file table, where rows are found by the reading's PK and the regular-image file
 * type. Load fills the fields from the first matching row. Save inserts, overwrites or deletes
 * that row to match the fields. The two Set methods replace the fields from a picked media file or
 * an edited stream. A change through a Set method raises IsDirty, Load does nothing while it is
 * raised, and only a successful Save lowers it.
 */
using TeltaNor.Utility;
using Newtonsoft.Json;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using static SkiaSharp.SKCodec;

namespace TeltaNor.Model
{
    public class PointDataReadingImageModel
    {
        public string ReadingImageName { get; set; } = string.Empty;
        public PointDataReadingImageModel() { }

        public byte[]? ReadingImage { get; set; }
        /// <summary>
        /// Raised by a successful SetReadingImage or SetEditedReadingImage and lowered only when
        /// Save succeeds; while it is raised, Load leaves the fields alone.
        /// </summary>
        public bool IsDirty { get; private set; }

        /// <summary>
        /// Populate the data in this object
        /// </summary>
        /// <param name="oDBConnection"></param> 
        /// <param name="oPointDataReadingModel"></param> 
        /// <returns></returns> 
        public bool Load(Service.DBConnection oDBConnection, PointDataReadingModel oPointDataReadingModel)
        {
            // Thrown outside the try block, so this reaches the caller instead of being logged and
            // turned into false.
            if (oPointDataReadingModel == null)
                throw new Exception("PointDataReadingModel is null.");

            bool bSuccess = true;

            try
            {
                // A pending unsaved change takes priority over the database, so Load returns true
                // without touching the fields.
                if (IsDirty == false)
                {
                    // Cleared first so that a missing or closed connection, an empty PK or no
                    // matching row all leave the model empty while still returning true.
                    ReadingImageName = string.Empty;
                    ReadingImage = null;

                    Guid gPK = oPointDataReadingModel.PK;

                    if ((oDBConnection != null) && (oDBConnection.IsOpen()) && (gPK.Equals(Guid.Empty) == false))
                    {
                        List<tblReadingFileModel> oList = new Service.RecReadingFile(oDBConnection).
                            GetItems("WHERE gReading = $0 AND nType = $1", 
                            new object[] { gPK.ToString(), ObjDefUtility.ExtFileType_RegularImage }) 
                            as List<tblReadingFileModel>;

                        if (oList != null)
                        {
                            foreach (tblReadingFileModel oRecord in oList) 
                            {
                                // A row with an empty name or no data ends the search with the
                                // fields still empty. Otherwise the first row is taken and any
                                // further rows are ignored.
                                if (oRecord.szFileName.Length <= 0 || oRecord.byData.Length == 0)
                                {
                                    break;
                                }

                                ReadingImageName = oRecord.szFileName;

                                int nFilesize = oRecord.byData.Length;
                                // The bytes go into a new array, so later changes to the record's
                                // buffer do not reach the model.
                                ReadingImage = new byte[nFilesize];
                                System.Array.Copy(oRecord.byData, ReadingImage, nFilesize);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                // Any exception is logged and makes the result false, and the fields may already
                // have been cleared by then.
                bSuccess = false;
                App.Logger.LogException(oEx);
            }

            return bSuccess;
        }

        /// <summary>
        /// Store the data in this object
        /// </summary>
        /// <param name="oDBConnection"></param> 
        /// <param name="oPointDataReadingModel"></param> 
        /// <returns></returns> 
        public bool Save(Service.DBConnection oDBConnection, PointDataReadingModel oPointDataReadingModel)
        {
            if (oPointDataReadingModel == null)
                throw new Exception("PointDataReadingModel is null.");

            bool bSuccess = false;
            Guid gRdng = oPointDataReadingModel.PK;

            try
            {   
                // If nothing changed, or the reading has no PK yet, success is reported without
                // any query; the last step then lowers IsDirty.
                if (IsDirty == false || Guid.Empty == gRdng)
                {
                    bSuccess = true;
                }
                else if (oDBConnection != null && oDBConnection.IsOpen())
                {
                    // A null or closed connection skips this block and leaves bSuccess false, so
                    // the change stays pending.
                    Service.RecReadingFile oRecReadingFile = new Service.RecReadingFile(oDBConnection);

                    List<tblReadingFileModel> oList = oRecReadingFile.
                        GetItems("WHERE gReading = $0 AND nType = $1",
                        new object[] { gRdng.ToString(), ObjDefUtility.ExtFileType_RegularImage })
                        as List<tblReadingFileModel>;

                    if (oList != null)
                    {
                        // With no row yet, one is inserted only when both bytes and a name are
                        // set; with nothing to store, success is reported without writing.
                        if (oList.Count == 0)
                        {
                            if (ReadingImage != null && ReadingImageName.Length > 0)
                            {
                                tblReadingFileModel oRecord = new tblReadingFileModel();

                                // The new row gets its own fresh key and is linked to the reading
                                // only through gReading.
                                oRecord.gPK = Guid.NewGuid();
                                oRecord.gReading = gRdng;
                                oRecord.nType = ObjDefUtility.ExtFileType_RegularImage;
                                oRecord.szFileName = ReadingImageName;

                                int nFilesize = ReadingImage.Length;
                                oRecord.byData = new byte[nFilesize];
                                System.Array.Copy(ReadingImage, oRecord.byData, nFilesize);

                                bSuccess = oRecReadingFile.AddItem(oRecord);
                            }
                            else
                            {
                                bSuccess = true;
                            }
                        }
                        else
                        {
                            foreach (tblReadingFileModel oRecord in oList)
                            {
                                // When both fields are cleared (as SetReadingImage(null) does),
                                // the stored row is deleted. Otherwise the first existing row is
                                // overwritten with the current name and bytes, and any other rows
                                // are left as they are.
                                if (ReadingImage == null && ReadingImageName.Length == 0)
                                {
                                    bSuccess = oRecReadingFile.DeleteItem(oRecord);
                                    break;
                                }

                                oRecord.szFileName = ReadingImageName;

                                int nFilesize = ReadingImage.Length;
                                oRecord.byData = new byte[nFilesize];
                                System.Array.Copy(ReadingImage, oRecord.byData, nFilesize);

                                bSuccess = oRecReadingFile.UpdateItem(oRecord);
                                break;
                            }
                        }
                    }
                }    
            }
            catch (Exception oEx)
            {
                App.Logger.LogException(oEx);
            }

            // A failed save keeps IsDirty raised, so a later Save tries again and Load will not
            // overwrite the pending image.
            IsDirty = (!bSuccess);
            return bSuccess;
        }

        public async Task<bool> SetReadingImage(MediaFile? imagestream)
        {
            bool bSuccess = false;

            try
            {
                // A null media file clears the image. This counts as a successful change and so
                // raises IsDirty.
                if (imagestream == null)
                {
                    ReadingImage = null;
                    ReadingImageName = string.Empty;
                    bSuccess = true;
                }
                else using (var stream = imagestream.GetStream())
                    {
                        int nFilesize = (int)stream.Length;
                        byte[] oReadingImage = new byte[nFilesize];

                        // The whole stream is read with one ReadAsync call. If that call returns
                        // fewer bytes than Length, the fields stay as they were and false is
                        // returned.
                        if (nFilesize == await stream.ReadAsync(oReadingImage, 0, nFilesize).
                            ConfigureAwait(false) )
                        {
                            ReadingImage = new byte[nFilesize];
                            System.Array.Copy(oReadingImage, ReadingImage, nFilesize);

                            // Only the last segment of the media file's path is kept as the name.
                            ReadingImageName = Path.GetFileName(imagestream.Path);

                            bSuccess = true;
                        }
                    }
                }
            catch (Exception oEx)
            {
                bSuccess = false;
                App.Logger.LogException(oEx);
            }

            // A successful read sets the dirty flag, and a failed read leaves it as it was, so an
            // earlier change that was not saved stays pending.
            IsDirty = IsDirty || bSuccess;
            return bSuccess;
        }
        /// <summary>
        /// Works like SetReadingImage but takes an edited image as a plain stream. The existing
        /// ReadingImageName is kept, and the stream is not disposed here, so the caller still owns
        /// it.
        /// </summary>
        public async Task<bool> SetEditedReadingImage(Stream imagestream)
        {
            bool bSuccess = false;

            try
            {
                if (imagestream == null)
                {
                    ReadingImage = null;
                    ReadingImageName = string.Empty;
                    bSuccess = true;
                }
                else
                {
                    int nFilesize = (int)imagestream.Length;
                    byte[] oReadingImage = new byte[nFilesize];

                    if (nFilesize == await imagestream.ReadAsync(oReadingImage, 0, nFilesize).
                                  ConfigureAwait(false))
                    {
                        ReadingImage = new byte[nFilesize];
                        System.Array.Copy(oReadingImage, ReadingImage, nFilesize);

                        bSuccess = true;
                    }
                }
            }
            catch (Exception oEx)
            {
                bSuccess = false;
                App.Logger.LogException(oEx);
            }

            // IsDirty follows the same rule as in SetReadingImage.
            IsDirty = IsDirty || bSuccess;
            return bSuccess;
        }
    }
}
