/*
 * Date parameter with a fixed yyyy-MM-dd display format and picker bounds taken from the model. A
 * bound falls back to DateTime.MinValue or MaxValue when it is missing or already at that extreme.
 */
using System;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataParamDateTimeViewModel : PointDataParamBaseViewModel {
        public string ValueFormat { get; private set; } = "yyyy-MM-dd";

        public PointDataParamDateTimeViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        public DateTime Value {
            get {
                // A null stored value is shown as today's date rather than as empty.
                return IsNullValue() ? DateTime.Today : Convert.ToDateTime( GetValue());
            }
            set {
                SetValue(value);
                SetPropertyNotify( "Value");
            }
        }

        public DateTime LowRange {
            get {
                DateTime oRange = DateTime.MinValue;
                PointDataParamDateTimeModel oModel = Model as PointDataParamDateTimeModel;
                // The bound also falls back when the model isn't a date model.
                if(oModel != null && oModel.LowRange != null && oModel.LowRange > DateTime.MinValue) {
                    oRange = oModel.LowRange.Value;
                }
                return oRange;
            }
        }

        public DateTime HighRange {
            get {
                DateTime oRange = DateTime.MaxValue;
                PointDataParamDateTimeModel oModel = Model as PointDataParamDateTimeModel;
                if(oModel != null && oModel.HighRange != null && oModel.HighRange < DateTime.MaxValue) {
                    oRange = oModel.HighRange.Value;
                }
                return oRange;
            }
        }

        /// <summary>
        /// The check compares against the displayed Value. So while the stored value is null,
        /// picking today's date counts as no change and nothing is written.
        /// </summary>
        public override bool NeedSetValue(object oValue) {
            return Convert.ToDateTime(oValue) != Value;
        }
    }
}
