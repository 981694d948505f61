/*
 * Defines the shared contract for point data forms and params: each one carries an optional owning
 * PointModel and a read-only flag, exposes a validation message, and implements its own alarm
 * status storage, calculation, reset, load and save against a DBConnection. The IsAlarmStatus*
 * shortcuts read the status through GetAlarmStatus and classify it with the ObjDefUtility helpers,
 * so they reflect whatever the subclass last stored.
 */
using TeltaNor.Service;
using System;
using static TeltaNor.Utility.ObjDefUtility;

namespace TeltaNor.Model
{
    public abstract class PointDataBaseModel
    {
        #region Member Variables

        #endregion

        #region Constructor
        #endregion

        #region Member Variables

        #endregion

        #region Extern Properties
        public PointModel Point { get; set; }
        public bool IsReadOnly { get; set; }
        #endregion

        #region Inqueries
        public virtual void UpdateCollectionState() {
            // The null-conditional call means a model with no point does nothing here.
            Point?.UpdateCollectionState();
        }

        /// <summary>
        /// Computed on every read through the virtual hook; the base version yields an empty
        /// string.
        /// </summary>
        public string ValidationErrorMsg => GetValidationErrorMsg();
        protected virtual string GetValidationErrorMsg()
        {
            return string.Empty;
        }

        #region Alarm Engine
        public abstract Guid GetAlarmStatus();
        protected abstract void SetAlarmStatus(Guid gStatus);
        // recursively calculate the alarm status
        public abstract void CalculateAlarmStatus();

        // update the immediate alarm status and propagate the update to the parent
        public abstract void UpdateAlarmStatus(bool bPropagate = false);

        /// <summary>
        /// Only subclasses set this. The form's alarm roll-up counts a param's status only when
        /// this flag is true on that param.
        /// </summary>
        public bool IsAlarmActive { get; protected set; } = false;

        public bool IsAlarmStatusNone => IsStatusNone(GetAlarmStatus());
        public bool IsAlarmStatusUndetermined => IsStatusUndetermined(GetAlarmStatus());
        public bool IsAlarmStatusNormal => IsStatusNormal(GetAlarmStatus());
        public bool IsAlarmStatusCaution => IsStatusCaution(GetAlarmStatus());
        public bool IsAlarmStatusCritical => IsStatusCritical(GetAlarmStatus());
        public bool IsAlarmStatusAttention => IsStatusAttention(GetAlarmStatus());
        #endregion
        #endregion

        #region Implementation Member Methods
        #endregion

        #region Member Methods
        public abstract void Reset(bool bUseDefaults = false);
        public abstract bool Load(DBConnection oDBConnection);
        public abstract bool Save(DBConnection oDBConnection, bool bValidate = true);
        #endregion
    }
}
