using System;

using TeltaNor.Model;

namespace TeltaNor.ViewModel
{
    /// <summary>
    /// Base for point data view models; forwards alarm state to the wrapped model, so it needs a
    /// model before any alarm member is read.
    /// </summary>
    public class PointDataBaseViewModel : ViewModelBase
    {
        protected PointDataBaseModel m_oModel = null;

        public PointDataBaseViewModel(PointDataBaseModel oModel)
        {
            // The parameterless constructor leaves m_oModel null, and every alarm member below
            // reads through it.
            this.m_oModel = oModel;
        }

        /// <summary>
        /// Use of this constructor and following methods may be temporary
        /// but this model may also be useful for other page content
        /// </summary>
        public PointDataBaseViewModel() : base()
        {
        }

        #region AlarmStatus Properties & Methods

        /// <summary>
        /// Is Alarm Active for this alarmable object (Collected Parameter)
        /// </summary>
        public bool IsAlarmActive
        {
            get { return m_oModel.IsAlarmActive; }
        }

        public Guid GetAlarmStatus()
        {
            return m_oModel.GetAlarmStatus();
        }

        /// <summary>
        /// refresh the AlarmStatus and assigned element's status property
        /// </summary>
        /// <param name="bPropagate">
        /// true to update parent objects, otherwise just update these objects.
        /// Default is false, because presumption is that this is already used for 
        /// parent updates, and calls would otherwise be duplicated/recursive.
        /// True is allowed if making a single call.  On that basis - it may also be useful
        /// when attaching child to parent.
        /// </param>
        public virtual void UpdateAlarmStatus(bool bPropagate = false)
        {
            m_oModel.UpdateAlarmStatus(bPropagate);
        }

        public Guid AlarmStatus  // This is tentative, mostly for debugging for now
        {
            get { return GetAlarmStatus(); }
        }

        #region Alarm 4 levels + default
        public bool IsAlarmStatusNone
        {
            get { return m_oModel.IsAlarmStatusNone; }
        }

        public bool IsAlarmStatusUndetermined
        {
            get { return m_oModel.IsAlarmStatusUndetermined; }
        }

        public bool IsAlarmStatusNormal
        {
            get { return m_oModel.IsAlarmStatusNormal; }
        }

        public bool IsAlarmStatusCaution
        {
            get { return m_oModel.IsAlarmStatusCaution; }
        }

        public bool IsAlarmStatusCritical
        {
            get { return m_oModel.IsAlarmStatusCritical; }
        }

        public bool IsAlarmStatusAttention
        {
            get { return m_oModel.IsAlarmStatusAttention; }
        }
        #endregion Alarm 4 levels + default
        #endregion AlarmStatus Properties & Methods
    }
}
