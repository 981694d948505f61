
/*
 * Carries an operation's outcome: result code, numeric error and diagnostic text, with IsSuccess
 * derived from ResultCode.
 */
namespace TeltaNor.Model
{
    public class DataAcquered
    {
        public enum EnumResult
        {
            Failure,
            Success
        }
        public EnumResult ResultCode { get; set; }        
        
        public int ErrorCode { get; set; }

        public bool IsSuccess { get { return ResultCode == EnumResult.Success; } }

        public string Diagnostic { get; set; } = string.Empty;

        /// <summary>
        /// Restores the defaults: Failure, error 0, empty text.
        /// </summary>
        public void Reset()
        {
            ResultCode = EnumResult.Failure;
            ErrorCode = 0;
            Diagnostic = string.Empty;
        }
    }
}
