using System;
using System.Globalization;
using System.Text.RegularExpressions;
using TeltaNor.Model;

namespace TeltaNor.ViewModel {
    public class PointDataParamFloatViewModel : PointDataParamBaseViewModel {
        public PointDataParamFloatViewModel(PointDataBaseModel oModel, PointDataBaseViewModel oParent, bool bIsShowGraph = false, bool bIsShowHistory = false) 
            : base( oModel, oParent, bIsShowGraph, bIsShowHistory) {
        }

        /// <summary>
        /// Formatted with the model's decimal places, e.g. DecPlaces 2 turns 3.14159 into "3.14".
        /// Empty when null or not a float model.
        /// </summary>
        public string Value {
            get {
                string val = string.Empty;
                PointDataParamFloatModel oModel = Model as PointDataParamFloatModel;
                if(oModel != null && !IsNullValue()) {
                    val = Convert.ToSingle( GetValue()).ToString( String.Format("F{0:D}", oModel.DecPlaces));
                }
                return val;
            }
            set {
                // An empty entry is stored as null, not as an empty string.
                SetValue(string.IsNullOrEmpty(value) ? null : ToCurrentDecimalSeparator(value));
                SetPropertyNotify( "Value");
            }
        }

        public string Unit {
            get {
                string sVal = string.Empty;
                PointDataParamFloatModel oModel = Model as PointDataParamFloatModel;
                if(oModel != null) {
                    sVal = oModel.Unit;
                }
                return sVal;
            }
        }

        /// <summary>
        /// Partial entries such as "-", "." or "-," pass so the user can keep typing. Otherwise the
        /// entry must be an optional sign, digits and at most one separator. It fails when it has
        /// more decimals than DecPlaces: with DecPlaces 2 the pattern needs \d{3,}, so "1.234"
        /// fails and "1.23" passes. It is always false for non-float models.
        /// </summary>
        public override bool Validate(object oValue) {
            string sVal = Convert.ToString( oValue);
            bool bRet = false;
            if(sVal == null || sVal == string.Empty || "-" == sVal || "." == sVal || "-." == sVal || "," == sVal || "-," == sVal) {
                bRet = true;
            } else {
                PointDataParamFloatModel oModel = Model as PointDataParamFloatModel;
                if(oModel != null) {
                    string sPattern = @"^(-)?\d*[\.\,]\d{" + String.Format("{0:D}", oModel.DecPlaces + 1) + @",}$";
                    bRet = Regex.IsMatch( sVal, @"^(-)?\d*[\.\,]?\d*$", RegexOptions.IgnoreCase) && (!Regex.IsMatch( sVal, sPattern, RegexOptions.IgnoreCase));
                }
            }
            return bRet;
        }

        /// <summary>
        /// Partial entries never trigger a write, and an empty entry clears the value. Parsed
        /// floats are compared, so "1.50" equals a stored 1.5. Either separator is a decimal one.
        /// </summary>
        public override bool NeedSetValue(object oValue) {
            bool bRet = false;
            float? fVal = IsNullValue() ? ( float?) null : Convert.ToSingle( GetValue());
            string sVal = Convert.ToString( oValue);
            if(!("-" == sVal || "." == sVal || "-." == sVal || "," == sVal || "-," == sVal)) {
                float? fNewVal = ( sVal == null || sVal == string.Empty) ? ( float?) null : Convert.ToSingle(ToCurrentDecimalSeparator(sVal));
                bRet = (fVal != fNewVal);
            }

            return bRet;
        }

        /// <summary>
        /// The range check parses with the current culture too, so it gets the same separator.
        /// </summary>
        public override bool ValidateModel(object oValue) {
            return base.ValidateModel(oValue is string sVal ? ToCurrentDecimalSeparator(sVal) : oValue);
        }

        /// <summary>
        /// Validate accepts either '.' or ',' as the decimal separator; both become the current
        /// culture's, so "12,5" is not read as 125 where ',' groups thousands.
        /// </summary>
        private static string ToCurrentDecimalSeparator(string sVal) {
            string sDecSep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return sVal.Replace(",", sDecSep).Replace(".", sDecSep);
        }
    }
}
