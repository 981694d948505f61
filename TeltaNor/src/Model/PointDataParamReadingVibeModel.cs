/*
 * Holds one vibration measurement as a single tblReadingDataVibeModel record. The record combines
 * acquisition settings copied from the parent PointDataParamVibeModel with stored results such as
 * the FFT and time-waveform arrays. Load fills the record from the parent and from the first
 * matching database row, then adds one display entry per field from eFMaxSel to eArrTWF.
 * GetVibeValue and GetFieldName give each field's value and localized label. Save inserts, updates
 * or deletes the row, depending on whether the record holds data and already has a key. Reset
 * clears the arrays, which makes IsNullValue true.
 */
namespace TeltaNor.Model
{
    public class PointDataParamReadingVibeModel : PointDataParamReadingBaseModel
    {
        /// <summary>
        /// Never null: it starts as an empty record, and DoSetValue replaces it only with a
        /// non-null one.
        /// </summary>
        private tblReadingDataVibeModel Vibe { get; set; } = new tblReadingDataVibeModel();

        /// <summary>
        /// Field identifiers used by GetVibeValue, GetFieldName and Load. Values 1 and 2 are not
        /// defined, and Load relies on 3 through 15 being contiguous, so stepping by one visits
        /// each defined field.
        /// </summary>
        public enum EnumField
        {
            ePK = 0,
            eFMaxSel = 3,
            eDataSaveType = 4,
            eFilterType = 5,
            eLinesResolution = 6,
            eCollectionMethod = 7,
            eWindowType = 8,
            eDetectionType = 9,
            eSaveRawWaveFormType = 10,
            eCalculatedSpeedType = 11,
            eFullScale = 12,
            eCalculatedSpeedHz = 13,
            eArrFFT = 14,
            eArrTWF = 15
        };

        public PointDataParamReadingVibeModel(PointDataBaseModel oParent, PointDataReadingModel oReading, bool bAlarmActive, bool bIsReadOnly = false) : base(oParent, oReading, bAlarmActive, bIsReadOnly)
        {
        }

        public override string ToString()
        {
            // This reading type has no text form, so it always gives an empty string.
            return string.Empty;
        }

        public override object GetValue()
        {
            return Vibe;
        }

        protected override void DoSetValue(object oValue)
        {
            // A value of any other type is ignored without error and leaves the record unchanged.
            tblReadingDataVibeModel oVibe = oValue as tblReadingDataVibeModel;
            if (null != oVibe)
                Vibe = oVibe;
        }

        public override bool IsNullValue()
        {
            // The reading counts as empty when both arrays are null, whatever the settings fields
            // hold.
            return base.IsNullValue() || (null == Vibe.arrFFT && null == Vibe.arrTWF);
        }

        /// <summary>
        /// After a successful set, Point.Current is stamped with the local time. When
        /// DoValidateSetValue rejects the value, nothing changes and an ArgumentException carries
        /// ValidationErrorMsg.
        /// </summary>
        public override void SetValue(object oValue)
        {
            if (DoValidateSetValue(oValue))
            {
                DoSetValue(oValue);
                Point.Current = System.DateTime.Now;
            }
            else
                throw new System.ArgumentException(ValidationErrorMsg);
        }

