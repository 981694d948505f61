// Stand-in for the Android screen and touch (part of the Android host stand-in): shows the current
// page as numbered text lines and carries out taps, typing, picks and toggles on its views, the
// way the platform's renderers would. Usable from the console host and from tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Input;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Syncfusion.SfImageEditor.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
    /// <summary>
    /// Turns the current page, its top popup and its top dialog into numbered text lines, and
    /// rebuilds that list on each Render, so the numbers taken by Tap, LongTap, Type and Pick hold
    /// only until the next Render. Touches call the Forms controllers, gestures and effects
    /// directly rather than going through Android views. Alerts, action sheets and prompts wait
    /// here until Answer gives them a result.
    /// </summary>
    public class Screen
    {
        /// <summary>One numbered thing on the screen and what a touch on it does.</summary>
        public class Item
        {
            public string Text;
            public object Target;
            public Action Tap;
            public Action<string> Type;
            public Action<string> Pick;
            public Action LongTap;
        }

        private static readonly BindingFlags s_eAny = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly List<object> m_lstDialogs = new List<object>();
        public List<Item> Items { get; } = new List<Item>();

        public Screen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", ShowDialog);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet", ShowDialog);
            MessagingCenter.Subscribe<Page, PromptArguments>(this, "Xamarin.SendPrompt", ShowDialog);
        }

        /// <summary>Android shows a page's dialog only while the page has its view: it is in the app's pages, its modal pages or its popups.</summary>
        private void ShowDialog(Page oPage, object oDialog)
        {
            Element oRoot = oPage;
            while (oRoot.Parent != null) oRoot = oRoot.Parent;
            if (oRoot is Application || Application.Current?.MainPage?.Navigation.ModalStack.Contains(oRoot) == true || PopupNavigation.Instance.PopupStack.Contains(oRoot))
                m_lstDialogs.Add(oDialog);
        }

        /// <summary>The alert, action sheet or prompt waiting for an answer, if any.</summary>
        public object Dialog => m_lstDialogs.LastOrDefault();

        public Page CurrentPage
        {
            get
            {
                Page oPage = Application.Current?.MainPage;
                if (oPage == null) return null;
                var lstModal = oPage.Navigation.ModalStack;
                if (lstModal.Count > 0) oPage = lstModal[lstModal.Count - 1];
                return Resolve(oPage);
            }
        }

        public PopupPage Popup => PopupNavigation.Instance.PopupStack.LastOrDefault();

        private static Page Resolve(Page oPage)
        {
            switch (oPage)
            {
                case FlyoutPage oFlyout: return oFlyout.IsPresented ? Resolve(oFlyout.Flyout) : Resolve(oFlyout.Detail);
                case NavigationPage oNav: return oNav.CurrentPage == null ? oNav : Resolve(oNav.CurrentPage);
                case TabbedPage oTabs: return oTabs.CurrentPage == null ? oTabs : Resolve(oTabs.CurrentPage);
                default: return oPage;
            }
        }

        /// <summary>Lays out the screen anew and returns it as text: title, toolbar, views, the top popup or dialog.</summary>
        public string Render()
        {
            Items.Clear();
            var oText = new StringBuilder();
            Page oPage = CurrentPage;
            if (oPage == null) return "(no page)";
            EnablePlatform(Application.Current.MainPage);
            oText.AppendLine("== " + (oPage.Title ?? oPage.GetType().Name) + " [" + oPage.GetType().Name + "]");
            TabbedPage oTabs = FindParent<TabbedPage>(oPage);
            if (oTabs != null)
                foreach (Page oTab in oTabs.Children)
                {
                    Page oThis = oTab;
                    Add(oText, "tab: " + oTab.Title + (oTab == oTabs.CurrentPage ? " (current)" : ""), oTab, () => oTabs.CurrentPage = oThis);
                }
            foreach (ToolbarItem oTool in ToolbarItemsOf(oPage))
                Add(oText, "toolbar: " + (string.IsNullOrEmpty(oTool.Text) ? "(icon " + oTool.IconImageSource + ")" : oTool.Text), oTool, () => ((IMenuItemController)oTool).Activate());
            View oTitleView = NavigationPage.GetTitleView(oPage);
            if (oTitleView != null) Walk(oText, oTitleView, 1);
            Walk(oText, oPage, 0);
            PopupPage oPopup = Popup;
            if (oPopup != null)
            {
                EnablePlatform(oPopup);
                oText.AppendLine("-- popup [" + oPopup.GetType().Name + "]");
                Cover(Items.Count);
                Walk(oText, oPopup, 1);
            }
            object oDialog = Dialog;
            if (oDialog != null) Cover(Items.Count);
            if (oDialog is AlertArguments oAlert)
            {
                oText.AppendLine("-- alert: " + oAlert.Title + " / " + oAlert.Message);
                oText.AppendLine("   answer: " + string.Join(" | ", new[] { oAlert.Accept, oAlert.Cancel }.Where(s => s != null)));
            }
            else if (oDialog is ActionSheetArguments oSheet)
                oText.AppendLine("-- choose: " + oSheet.Title + ": " + string.Join(" | ", new[] { oSheet.Cancel, oSheet.Destruction }.Concat(oSheet.Buttons ?? new string[0]).Where(s => s != null)));
            else if (oDialog is PromptArguments oPrompt)
                oText.AppendLine("-- prompt: " + oPrompt.Title + " / " + oPrompt.Message + " (answer with text, or " + oPrompt.Cancel + ")");
            return oText.ToString();
        }

        /// <summary>A touch on a button: pressed, released, then clicked, as Android reports it.</summary>
        private static void Press(IButtonController oButton) { oButton.SendPressed(); oButton.SendReleased(); oButton.SendClicked(); }

        private static IEnumerable<ToolbarItem> ToolbarItemsOf(Page oPage)
        {
            for (Element oElement = oPage; oElement is Page oAt; oElement = oElement.Parent)
            {
                if (oAt.ToolbarItems.Count > 0) return oAt.ToolbarItems;
                if (oAt is NavigationPage || oAt is FlyoutPage) break;
            }
            return Enumerable.Empty<ToolbarItem>();
        }

        private static T FindParent<T>(Element oElement) where T : Element
        {
            for (Element o = oElement?.Parent; o != null; o = o.Parent) if (o is T oFound) return oFound;
            return null;
        }

        /// <summary>Only the top layer takes touch: the items under a popup or a dialog stay on the screen but take none.</summary>
        private void Cover(int iCount)
        {
            foreach (Item oItem in Items.Take(iCount)) { oItem.Tap = oItem.LongTap = null; oItem.Type = oItem.Pick = null; }
        }

        private void Add(StringBuilder oText, string strText, object oTarget, Action fTap = null, Action<string> fType = null, Action<string> fPick = null, Action fLongTap = null)
        {
            // A view or cell that is not enabled takes no touch, as on a device.
            if ((oTarget as VisualElement)?.IsEnabled == false || (oTarget as Cell)?.IsEnabled == false)
            {
                strText += " [disabled]";
                fTap = fLongTap = null;
                fType = fPick = null;
            }
            Items.Add(new Item { Text = strText, Target = oTarget, Tap = fTap, Type = fType, Pick = fPick, LongTap = fLongTap });
            oText.AppendLine(string.Format("{0,3}. {1}", Items.Count, strText));
        }

        /// <summary>Pages and views count as shown by the platform, so alerts and pending actions go out.</summary>
        private static void EnablePlatform(Element oElement)
        {
            if (oElement is VisualElement oVisual && !(bool)typeof(VisualElement).GetProperty("IsPlatformEnabled", s_eAny).GetValue(oVisual))
                typeof(VisualElement).GetProperty("IsPlatformEnabled", s_eAny).SetValue(oVisual, true);
            if (oElement is FlyoutPage oFlyout) { EnablePlatform(oFlyout.Flyout); EnablePlatform(oFlyout.Detail); }
            if (oElement is IPageContainer<Page> oContainer && oContainer.CurrentPage != null) EnablePlatform(oContainer.CurrentPage);
            if (oElement is MultiPage<Page> oMulti) foreach (Page o in oMulti.Children) EnablePlatform(o);
            if (oElement is NavigationPage oNav) foreach (Page o in oNav.Navigation.NavigationStack) EnablePlatform(o);
        }

        private void Walk(StringBuilder oText, Element oElement, int iDepth)
        {
            if (oElement is VisualElement oVisual)
            {
                if (!oVisual.IsVisible) return;
                EnablePlatform(oVisual);
            }
            AttachEffects(oElement);
            string strIndent = new string(' ', iDepth * 2);
            Action fTap = TapOf(oElement);
            Action fLong = LongTapOf(oElement);
            switch (oElement)
            {
                case Label oLabel:
                    string strLabel = oLabel.Text ?? (oLabel.FormattedText != null ? string.Concat(oLabel.FormattedText.Spans.Select(s => s.Text)) : null);
                    if (!string.IsNullOrEmpty(strLabel) || fTap != null) Add(oText, strIndent + "label: " + strLabel, oLabel, fTap, fLongTap: fLong);
                    return;
                case Entry oEntry:
                    // Typing replaces the whole text at once and always raises Completed, unlike a
                    // device, where text arrives key by key and Completed comes only from the
                    // keyboard's return key.
                    Add(oText, strIndent + "entry: " + (oEntry.IsPassword && !string.IsNullOrEmpty(oEntry.Text) ? new string('*', oEntry.Text.Length) : oEntry.Text) + " (" + oEntry.Placeholder + ")", oEntry,
                        () => oEntry.Focus(), s => { oEntry.Text = s; ((IEntryController)oEntry).SendCompleted(); });
                    return;
                case Editor oEditor:
                    // Each typed text raises Completed at once; on a device it comes only when
                    // editing ends.
                    Add(oText, strIndent + "editor: " + oEditor.Text + " (" + oEditor.Placeholder + ")", oEditor, null, s => { oEditor.Text = s; ((IEditorController)oEditor).SendCompleted(); });
                    return;
                case SearchBar oSearch:
                    // Typing here presses the search button right away, which on a device only the
                    // user's search key does.
                    Add(oText, strIndent + "search: " + oSearch.Text + " (" + oSearch.Placeholder + ")", oSearch, null, s => { oSearch.Text = s; ((ISearchBarController)oSearch).OnSearchButtonPressed(); });
                    return;
                case Button oButton:
                    Add(oText, strIndent + "button: " + oButton.Text, oButton, () => Press(oButton));
                    return;
                case ImageButton oImageButton:
                    Add(oText, strIndent + "button: (image " + oImageButton.Source + ")", oImageButton, () => Press(oImageButton));
                    return;
                case Switch oSwitch:
                    Add(oText, strIndent + "switch: " + (oSwitch.IsToggled ? "on" : "off"), oSwitch, () => oSwitch.IsToggled = !oSwitch.IsToggled);
                    return;
                case CheckBox oCheck:
                    Add(oText, strIndent + "checkbox: " + (oCheck.IsChecked ? "[x]" : "[ ]"), oCheck, () => oCheck.IsChecked = !oCheck.IsChecked);
                    return;
                case Picker oPicker:
                    var lstChoices = oPicker.Items.Count > 0 ? oPicker.Items.ToList() : (oPicker.ItemsSource?.Cast<object>().Select(o => oPicker.ItemDisplayBinding != null ? DisplayOf(o, oPicker.ItemDisplayBinding) : o?.ToString()).ToList() ?? new List<string>());
                    Add(oText, strIndent + "picker: " + oPicker.Title + " = " + (oPicker.SelectedIndex >= 0 && oPicker.SelectedIndex < lstChoices.Count ? lstChoices[oPicker.SelectedIndex] : "") + " {" + string.Join(" | ", lstChoices) + "}", oPicker,
                        null, null, s => oPicker.SelectedIndex = IndexOf(lstChoices, s));
                    return;
                case DatePicker oDate:
                    Add(oText, strIndent + "date: " + oDate.Date.ToString(oDate.Format ?? "d"), oDate, null, s => oDate.Date = DateTime.Parse(s).Date);
                    return;
                case TimePicker oTime:
                    Add(oText, strIndent + "time: " + oTime.Time, oTime, null, s => oTime.Time = TimeSpan.Parse(s));
                    return;
                case ListView oList:
                    WalkList(oText, oList, iDepth);
                    return;
                case SfImageEditor oImageEditor:
                    // The editor's toolbar, while shown: its pen draws a shape on the image, and save hands the image out.
                    oText.AppendLine(strIndent + "image editor: " + (oImageEditor.Source is FileImageSource oFile ? oFile.File : oImageEditor.Source != null ? "(image)" : "(no image)"));
                    if (oImageEditor.ToolbarSettings.IsVisible)
                    {
                        Add(oText, strIndent + "  editor toolbar: pen", oImageEditor, () => oImageEditor.AddShape(ShapeType.Default, new PenSettings()));
                        Add(oText, strIndent + "  editor toolbar: save", oImageEditor, () => oImageEditor.Save());
                    }
                    return;
                case TableView oTable:
                    foreach (TableSection oSection in oTable.Root)
                    {
                        if (!string.IsNullOrEmpty(oSection.Title)) oText.AppendLine(strIndent + "# " + oSection.Title);
                        foreach (Cell oCell in oSection) WalkCell(oText, oCell, iDepth + 1, () => typeof(Cell).GetMethod("OnTapped", s_eAny).Invoke(oCell, null));
                    }
                    return;
                case Page oPage when !(oPage is ContentPage):
                    return;
            }
            if (fTap != null || fLong != null)
                Add(oText, strIndent + "tap: " + DescribeTarget(oElement), oElement, fTap, fLongTap: fLong);
            foreach (Element oChild in ChildrenOf(oElement)) Walk(oText, oChild, iDepth + (fTap != null ? 1 : 0));
        }

        private static string DisplayOf(object oItem, BindingBase oBinding)
        {
            var oLabel = new Label { BindingContext = oItem };
            oLabel.SetBinding(Label.TextProperty, oBinding);
            return oLabel.Text;
        }

        private static int IndexOf(List<string> lstChoices, string strChoice)
        {
            int i = lstChoices.FindIndex(s => string.Equals(s, strChoice, StringComparison.OrdinalIgnoreCase));
            if (i < 0 && int.TryParse(strChoice, out int iNumber)) i = iNumber - 1;
            if (i < 0 || i >= lstChoices.Count) throw new ArgumentException("no such choice: " + strChoice);
            return i;
        }

        private static string DescribeTarget(Element oElement)
        {
            var lstTexts = new List<string>();
            Collect(oElement, lstTexts);
            return oElement.GetType().Name + (lstTexts.Count > 0 ? " \"" + string.Join(" ", lstTexts) + "\"" : "") + (oElement is VisualElement v && !string.IsNullOrEmpty(v.AutomationId) ? " #" + v.AutomationId : "");
        }

        private static void Collect(Element oElement, List<string> lstTexts)
        {
            if (oElement is VisualElement v && !v.IsVisible) return;
            if (oElement is Label l && !string.IsNullOrEmpty(l.Text)) lstTexts.Add(l.Text);
            foreach (Element o in ChildrenOf(oElement)) Collect(o, lstTexts);
        }

        private static IEnumerable<Element> ChildrenOf(Element oElement)
        {
            switch (oElement)
            {
                case ContentPage oPage: return oPage.Content != null ? new Element[] { oPage.Content } : new Element[0];
                case ContentView oView: return oView.Content != null ? new Element[] { oView.Content } : new Element[0];
                case ScrollView oScroll: return oScroll.Content != null ? new Element[] { oScroll.Content } : new Element[0];
                case Layout<View> oLayout: return oLayout.Children;
                default: return new Element[0];
            }
        }

        private void WalkList(StringBuilder oText, ListView oList, int iDepth)
        {
            if (oList.Header is View oHeader) { oHeader.BindingContext = oHeader.BindingContext ?? oList.BindingContext; Walk(oText, oHeader, iDepth); }
            if (oList.ItemsSource == null) return;
            int iRow = 0;
            foreach (object oItem in oList.ItemsSource)
            {
                if (oList.IsGroupingEnabled && oItem is IEnumerable oGroup && !(oItem is string))
                {
                    // Group headers show the group's ToString, not the list's GroupHeaderTemplate
                    // or GroupDisplayBinding as a device would.
                    oText.AppendLine(new string(' ', iDepth * 2) + "# " + oItem);
                    foreach (object oSub in oGroup) WalkRow(oText, oList, oSub, iRow++, iDepth);
                }
                else WalkRow(oText, oList, oItem, iRow++, iDepth);
            }
        }

        private void WalkRow(StringBuilder oText, ListView oList, object oItem, int iRow, int iDepth)
        {
            DataTemplate oTemplate = oList.ItemTemplate is DataTemplateSelector oSelector ? oSelector.SelectTemplate(oItem, oList) : oList.ItemTemplate;
            // Every item gets a fresh cell on each Render; a device's list creates cells only for
            // the rows on the screen.
            Cell oCell = oTemplate?.CreateContent() as Cell ?? new TextCell { Text = oItem?.ToString() };
            oCell.BindingContext = oItem;
            oCell.Parent = oList;
            WalkCell(oText, oCell, iDepth, () => oList.NotifyRowTapped(iRow, oCell));
        }

        private void WalkCell(StringBuilder oText, Cell oCell, int iDepth, Action fTapRow)
        {
            string strIndent = new string(' ', iDepth * 2);
            switch (oCell)
            {
                case ViewCell oViewCell when oViewCell.View != null:
                    var lstTexts = new List<string>();
                    Collect(oViewCell.View, lstTexts);
                    Add(oText, strIndent + "row: " + string.Join(" | ", lstTexts), oCell, fTapRow);
                    foreach (Element oChild in new[] { oViewCell.View }) WalkInteractive(oText, oChild, iDepth + 1);
                    break;
                case EntryCell oEntryCell:
                    Add(oText, strIndent + "entry: " + oEntryCell.Label + " = " + oEntryCell.Text, oCell, fTapRow, s => { oEntryCell.Text = s; oEntryCell.SendCompleted(); });
                    break;
                case SwitchCell oSwitchCell:
                    Add(oText, strIndent + "switch: " + oSwitchCell.Text + " = " + (oSwitchCell.On ? "on" : "off"), oCell, () => oSwitchCell.On = !oSwitchCell.On);
                    break;
                case TextCell oTextCell:
                    Add(oText, strIndent + "row: " + oTextCell.Text + (string.IsNullOrEmpty(oTextCell.Detail) ? "" : " | " + oTextCell.Detail), oCell, fTapRow);
                    break;
            }
        }

        /// <summary>Inside a row, only what takes a touch of its own is listed again.</summary>
        private void WalkInteractive(StringBuilder oText, Element oElement, int iDepth)
        {
            if (oElement is VisualElement v && !v.IsVisible) return;
            AttachEffects(oElement);
            if (oElement is Button || oElement is ImageButton || oElement is Entry || oElement is Editor || oElement is Switch || oElement is CheckBox || oElement is Picker || oElement is DatePicker || oElement is TimePicker || oElement is SearchBar)
            {
                Walk(oText, oElement, iDepth);
                return;
            }
            Action fTap = TapOf(oElement), fLong = LongTapOf(oElement);
            if (fTap != null || fLong != null) Add(oText, new string(' ', iDepth * 2) + "tap: " + DescribeTarget(oElement), oElement, fTap, fLongTap: fLong);
            foreach (Element oChild in ChildrenOf(oElement)) WalkInteractive(oText, oChild, iDepth);
        }

        /// <summary>What a tap on the element does: its tap gesture, or the click its Android view passes to a tap effect.</summary>
        private static Action TapOf(Element oElement)
        {
            var lstActions = new List<Action>();
            // Only single-tap gestures are taken, so a gesture that needs two or more taps never
            // fires here, unlike on a device.
            if (oElement is View oView)
                foreach (TapGestureRecognizer oGesture in oView.GestureRecognizers.OfType<TapGestureRecognizer>().Where(g => g.NumberOfTapsRequired <= 1))
                    lstActions.Add(() => typeof(TapGestureRecognizer).GetMethod("SendTapped", s_eAny).Invoke(oGesture, new object[] { oView }));
            if (s_dictViews.TryGetValue(oElement, out NativeViews oNative) && oNative.HasClick)
                lstActions.Add(oNative.Click);
            return lstActions.Count == 0 ? null : (Action)(() => lstActions.ForEach(a => a()));
        }

        private static Action LongTapOf(Element oElement) =>
            s_dictViews.TryGetValue(oElement, out NativeViews oNative) && oNative.HasLongClick ? oNative.LongClick : (Action)null;

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Element, NativeViews> s_dictViews = new System.Runtime.CompilerServices.ConditionalWeakTable<Element, NativeViews>();

        /// <summary>Gives the element Android views, so the platform effects attach to them as on a device.</summary>
        private static void AttachEffects(Element oElement)
        {
            if (!(oElement is VisualElement oVisual) || oVisual.Effects.Count == 0 || s_dictViews.TryGetValue(oElement, out _)) return;
            var oNative = new NativeViews(oElement is Layout);
            s_dictViews.Add(oElement, oNative);
            ((IElementController)oElement).EffectControlProvider = oNative;
        }

        private class NativeViews : IEffectControlProvider
        {
            private readonly global::Android.Views.ViewGroup m_oContainer = new global::Android.Views.ViewGroup();
            private readonly global::Android.Views.View m_oControl;
            /// <summary>
            /// Every element that is not a layout gets an EditText as its control, whatever it is;
            /// on a device the control is the renderer's own view, such as a TextView for a label.
            /// </summary>
            public NativeViews(bool bIsLayout) { m_oControl = bIsLayout ? null : new global::Android.Widget.EditText(); }
            public void RegisterEffect(Effect effect) => (effect as PlatformEffect)?.SetViews(m_oContainer, m_oControl);
            public bool HasClick => m_oContainer.HasClick || (m_oControl?.HasClick ?? false);
            public bool HasLongClick => m_oContainer.HasLongClick || (m_oControl?.HasLongClick ?? false);
            public void Click() { m_oContainer.PerformClick(); m_oControl?.PerformClick(); }
            public void LongClick() { m_oContainer.PerformLongClick(); m_oControl?.PerformLongClick(); }
        }

        private Item Get(int iNumber)
        {
            if (iNumber < 1 || iNumber > Items.Count) throw new ArgumentException("no item " + iNumber);
            return Items[iNumber - 1];
        }

        public void Tap(int iNumber) => (Get(iNumber).Tap ?? throw new InvalidOperationException("item " + iNumber + " takes no tap"))();
        public void LongTap(int iNumber) => (Get(iNumber).LongTap ?? throw new InvalidOperationException("item " + iNumber + " takes no long press"))();
        public void Type(int iNumber, string strText) => (Get(iNumber).Type ?? throw new InvalidOperationException("item " + iNumber + " takes no text"))(strText);
        public void Pick(int iNumber, string strChoice) => (Get(iNumber).Pick ?? throw new InvalidOperationException("item " + iNumber + " takes no pick"))(strChoice);

        /// <summary>Taps the first item whose text contains the given text.</summary>
        public void Tap(string strText) => Tap(Find(strText));

        public int Find(string strText)
        {
            int i = Items.FindIndex(o => o.Text.IndexOf(strText, StringComparison.OrdinalIgnoreCase) >= 0);
            if (i < 0) throw new ArgumentException("nothing on the screen shows \"" + strText + "\"");
            return i + 1;
        }

        /// <summary>Answers the waiting dialog: the accept or cancel text, a choice of an action sheet, or a prompt's text.</summary>
        public void Answer(string strAnswer)
        {
            object oDialog = Dialog ?? throw new InvalidOperationException("no dialog is open");
            m_lstDialogs.Remove(oDialog);
            switch (oDialog)
            {
                case AlertArguments oAlert:
                    // Unlike a device, where only the alert's buttons answer, any text answers
                    // here: the accept text gives true, any text gives true when there is no
                    // cancel button, and otherwise the result is false.
                    oAlert.SetResult(string.Equals(strAnswer, oAlert.Accept, StringComparison.OrdinalIgnoreCase) || (oAlert.Cancel == null && strAnswer != null));
                    break;
                case ActionSheetArguments oSheet:
                    // Any text becomes the action sheet's result, even text that matches none of
                    // its buttons, which a device's sheet cannot give.
                    oSheet.SetResult(strAnswer);
                    break;
                case PromptArguments oPrompt:
                    oPrompt.SetResult(string.Equals(strAnswer, oPrompt.Cancel, StringComparison.OrdinalIgnoreCase) ? null : strAnswer);
                    break;
            }
            // The dialog is gone: what lay under it takes touch again.
            Render();
        }

        /// <summary>Opens the app's flyout menu.</summary>
        public void Menu()
        {
            Page oPage = Application.Current.MainPage;
            while (oPage is NavigationPage oNav) oPage = oNav.RootPage;
            if (oPage is FlyoutPage oFlyout) oFlyout.IsPresented = true;
            else throw new InvalidOperationException("the app has no menu");
        }
    }
}
