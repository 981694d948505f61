/*
 * Tracks one external document attached to a reading: its row key, file name, type code and bytes.
 * Load fetches the first stored file for the reading whose type is not the regular image type.
 * Save inserts, updates or deletes that row. Set, SetFileName and Reset change the in-memory state
 * that the next Save writes. The default type code comes from the application's document-type and
 * thermal-source settings, through GetExternalDocumentType.
 */
namespace TeltaNor.Model
{
    public class PointDataReadingExternalDocModel
    {
        /// <summary>
        /// Empty while no row is stored; Save sets it after a successful insert and clears it after
        /// a delete.
        /// </summary>
        private System.Guid PK { get; set; } = System.Guid.Empty;
        public string FileName { get; private set; }
        public byte[] DocData { get; private set; }
        public short DocType { get; private set; } = TeltaNor.Utility.ObjDefUtility.ExtFileType_RegularDocument;

        public PointDataReadingExternalDocModel()
        {
            DocType = GetExternalDocumentType();        // initialize
        }

        public bool Load(TeltaNor.Service.DBConnection oDBConnection, PointDataReadingModel oReading)
        {
            bool bValid = false;

            if ((null != oDBConnection) && (oDBConnection.IsOpen()) && null != oReading)
            {
                // Reset default values, then
                // Load current Reading
                PK = System.Guid.Empty;
                FileName = null;
                DocType = GetExternalDocumentType();

                System.Guid gReadingPK = oReading.PK;
                // An empty reading key skips the query but still counts as a successful load.
                if (!gReadingPK.Equals(System.Guid.Empty))
                {
                    TeltaNor.Service.RecReadingFile oTable = new TeltaNor.Service.RecReadingFile(oDBConnection);
                    // Regular image files are excluded, so only documents and thermal images
                    // match.
                    System.Collections.Generic.List<tblReadingFileModel> oListFile = oTable.GetItems("WHERE gReading = $0 AND nType <> $1", new object[] { gReadingPK.ToString(), TeltaNor.Utility.ObjDefUtility.ExtFileType_RegularImage }) as System.Collections.Generic.List<tblReadingFileModel>;

                    if (null != oListFile)  // should only one found or zero
                        foreach (tblReadingFileModel oFile in oListFile)
                        {
                            PK = oFile.gPK;
                            FileName = oFile.szFileName;
                            DocType = oFile.nType;
                            DocData = oFile.byData;

                            break;
                        }
                }

                bValid = true;
            }

            return bValid;
        }

        public bool Save(TeltaNor.Service.DBConnection oDBConnection, PointDataReadingModel oReading)
        {
            bool bValid = false;

            // A document typed as a regular image is never written, and Save returns false for it.
            if ((null != oDBConnection) && (oDBConnection.IsOpen()) && null != oReading && TeltaNor.Utility.ObjDefUtility.ExtFileType_RegularImage != DocType)
            {
                System.Guid gReadingPK = oReading.PK;
                // A reading without a key has nothing to attach to, so nothing is written and the
                // result is true.
                if (!gReadingPK.Equals(System.Guid.Empty))
                {
                    TeltaNor.Service.RecReadingFile oTable = new TeltaNor.Service.RecReadingFile(oDBConnection);

                    // An empty file name means the attachment was removed: any stored row is
                    // deleted and the key cleared.
                    if (string.IsNullOrEmpty(FileName))
                    {
                        if (System.Guid.Empty != PK)
                        {
                            tblReadingFileModel oFile = new tblReadingFileModel() { gPK = PK };
                            bValid = oTable.DeleteItem(oFile);
                            PK = System.Guid.Empty;
                        }
                        else
                            bValid = true;
                    }
                    else
                    {
                        // Built from the current state. A key whose row can no longer be found is
                        // inserted again under that same key.
                        tblReadingFileModel oFile = new tblReadingFileModel() { gPK = PK, gReading = gReadingPK, szFileName = FileName, nType = DocType, byData = DocData };
                        
                        // Save New Item
                        if (System.Guid.Empty == PK)
                        {
                            // The key is kept only after the insert succeeds, so a failed insert
                            // is tried again as new on the next Save.
                            oFile.gPK = System.Guid.NewGuid();
                            bValid = oTable.AddItem(oFile);

                            if (bValid)
                                PK = oFile.gPK;
                        }
                        else if (oTable.FindItem(PK))
                            bValid = oTable.UpdateItem(oFile);
                        else
                            bValid = oTable.AddItem(oFile);
                    }
                }
                else
                    bValid = true;
            }

            return bValid;
        }

        public void SetFileName(string strFileName)
        {
            // Clears any document bytes and takes the type from the current settings.
            Set(GetExternalDocumentType(), strFileName, null);
        }

        public void Set(short nType, string strFileName, byte[] byData)
        {
            DocType = nType;
            FileName = strFileName;
            DocData = byData;
        }

        public void Reset()
        {
            // Clears the name, so the next Save deletes the stored row.
            Set(GetExternalDocumentType(), null, null);
        }

        // Adjust the value saved in database based on the Fluke or Flir image files
        private short GetExternalDocumentType()
        {
            // Thermal image types apply only when the document-type setting is ThermImage and the
            // source is Flir or Fluke; any other combination gives the regular document type.
            short nDocType = TeltaNor.Utility.ObjDefUtility.ExtFileType_RegularDocument;

            if (Constant.DocType.ThermImage == AppReg.DocType)
            {
                if (Constant.DocThermSource.Flir == AppReg.DocThermSource)
                {
                    nDocType = TeltaNor.Utility.ObjDefUtility.ExtFileType_ThermoImage_Flir;
                }
                else if (Constant.DocThermSource.Fluke == AppReg.DocThermSource)
                {
                    nDocType = TeltaNor.Utility.ObjDefUtility.ExtFileType_ThermoImage_Fluke;
                }
            }

            return nDocType;
        }
    }
}
