/*
 * Builds the filename of an external document in one of two modes, chosen at construction from the
 * stored document format. In numeric mode the name is assembled from a stored prefix, a
 * zero-padded number, a suffix and an optional extension, and the user edits only the number.
 * Otherwise the user types the whole name. InitFilename is meant to run right after construction
 * to parse the current name back into a number. ValidateFilenameAndSave trims the name and, in
 * numeric mode, records the number as most recently used, so SuggestNumericInputText can propose
 * the next one.
 */
namespace TeltaNor.ViewModel
{
    public class ExtDocFilenamePageVm : ViewModelBase
    {
        private int m_digits;
        /// <summary>
        /// A value of -1 means no number is set, and NumericInputText shows it as empty.
        /// </summary>
        private int _NumericInput = -1;
        private string _Filename = string.Empty;
        private string m_prefix = string.Empty;
        private string m_suffix = string.Empty;
        private string m_extension = string.Empty;

        public ExtDocFilenamePageVm(PointPageViewModel oPointPageVm = null)
        {
            IsNumericInput = (AppReg.DocFormat == Constant.DocFormat.Numeric);
            if (IsNumericInput)
            {
                m_prefix = AppReg.DocPrefix.Trim();
                m_prefix = AppReg.DocPrefix.Trim();
                m_suffix = AppReg.DocSuffix.Trim();
                m_extension = AppReg.DocExtension.Trim();
                // The digit count is clamped to the range 1 to 10. For example, a stored 0 becomes
                // 1 and a stored 12 becomes 10.
                m_digits = System.Math.Min(System.Math.Max(AppReg.DocDigits, 1),10);
            }

            // A filename already on the point's external document is taken over as is, without
            // being parsed into NumericInput.
            if ((oPointPageVm != null) && string.IsNullOrEmpty(oPointPageVm.DataForm.Model.ExternalDocument.FileName) == false)
            {
                this.Filename = oPointPageVm.DataForm.Model.ExternalDocument.FileName;
            }
        }
        public string PageTitle { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_ExtDoc_Title; } }
        public string LabelNumericInput { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_ExtDoc_LabelNumber; } }
        public string LabelFilename { get { return TeltaNor.Resources.RESX.TeltaNorRes.IDS_ExtDoc_LabelFilename; } }
        public string ImgBtnSuggest { get { return "ic_outline_autorenew_black.png"; } }
        public string ImgBtnCancel { get { return Constant.IconBtnCancel; } }
        public string ImgBtnOkay { get { return Constant.IconBtnOkay; } }

        public bool IsNumericInput { get; private set; }
        public string NumericInputText { get { return NumericInput >= 0 ? NumericInput.ToString() : string.Empty; } }
        public int NumericInput
        {
            get { return _NumericInput; }
            // Only NumericInputText is announced, because that is the string the view shows.
            private set { _NumericInput = value; OnPropertyChanged(nameof(NumericInputText)); }
        }
        public string Filename
        {
            get { return _Filename; }
            private set { _Filename = value == null ? string.Empty : value; OnPropertyChanged(); }
        }

        public void InitFilename(string strCurrFilename)
        {
            //- Should be called immediately after construction
            //==============================================
            this.Filename = strCurrFilename == null ? string.Empty : strCurrFilename.Trim();
            if (IsNumericInput)
            {
                NumericInput = GetNumberFromFilename(this.Filename);
            }
        }
        /// <summary>
        /// Returns text only and assigns nothing. It proposes the stored most-recent number plus
        /// one. With 4 digits and a stored 9999, 10000 does not fit, so the suggestion falls back
        /// to 1.
        /// </summary>
        public string SuggestNumericInputText()
        {
            if (!IsNumericInput)
                return string.Empty;

            //No numeric currently assigned (or an invalid number)
            int input = AppReg.ExtDocMruNo + 1;
            if (!IsValidNumericInput(input))
                input = 1;

            return input.ToString();
        }
        private int GetNumberFromFilename(string strFilename)
        {
            //VALIDATES overall length and number
            //RETURNS
            //+ if INVALID (or NON-NUMERIC mode) -1
            //+ otherwise the extDoc filename number
            if (!IsNumericInput)
                return -1; 
            // Worked size: prefix "DOC", 4 digits, no suffix and extension "pdf" give 3 + 4 + (0 +
            // 1 for the dot + 3) = 11. So "DOC0042.pdf" passes, and Substring(3, 4) yields "0042",
            // which parses to 42. Only the total length and the digit slice are checked; the
            // prefix and suffix characters are not compared.
            int cntFilenameExtension = m_extension.Length > 0 ? 1 : 0;
            int cntPrefix = m_prefix.Length; 
            int cntSuffix = m_suffix.Length + cntFilenameExtension + m_extension.Length; 

            //The whole pattern string must be the right size
            if (strFilename.Length != (cntPrefix + m_digits + cntSuffix))
                return -1;

            //Numeric string must be the selected # of digits
            int input = -1;
            string strNumber = strFilename.Substring(cntPrefix, m_digits);
            if (int.TryParse(strNumber, out input) == false)
            {
                return -1;
            }
            return input;
        }
        private void FormatFilename()
        {
            if (!IsNumericInput)
            {
                return;
            }

            if (NumericInput >= 0)
            {   //Numeric input
                // The custom format of m_digits zeros pads the number, so 42 with 4 digits prints
                // as "0042" and the settings above give "DOC0042.pdf". The dot is added only when
                // an extension exists.
                Filename = string.Format("{0}{1}{2}{3}{4}", m_prefix, NumericInput.ToString(new string('0', m_digits)), m_suffix, (m_extension.Length > 0) ? "." : "", m_extension);
            }
            else
            {   //Non-numeric - Ready for new input
                Filename = string.Empty;
            }
        }

        private bool IsValidNumericInput(int nInput)
        {
            if (!IsNumericInput)
                return false;

            if (nInput < 0)
                return false;

            //Calculate max
            ulong max = (ulong)System.Math.Pow(10, m_digits) - 1ul;
            if ((ulong)nInput > max)
                return false;

            return true;
        }

        public bool AssignNumericInputFromText(string strN)
        {
            if (!IsNumericInput)
                return false;

            // A null or empty string leaves n at -1. That clears the number and, through
            // FormatFilename, empties the filename, and it still counts as success.
            int n = -1;
            if (string.IsNullOrEmpty(strN) == false)
            {
                // Returns before NumericInput or Filename is touched, so the previous values stay
                // in place.
                if (int.TryParse(strN, out n) == false)
                {  //Invalid number - revert
                    return false;
                }
                if (IsValidNumericInput(n) == false)
                {  //Invalid number - revert
                    return false;
                }
            }
            NumericInput = n;
            FormatFilename();
            return true;
        }
        public bool AssignTextInput(string str)
        {
            if (IsNumericInput)
                return false;
            // Text starting with whitespace is refused, so a name cannot begin with a space. Null
            // passes, and the Filename setter stores it as empty.
            if((string.IsNullOrEmpty(str) == false) && char.IsWhiteSpace(str[0]))
            {
                return false;
            }
            Filename = str;
            return true;
        }

        /// <summary>
        /// Returns true in every path and leaves msgFail empty. The number is saved as most-recent
        /// only when it is in range, so an unset -1 does not overwrite the stored value.
        /// </summary>
        public bool ValidateFilenameAndSave(out string msgFail)
        {
            msgFail = string.Empty;
            Filename = Filename.Trim();
            if(this.IsNumericInput)
            {   //No need for further validation - we MUST have a valid numeric input already, else the filename is empty
                if(IsValidNumericInput(NumericInput))
                    AppReg.ExtDocMruNo = NumericInput;
            }
            return true;
        }
    }
}