        public override bool Load(TeltaNor.Service.DBConnection oDBConnection)
        {
            bool bValid = false;

            PointDataParamVibeModel oParam = Parent as PointDataParamVibeModel;
            if ((null != oParam) && (null != oDBConnection) && (oDBConnection.IsOpen()))
            {
                // Settings are copied from the parent on every Load, so the record matches the
                // parameter's configuration even when no row is stored. The defined speed seeds
                // fCalculatedSpeedHz and is overwritten by the stored calculated speed if a row is
                // found.
                Vibe.gFMaxSel = oParam.Vibe.gFMaxSel;
                Vibe.gDataSaveType = oParam.Vibe.gDataSaveType;
                Vibe.gFilterType = oParam.Vibe.gFilterType;
                Vibe.gLinesResolution = oParam.Vibe.gLinesResolution;
                Vibe.nCollectionMethod = oParam.Vibe.nCollectionMethod;
                Vibe.gWindowType = oParam.Vibe.gWindowType;
                Vibe.gDetectionType = oParam.Vibe.gDetectionType;
                Vibe.gSaveRawWaveFormType = oParam.Vibe.gSaveRawWaveFormType;
                Vibe.gCalculatedSpeedType = oParam.Vibe.gCalculatedSpeedType;
                Vibe.fFullScale = oParam.Vibe.fFullScale;
                Vibe.fCalculatedSpeedHz = oParam.Vibe.fDefinedSpeedHz;

                // An empty PK means the reading has no stored identity yet, so no row is looked up
                // and the arrays keep their current values.
                if (System.Guid.Empty != PK)
                {
                    TeltaNor.Service.RecReadingDataVibe oTable = new TeltaNor.Service.RecReadingDataVibe(oDBConnection);
                    System.Collections.Generic.List<tblReadingDataVibeModel> oVibes = oTable.GetItems(" WHERE gReading = $0 AND gReadingParamVibe = $1", new object[] { PK.ToString(), oParam.PK.ToString() }) as System.Collections.Generic.List<tblReadingDataVibeModel>;
                    // Only the first matching row is used; the break skips any others.
                    foreach (tblReadingDataVibeModel oVibe in oVibes)
                    {
                        Vibe.gPK = oVibe.gPK;
                        Vibe.gReading = oVibe.gReading;
                        Vibe.gReadingParamVibe = oVibe.gReadingParamVibe;
                        Vibe.fCalculatedSpeedHz = oVibe.fCalculatedSpeedHz;
                        Vibe.fRealFMax = oVibe.fRealFMax;
                        Vibe.fRealSampleRate = oVibe.fRealSampleRate;
                        Vibe.arrFFT = oVibe.arrFFT;
                        Vibe.arrTWF = oVibe.arrTWF;

                        break;
                    }
                }

                // Creates 13 entries, one per field from eFMaxSel (3) to eArrTWF (15), leaving out
                // ePK. Each takes its label from GetFieldName, and LoadValues then decides the
                // result.
                for (EnumField eData = EnumField.eFMaxSel; eData <= EnumField.eArrTWF; eData += 1)
                {
                    PointDataParamReadingDataVibeModel oData = new PointDataParamReadingDataVibeModel(this, GetFieldName(eData), eData);
                    Values.Add(oData);
                }
                bValid = LoadValues(oDBConnection);
            }

            return bValid;
        }

        public override bool Save(TeltaNor.Service.DBConnection oDBConnection, bool bValidate = true)
        {
            bool bValid = false;

            PointDataParamVibeModel oParam = Parent as PointDataParamVibeModel;
            if ((null != oParam) && (null != oDBConnection) && (oDBConnection.IsOpen()))
            {
                // Without a reading key there is nothing to attach the row to, so Save reports
                // success without writing.
                if (System.Guid.Empty != PK)
                {
                    TeltaNor.Service.RecReadingDataVibe oTable = new TeltaNor.Service.RecReadingDataVibe(oDBConnection);

                    // An empty measurement deletes a previously stored row. If the record never
                    // had a key, it simply succeeds.
                    if (IsNullValue())
                    {
                        if (System.Guid.Empty != Vibe.gPK)
                            bValid = oTable.DeleteItem(Vibe);
                        else
                            bValid = true;
                    }
                    else
                    {
                        // When bValidate is false the record is written without checking.
                        if (!bValidate || Validate(GetValue()))
                        {
                            // Save New Item
                            Vibe.gReading = PK;
                            Vibe.gReadingParamVibe = oParam.PK;
                            // A new record gets a fresh key. A key whose row can no longer be
                            // found is inserted again under that same key.
                            if (System.Guid.Empty == Vibe.gPK)
                            {
                                Vibe.gPK = System.Guid.NewGuid();
                                bValid = oTable.AddItem(Vibe);
                            }
                            else if (oTable.FindItem(Vibe.gPK))
                                bValid = oTable.UpdateItem(Vibe);
                            else
                                bValid = oTable.AddItem(Vibe);
                        }
                        else
                        {
                            // On failed validation nothing is written, the message goes to the
                            // owning point if there is one, and the result stays false.
                            Point?.AddValidationError(ValidationErrorMsg);
                        }
                    }
                }
                else
                    bValid = true;
            }

            return bValid;
        }

