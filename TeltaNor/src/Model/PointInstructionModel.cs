/*
 * Loads a point's instruction note and an attached document, and writes the document to a
 * temporary file for display. Load first takes the first instruction note into PointInstruction.
 * It then checks the data records of every file record of the point for document data and writes
 * the first non-empty one per file through FileServices. Because the outer loop over files never
 * stops early, the last file that yields a written document decides PointDocumentName and
 * PointDocumentFilename. HasInstruction is set by either a note or a document. A blank key throws,
 * and other errors are only logged.
 */
using System;
using System.Collections.Generic;

namespace TeltaNor.Model
{
    using TeltaNor.Service;
    using TeltaNor.Utility;

    public class PointInstructionModel
    {
        private Guid PointPK { get; set; } = Guid.Empty;
        /// <summary>
        /// point instruction
        /// </summary>
        public string PointInstruction { get; private set; } = string.Empty;

        /// <summary>
        /// point document
        /// </summary>
        public string PointDocumentName { get; private set; } = string.Empty;

        /// <summary>
        /// point document
        /// </summary>
        public string PointDocumentFilename { get; private set; } = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointInstructionModel"/> class.
        /// Initializer
        /// </summary>
        /// <param name="gPoint">
        /// The g point.
        /// </param>
        public PointInstructionModel(Guid gPoint)
        {
            this.PointPK = gPoint;
        }

        /// <summary>
        /// Gets a value indicating whether HasInstruction
        /// </summary>
        public bool HasInstruction { get; private set; }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="oDBConnection">
        /// The o db connection.
        /// </param>
        public void Load(DBConnection oDBConnection)
        {
            // The only failure that reaches the caller; everything inside the try block is logged
            // and not passed on.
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
                        // Load assigned equipment's instruction
                        var oinstnote = new RecPointNote(oDBConnection).GetItems(string.Format($"WHERE gRoute = $0 AND nType = $1"), this.PointPK.ToString(), ObjDefUtility.PointNote_Instruction);
                        var oList = oinstnote as List<tblPointNoteModel>;
                        if (oList != null)
                        {
                            // Only the first instruction note counts; the loop breaks right after
                            // it, and further notes are ignored.
                            foreach (var oItem in oList)
                            {
                                this.PointInstruction = oItem.szNote;
                                this.HasInstruction = true;
                                break;
                            }
                        }

                        // Load document
                        var opfList = new RecPointFile(oDBConnection).GetItems(string.Format($"WHERE gRoute = $0"), this.PointPK.ToString());
                        var oflist = opfList as List<tblPointFileModel>;
                        if (oflist != null)
                        {
                            // This loop has no early exit, so a later file with document data
                            // overwrites the names set by an earlier one.
                            foreach (var oItem in oflist)
                            {
                                var oInstdata = new RecPointFileData(oDBConnection).GetItems($"WHERE gPK = $0 AND nType = $1", oItem.gPointFileData.ToString(), ObjDefUtility.ExtFileType_RegularDocument);
                                var oinsList = oInstdata as List<tblPointFileDataModel>;
                                if (oinsList != null)
                                {
                                    foreach (var oInstItem in oinsList)
                                    {
                                        // A record with no bytes ends this file's inner loop
                                        // before anything is written.
                                        if (oInstItem.byData.Length <= 0)
                                        {
                                            break;
                                        }

                                        var ofs = new FileServices();

                                        // WriteTmpFile receives the stored file name and the
                                        // bytes, and the value it returns is kept as the path to
                                        // open. It replaces any earlier path even if it comes back
                                        // empty.
                                        this.PointDocumentFilename = ofs.WriteTmpFile(oInstItem.szFileName, oInstItem.byData);

                                        // On an empty path the loop stops with
                                        // PointDocumentFilename already emptied, while
                                        // PointDocumentName and HasInstruction keep their earlier
                                        // values.
                                        if (this.PointDocumentFilename.Length <= 0)
                                        {
                                            break;
                                        }

                                        this.PointDocumentName = oInstItem.szFileName;

                                        // True after either an instruction note or a written
                                        // document, so the flag alone does not tell which one is
                                        // present.
                                        this.HasInstruction = true;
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
                // Logged and swallowed; properties set before the failure keep their values.
                App.Logger.LogException(ex);
            }
        }
    }
}
