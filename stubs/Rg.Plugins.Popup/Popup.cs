// Replacement for Rg.Plugins.Popup's Android entry (Rg.Plugins.Popup.Popup): takes the activity as object,
// so nothing here needs Mono.Android; the back key closes the top popup unless that page handles it.
using System;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
	public static class Popup
	{
		public static void Init(object context) { }

		// True when a popup was showing; otherwise backPressedHandler runs.
		public static bool SendBackPressed(Action backPressedHandler = null)
		{
			var listStack = PopupNavigation.Instance.PopupStack;
			if (listStack.Count == 0)
			{
				backPressedHandler?.Invoke();
				return false;
			}
			if (!listStack[listStack.Count - 1].SendBackButtonPressed())
				PopupNavigation.Instance.PopAsync();
			return true;
		}
	}
}
