/*
 * Returns an edited note with a Cancel or OK code under the EditNotePageUpdate ID. CallerID and
 * Data are untyped objects passed through exactly as supplied, so a receiver has to cast them back
 * to whatever types the sender used.
 */
namespace TeltaNor
{
    public class MCNotifierInfoEditNotePageUpdate : MCNotifierInfo
    {
        #region Definition of the type and its properties

        public enum EnumReturnCode { Cancel, OK };
        
        /// <summary>Constructor</summary>
        public MCNotifierInfoEditNotePageUpdate(EnumReturnCode enReturnCode, string strNote, object oCallerID, object oData)
        {
            NotifierType = NotifierID;
            ReturnCode = enReturnCode;
            Note = strNote;
            CallerID = oCallerID;
            Data = oData;
        }

        /// <summary>Caller ID</summary>
        public object CallerID { get; protected set; }

        /// <summary>Data</summary>
        public object Data { get; protected set; }

        public EnumReturnCode ReturnCode { get; protected set; }
        /// <summary>
        /// The constructor always assigns strNote, so this empty default never survives; a null
        /// argument leaves Note null.
        /// </summary>
        public string Note { get; protected set; } = string.Empty;

        public static EnumMCNotifier NotifierID { get; protected set; } = EnumMCNotifier.EditNotePageUpdate;

        #endregion
    }
}
