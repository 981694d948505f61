/*
 * Returns the outcome of the external document filename page: a Cancel or OK code and the filename
 * text, under the ExtDocFilenamePageUpdate ID, which MCNotifierExtDocFilenamePageUpdate uses as
 * its message name.
 */
namespace TeltaNor
{
    public class MCNotifierInfoExtDocFilenamePageUpdate : MCNotifierInfo
    {
        #region Definition of the type and its properties

        /// <summary>Return code (from page to notifier)</summary>
        public enum EnumReturnCode { Cancel, OK };

        /// <summary>
        /// The default is replaced by the only constructor, so a null argument is kept as null.
        /// </summary>
        public string Filename { get; protected set; } = string.Empty;

        public MCNotifierInfoExtDocFilenamePageUpdate(EnumReturnCode enReturnCode, string strFilename)
        {
            NotifierType = NotifierID;
            ReturnCode = enReturnCode;
            Filename = strFilename;
        }

        /// <summary>Return code</summary>
        public EnumReturnCode ReturnCode { get; protected set; }

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.ExtDocFilenamePageUpdate;

        #endregion
    }
}