        public override void Reset(bool bUseDefaults = false)
        {
            // Restores the speed settings from the parent and drops both arrays, keeping the other
            // settings and the row key, so a later Save deletes the stored row. bUseDefaults has
            // no effect here.
            PointDataParamVibeModel oParam = Parent as PointDataParamVibeModel;
            if (null != oParam)
            {
                Vibe.gCalculatedSpeedType = oParam.Vibe.gCalculatedSpeedType;
                Vibe.fCalculatedSpeedHz = oParam.Vibe.fDefinedSpeedHz;
                Vibe.arrFFT = null;
                Vibe.arrTWF = null;
            }
        }

        public object GetVibeValue(EnumField eField)
        {
            // Returns the field's value boxed; ePK or any value outside the switch yields null.
            object objValue = null;

            switch (eField)
            {
                case EnumField.eFMaxSel:
                    objValue = Vibe.gFMaxSel;
                    break;

                case EnumField.eDataSaveType:
                    objValue = Vibe.gDataSaveType;
                    break;

                case EnumField.eFilterType:
                    objValue = Vibe.gFilterType;
                    break;

                case EnumField.eLinesResolution:
                    objValue = Vibe.gLinesResolution;
                    break;

                case EnumField.eCollectionMethod:
                    objValue = Vibe.nCollectionMethod;
                    break;

                case EnumField.eWindowType:
                    objValue = Vibe.gWindowType;
                    break;

                case EnumField.eDetectionType:
                    objValue = Vibe.gDetectionType;
                    break;

                case EnumField.eSaveRawWaveFormType:
                    objValue = Vibe.gSaveRawWaveFormType;
                    break;

                case EnumField.eCalculatedSpeedType:
                    objValue = Vibe.gCalculatedSpeedType;
                    break;

                case EnumField.eFullScale:
                    objValue = Vibe.fFullScale;
                    break;

                case EnumField.eCalculatedSpeedHz:
                    objValue = Vibe.fCalculatedSpeedHz;
                    break;

                case EnumField.eArrFFT:
                    objValue = Vibe.arrFFT;
                    break;

                case EnumField.eArrTWF:
                    objValue = Vibe.arrTWF;
                    break;
            }

            return objValue;
        }

        public string GetFieldName(EnumField eField)
        {
            // Maps each field to its localized resource label. ePK and undefined values throw
            // InvalidEnumArgumentException, so only 3 through 15 are accepted.
            string strName = string.Empty;

            switch (eField)
            {
                case EnumField.eFMaxSel:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_FMax;
                    break;

                case EnumField.eDataSaveType:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_SaveDataAs;
                    break;

                case EnumField.eFilterType:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_BandPathFilter;
                    break;

                case EnumField.eLinesResolution:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_LinesResolution;
                    break;

                case EnumField.eCollectionMethod:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_ReadingType;
                    break;

                case EnumField.eWindowType:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_WindowType;
                    break;

                case EnumField.eDetectionType:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_DetectionType;
                    break;

                case EnumField.eSaveRawWaveFormType:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_RawWaveformSave;
                    break;

                case EnumField.eCalculatedSpeedType:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_SpeedCalculation;
                    break;

                case EnumField.eFullScale:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_FullScale;
                    break;

                case EnumField.eCalculatedSpeedHz:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_CalculatedSpeed;
                    break;

                case EnumField.eArrFFT:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_FFT;
                    break;

                case EnumField.eArrTWF:
                    strName = TeltaNor.Resources.RESX.TeltaNorRes.IDS_Vibe_Time;
                    break;

                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException();
            }

            return strName;
        }
    }
}
