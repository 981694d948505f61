/*
 * Formats log text and hands it to the running App as an MCNotifierInfoLog notification; nothing
 * is written here. Whether Trace messages and inner exceptions are included depends on the
 * AppReg.Trace setting, read on every use.
 */
using System;

namespace TeltaNor.Logger
{
  #region Logger
  public class Logger
  {
    public bool IsTracing
    {
      get { return AppReg.Trace; }
    }

    public void Log( string strMsg, bool bError = true, bool isGeneric = false )
    {
      if( !string.IsNullOrEmpty( strMsg ) )
      {
        // The generic flag wins over the error flag. Log(m, true, true) is tagged G and is sent
        // with its error flag false.
        string strLogMsg = string.Format( "{0} [{1}]\n{2}\n", DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" ), isGeneric ? "G" : bError ? "E" : "I", strMsg );
        ((App)Xamarin.Forms.Application.Current).OnMessagingCenterNotify(new MCNotifierInfoLog( strLogMsg, bError && !isGeneric ));
      }
    }

    public void Trace( string strMsg )
    {
      if( IsTracing )
        Log( strMsg, false );
    }

    private string BuildExceptionMessage( Exception ex, bool bInner )
    {
      return string.Format( "{0}Message: {1}\nTargetSite: {2}\nStackTrace: {3}", bInner ? "\n\nInner exception:\n" : "", ex.Message, ex.TargetSite, ex.StackTrace );
    }

    public void LogException( Exception ex )
    {
      string strLogMsg = BuildExceptionMessage( ex, false );

      // Without tracing, only the outermost exception is logged. With tracing, the loop walks the
      // InnerException chain to its end, appending each inner exception with a header.
      if( IsTracing )
      {
        while( ex.InnerException != null )
        {
          strLogMsg += BuildExceptionMessage( ex.InnerException, true );
          ex = ex.InnerException;
        }
      }
      Log( strLogMsg );
    }
  }
  #endregion
}
