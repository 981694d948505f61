using System;
using Rg.Plugins.Popup.Services;

namespace TeltaNor
{
    /// <summary>
    /// Shows a busy popup for the lifetime of the object; use it in a using block so disposing
    /// closes the popup.
    /// </summary>
    class EasyProgressPage : IDisposable
    {
        /// <summary>
        /// The current application, cast to App; it is null if the running application is some
        /// other type.
        /// </summary>
        App m_app = Xamarin.Forms.Application.Current as App;

        #region IDisposable assists, part 1 of 2

        /// <summary>
        /// Contructor, which instantiates and pushes the new progress page
        /// </summary>
        public EasyProgressPage()
        {
            // The cancel button and progress bar are both hidden, so the page is only a busy
            // indicator.
            var oPage = new ProgressPage(new ViewModel.ProgressPageViewModel() {
                IsCancelVisible = false,
                IsProgressBarVisible = false,
            });
            // Not awaited, so the constructor returns at once while the popup is still opening.
            PopupNavigation.Instance.PushAsync(oPage, false); // awaited, but don't wait

            // Default the progress bar to zero
            m_app.OnMessagingCenterNotify(new MCNotifierInfoProgressPageUpdate(0.0, string.Empty));
        }

        #endregion
        #region IDisposable assists, part 2 of 2

        /// <summary>
        /// Dispose method for resource deallocation
        /// </summary>
        public void Dispose()
        {
            // Standard dispose pattern; there is no finalizer, so SuppressFinalize has no effect
            // on cleanup.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method for resource deallocation
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Sends a close message instead of popping the page directly. Each call sends it
            // again, so disposing twice sends two close requests.
            m_app.OnMessagingCenterNotify(new MCNotifierInfoPopupPageClose());
        }

        #endregion
    } // class
} // namespace
