/*
 * Stands for a form's collect command rather than a stored reading. It has an empty key, sequence
 * -1 and no alarm, and its load, history, save and value-setting do nothing. IsEnabled asks the
 * owning thermo or vibe form whether collection is possible.
 */
using System;
using System.Collections.Generic;
using TeltaNor.Utility;
using TeltaNor.Service;

namespace TeltaNor.Model
{
    public class PointDataParamCommandModel : PointDataParamBaseModel
    {
        public enum EnumConnectState
        {
            Idle = 0,
            Connecting = 1,
            Collecting = 2
        }
        /// <summary>
        /// Kept as a short; EnumConnectState gives names for the values 0, 1 and 2.
        /// </summary>
        public short ConnectState { get; set; }

        public PointDataParamCommandModel(PointDataFormBaseModel oParent,
            List<PointDataReadingModel> oListReading, bool bIsReadOnly = false)
            : base(oParent, Guid.Empty, oListReading, string.Empty, string.Empty, string.Empty, -1, false, bIsReadOnly )
        {
        }

        #region IO
        public override bool Load(DBConnection oDBConnection)
        {
            return true;
        }
        public override bool LoadHistory(DBConnection oDBConnection)
        {
            return true;
        }
        protected override void DoSetValue(object oValue)
        {
        }
        public override bool Save(DBConnection oDBConnection, bool bValidate = true)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Any other parent type gives false.
        /// </summary>
        public bool IsEnabled()
        {
            bool bRet = false;
            if (Parent is PointDataFormThermoModel oForm1)
            {
                bRet = oForm1.IsCollectEnabled();
            }
            else if (Parent is PointDataFormVibeModel oForm2)
            {
                bRet = oForm2.IsCollectEnabled();
            }
            return bRet;
        }
    }
}
