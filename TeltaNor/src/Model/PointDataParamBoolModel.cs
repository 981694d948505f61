/*
 * Boolean point parameter whose current reading is Values[0], followed in Values by its history
 * readings once they are loaded. It carries the alarm statuses for the selected and unselected
 * states and keeps its computed alarm status locally. It also converts its values to and from the
 * "1"/"0" form used by expression evaluation. Load must run before a value is set, because
 * DoSetValue throws while Values is empty.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Service;
using TeltaNor.Utility;

namespace TeltaNor.Model
{
    public class PointDataParamBoolModel : PointDataParamBaseModel
    {
        public Guid StatusSelected { get; private set; } = Guid.Empty;
        public Guid StatusNotSelected { get; private set; } = Guid.Empty;
        /// <summary>
        /// Starts as StatusNone and changes only through SetAlarmStatus, e.g. from the base
        /// CalculateAlarmStatus.
        /// </summary>
        protected Guid AlarmStatus { get; set; } = ObjDefUtility.StatusNone;

        public PointDataParamBoolModel(PointDataFormBaseModel oParent, Guid gPK,
            List<PointDataReadingModel> oListReading, string strName,
            Guid gStatusSelected, Guid gStatusNotSelected, string strFunction = null,
            short nSequence = 0, bool bAlarmActive = true, bool bIsReadOnly = false) 
            : base(oParent, gPK, oListReading, strName, string.Empty, strFunction, nSequence, bAlarmActive, bIsReadOnly)
        {
            StatusSelected = gStatusSelected;
            StatusNotSelected = gStatusNotSelected;
        }

        #region Value and Precision
        public override object GetValue()
        {
            if(Values.Count > 0)
                return Values[0].GetValue();
            return null;
        }
        protected override void DoSetValue(object oValue)
        {
            if (Values.Count > 0)
            {
                Values[0].SetValue(oValue);
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region Function

        public override Guid GetAlarmStatus()
        {
            return AlarmStatus;
        }
        protected override void SetAlarmStatus(Guid gStatus)
        {
            AlarmStatus = gStatus;
        }
        public override string GetExprValue()
        {
            string strValue = string.Empty;
            // Gives "1" or "0" for the current value, and empty when there is none.
            if (GetValue() != null)
            {
                strValue = Convert.ToBoolean(GetValue()) ? "1" : "0";
            }
            return strValue;
        }
        /// <summary>
        /// strIndex selects an entry in Values, e.g. "0" for the current reading. An index past the
        /// end falls back to strDefault, which passes through if it is "1" or "0" and otherwise
        /// goes through Convert.ToBoolean, so "True" gives "1". Any parse or conversion exception
        /// is logged and yields an empty string; an empty strIndex also yields empty.
        /// </summary>
        public override string GetExprValue(string strIndex, string strDefault)
        {
            string strValue = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(strIndex))
                {
                    int nIndex = Convert.ToInt32(strIndex);
                    if (Values.Count > nIndex)
                    {
                        strValue = Convert.ToBoolean(Values[nIndex].GetValue()) ?
                            "1" : "0";
                    }
                    else if (!string.IsNullOrEmpty(strDefault))
                    {
                        if (string.Compare("1", strDefault, true) == 0 ||
                            string.Compare("0", strDefault, true) == 0)
                        {
                            strValue = strDefault;
                        }
                        else
                        {
                            strValue = Convert.ToBoolean(strDefault) ?
                                "1" : "0";
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                strValue = string.Empty;
                App.Logger.LogException(oEx);
            }
            return strValue;
        }
        /// <summary>
        /// Only exactly 0 and 1 map to false and true. Any other result, e.g. 0.5, sets a null
        /// value.
        /// </summary>
        public override void SetExprValue(double dValue)
        {
            object oValue = null;
            if (dValue == 0.0f)
            {
                oValue = false;
            }
            else if (dValue == 1.0f)
            {
                oValue = true;
            }
            SetValue(oValue);
        }
        #endregion

        #region IO
        public override bool Load(DBConnection oDBConnection)
        {
            bool bRet = false;
            // Builds the current-value model from the first reading only when nothing is loaded
            // yet and that reading is not history. Otherwise it returns false and changes nothing.
            if (Values.Count == 0 && Readings.Count > 0 && !Readings[0].IsHistory)
            {
                PointDataParamReadingBoolModel oValue = new PointDataParamReadingBoolModel(this, Readings[0], true, false);
                bRet = oValue.Load(oDBConnection);
                if (bRet)
                {
                    Values.Add(oValue);
                }
            }
            return bRet;
        }
        public override bool LoadHistory(DBConnection oDBConnection)
        {
            bool bRet = true;
            // Each history reading becomes a value with its alarm status updated, appended after
            // the current value. Loading stops at the first failure, but IsHistoryLoaded is still
            // set, so later calls return true without retrying.
            if (!IsHistoryLoaded)
            {
                foreach (PointDataReadingModel oReading in Readings)
                {
                    if (oReading.IsHistory)
                    {
                        PointDataParamReadingBoolModel oValue = new PointDataParamReadingBoolModel(this, oReading, true, true);
                        bRet = oValue.Load(oDBConnection);
                        if (!bRet)
                        {
                            break;
                        }
                        oValue.UpdateAlarmStatus();
                        Values.Add(oValue);
                    }
                }
                IsHistoryLoaded = true;
            }
            return bRet;
        }
        #endregion
    }
}
