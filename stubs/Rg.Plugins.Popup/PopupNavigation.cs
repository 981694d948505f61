// Replacement for Rg.Plugins.Popup (Contracts.IPopupNavigation, Services.PopupNavigation, Events,
// Extensions): a real stack of popup pages; pushing raises the page's OnAppearing, popping its OnDisappearing.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
	public interface IPopupNavigation
	{
		// Bottom first; the last page is the one on top.
		IReadOnlyList<PopupPage> PopupStack { get; }
		event EventHandler<PopupNavigationEventArgs> Pushed;
		event EventHandler<PopupNavigationEventArgs> Popped;
		Task PushAsync(PopupPage page, bool animate = true);
		Task PopAsync(bool animate = true);
	}
}

namespace Rg.Plugins.Popup.Events
{
	public class PopupNavigationEventArgs : EventArgs
	{
		public PopupNavigationEventArgs(PopupPage page, bool isAnimated)
		{
			Page = page;
			IsAnimated = isAnimated;
		}

		public PopupPage Page { get; }
		public bool IsAnimated { get; }
	}
}

namespace Rg.Plugins.Popup.Services
{
	public class PopupNavigation : IPopupNavigation
	{
		public static IPopupNavigation Instance { get; } = new PopupNavigation();

		private readonly List<PopupPage> m_listStack = new List<PopupPage>();

		public IReadOnlyList<PopupPage> PopupStack { get { lock (m_listStack) return m_listStack.ToArray(); } }

		public event EventHandler<PopupNavigationEventArgs> Pushed;
		public event EventHandler<PopupNavigationEventArgs> Popped;

		/// <summary>
		/// animate only reaches the Pushed event arguments, and the returned task is already
		/// complete. In Rg.Plugins.Popup, the page is shown on the platform and the task finishes
		/// after any animation.
		/// </summary>
		public Task PushAsync(PopupPage page, bool animate = true)
		{
			lock (m_listStack)
				m_listStack.Add(page);
			page.SendAppearing();
			Pushed?.Invoke(this, new PopupNavigationEventArgs(page, animate));
			return Task.CompletedTask;
		}

		public Task PopAsync(bool animate = true)
		{
			PopupPage oPage;
			lock (m_listStack)
			{
				if (m_listStack.Count == 0)
					throw new InvalidOperationException("No page in PopupStack");
				oPage = m_listStack[m_listStack.Count - 1];
			}
			Remove(oPage, animate);
			return Task.CompletedTask;
		}

		internal void Remove(PopupPage oPage, bool bAnimate)
		{
			lock (m_listStack)
				if (!m_listStack.Remove(oPage))
					return;
			oPage.SendDisappearing();
			Popped?.Invoke(this, new PopupNavigationEventArgs(oPage, bAnimate));
		}
	}
}

namespace Rg.Plugins.Popup.Extensions
{
	public static class NavigationExtension
	{
		public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true) => PopupNavigation.Instance.PushAsync(page, animate);
		public static Task PopPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAsync(animate);
	}
}

namespace Rg.Plugins.Popup.Interfaces
{
	// Only named by a using (TransferStatisticsPage.xaml.cs); a namespace needs a type to exist.
	internal static class NamespaceMarker { }
}
