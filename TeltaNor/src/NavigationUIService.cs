/*
 * Serializes page navigation through one process-wide semaphore with a single slot, so at most one
 * push or pop runs at a time. Each navigation method tries to take the slot without waiting; if
 * another navigation holds it, the call returns at once and the request is dropped, not queued. A
 * null page also makes the call return without navigating. Exceptions from the navigation call are
 * logged through App.Logger and not rethrown, and the slot is freed in a finally block.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TeltaNor
{
    public class NavigationUIService
    {
        /// <summary>
        /// The initial count of 1 gives one holder; count 0 means a navigation is in progress.
        /// </summary>
        private static SemaphoreSlim NavigationUILock { get; set; } = new SemaphoreSlim(1);
        public static bool GetNavigationUILock()
        {
            // Wait(0) does not block: it returns true and takes the slot if it is free, otherwise
            // false.
            return NavigationUILock.Wait(0);
        }
        public static bool TestNavigationUILock()
        {
            // Only reads the count; the slot is not taken, so it may be gone by the next call.
            return NavigationUILock.CurrentCount > 0;
        }
        public static bool IsNavigating()
        {
            return ((NavigationUILock.CurrentCount < 1) ? true : false);
        }
        public static void ReleaseNavigationUILock()
        {
            // in case the semaphore is not held, reject the release request.
            if (NavigationUILock.CurrentCount < 1)
            {
                // Releasing only when the count is 0 keeps it from rising to 2, which would let
                // two navigations run together.
                NavigationUILock.Release();
            }
        }


        public static async Task PushAsync(Page oPageFrom, Page oPageTo)
        {
            if (oPageTo is null || oPageFrom is null)
            {
                return;
            }

            // When the slot is busy the method completes without navigating or logging.
            if (GetNavigationUILock())
            {
                try
                {
                    await oPageFrom.Navigation.PushAsync(oPageTo);
                }
                catch (Exception e)
                {
                    App.Logger.LogException(e);
                }
                finally
                {
                    ReleaseNavigationUILock();
                }
            }
        }
        public static async Task PopAsync(Page oPageFrom)
        {
            if (oPageFrom is null)
            {
                return;
            }

            if (GetNavigationUILock())
            {
                try
                {
                    await oPageFrom.Navigation.PopAsync();
                }
                catch (Exception e)
                {
                    App.Logger.LogException(e);
                }
                finally
                {
                    ReleaseNavigationUILock();
                }
            }
        }
        public static async Task PushModalAsync(Page oPageFrom, Page oPageTo)
        {
            if (oPageTo is null || oPageFrom is null)
            {
                return;
            }

            if (GetNavigationUILock())
            {
                try
                {
                    await oPageFrom.Navigation.PushModalAsync(oPageTo);
                }
                catch (Exception e)
                {
                    App.Logger.LogException(e);
                }
                finally
                {
                    ReleaseNavigationUILock();
                }
            }
        }
        public static async Task PopModalAsync(Page oPageFrom)
        {
            if (oPageFrom is null)
            {
                return;
            }

            if (GetNavigationUILock())
            {
                try
                {
                    await oPageFrom.Navigation.PopModalAsync();
                }
                catch (Exception e)
                {
                    App.Logger.LogException(e);
                }
                finally
                {
                    ReleaseNavigationUILock();
                }
            }
        }
    }
}
