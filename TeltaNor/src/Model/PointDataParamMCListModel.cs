/*
 * Models a multiple-choice parameter whose current value and history entries are each a
 * PointDataParamReadingMCListModel built from one of its readings. Load adds the current entry,
 * once, from the first reading when it is not a history reading; LoadHistory appends one entry per
 * history reading. Alarm status is stored rather than computed. DoSetValue writes only into the
 * first entry of Values, so Values must be filled before a value is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    /// <summary>
    /// Multiple-choice parameter. The name and options come from its selection group when it loads.
    /// </summary>
    public class PointDataParamMCListModel : PointDataParamBaseModel
    {
        protected List<tblSelectionOptionModel> m_oListSelectionOption;
        public Guid SelectionGroup { get; set; } = Guid.Empty;

        public PointDataParamMCListModel(PointDataFormBaseModel oParent, Guid gPK, List<PointDataReadingModel> oListReading, Guid gSelectionGroup,
                short nSequence = 0, bool bAlarmActive = true, bool bIsReadOnly = false) :
            base(oParent, gPK, oListReading, nSequence, bAlarmActive, bIsReadOnly)
        {
            SelectionGroup = gSelectionGroup;
        }

        public List<tblSelectionOptionModel> SelectionOptions
        {
            get => m_oListSelectionOption;
            set => m_oListSelectionOption = value;
        }

        /// <summary>
        /// Holds whatever SetAlarmStatus was last given, and is Guid.Empty until then.
        /// </summary>
        protected Guid AlarmStatus { get; set; }

        public override Guid GetAlarmStatus()
        {
            return AlarmStatus;
        }

        protected override void SetAlarmStatus(Guid gStatus)
        {
            AlarmStatus = gStatus;
        }

        /// <summary>
        /// With no entries yet, for example before Load has succeeded, setting a value throws
        /// ArgumentOutOfRangeException instead of being dropped.
        /// </summary>
        protected override void DoSetValue(object oValue)
        {
            if (Values.Count > 0)
                Values[0].SetValue(oValue);
            else
                throw new ArgumentOutOfRangeException();
        }

        public override bool Load(DBConnection oDBConnection)
        {
            bool bReturn = false;
            // Once Values holds anything, Load does nothing and returns false, so a second call
            // cannot add a second current entry.
            if (0 == Values.Count)
            {
                // Needs an open connection because the group and options are read before the
                // reading.
                if ((Readings.Count > 0) && (!Readings[0].IsHistory) && (null != oDBConnection) && (oDBConnection.IsOpen()))
                {
                    tblSelectionGroupModel oSelectionGroup = new RecSelectionGroup(oDBConnection).GetItem(SelectionGroup);
                    // Load replaces the parameter name with the selection group's description. If
                    // the group is not found this throws.
                    Name = oSelectionGroup.szDescription;
                    // Options are kept in nSequence order, so list positions follow the configured
                    // order.
                    SelectionOptions = new RecSelectionOption(oDBConnection).GetItems("WHERE gSelectionGroup = $0 ORDER BY nSequence", SelectionGroup.ToString()).Cast<tblSelectionOptionModel>().ToList();

                    PointDataParamReadingMCListModel oPointDataValue =
                        new PointDataParamReadingMCListModel(this, Readings[0], IsAlarmActive, false);
                    // If the entry fails to load, nothing is added and false is returned, but Name
                    // and SelectionOptions have already been replaced.
                    if (oPointDataValue.Load(oDBConnection))
                    {
                        Values.Add(oPointDataValue);
                        bReturn = true;
                    }
                }
            }
            return bReturn;
        }

        public override bool LoadHistory(DBConnection oDBConnection)
        {
            // Starts true, so a parameter with no history readings, or one already loaded, reports
            // success.
            bool bReturn = true;
            if (!IsHistoryLoaded)
            {
                foreach (PointDataReadingModel oReading in Readings)
                {
                    // Readings that are not history are skipped here, because Load covers the
                    // current one.
                    if (oReading.IsHistory)
                    {
                        PointDataParamReadingMCListModel oPointDataValue =
                            new PointDataParamReadingMCListModel(this, oReading, IsAlarmActive, true);
                        if (!oPointDataValue.Load(oDBConnection))
                        {
                            // The first entry that fails to load stops the loop, and the entries
                            // added before it stay in Values.
                            bReturn = false;
                            break;
                        }
                        oPointDataValue.UpdateAlarmStatus(false);
                        Values.Add(oPointDataValue);
                    }
                }
                // This is set even after a failure, so a later call does not retry and returns
                // true.
                IsHistoryLoaded = true;
            }
            return bReturn;
        }
    }
}
