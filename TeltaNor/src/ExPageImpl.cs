/*
 * Holds the navigation-bar state of one page and performs its navigation. The state is the
 * UseTitleView flag, a list of toolbar items and a dictionary of title-view buttons keyed by
 * priority. Toolbar items are created with property-path bindings. Each title-view command is laid
 * out in a grid as optional spacer labels around an image, with a transparent button spanning
 * those cells to catch taps. Push methods run only when NavigationUIService.GetNavigationUILock
 * returns true, release through ReleaseNavigationUILock in a finally block, and log exceptions
 * instead of rethrowing, so callers cannot tell whether a push happened.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Page = Xamarin.Forms.Page;
using NavigationPage = Xamarin.Forms.NavigationPage;
using Xamarin.Essentials;

namespace TeltaNor
{
	public class ExPageImpl
	{
		#region SubjectVar

		/// <summary>
		/// The owning page; used for platform settings and for pushes that do not go through the
		/// app main page.
		/// </summary>
		private readonly Page m_oPage;
        public bool UseTitleView { get; set; 
        }

        public IList<ToolbarItem> ToolbarItems { get; } = new List<ToolbarItem>();

        /// <summary>
        /// Filled by AddTitleViewCmdButton. A repeated priority replaces the earlier entry, so only
        /// the newest button under that key is registered, although the older one stays in the
        /// grid.
        /// </summary>
        public Dictionary<int, Button> TitleViewCmds { get; } = new Dictionary<int, Button>();

        #endregion

        #region ConstructorSect

        public ExPageImpl(Page oPage)
        {
            m_oPage = oPage;
        }

        /// <summary>
        /// A null page makes this a no-op; the setting goes through the iOS platform-specific API.
        /// </summary>
        public void SetUseSafeArea(bool bUseSafeArea)
        {
            if (m_oPage == null) {
                return;
            }

            m_oPage.On<iOS>().SetUseSafeArea(bUseSafeArea);
        }

        public void SetSafeAreaInsets()
        {
        }

        #endregion

        #region NavigationBarSect

        /// <summary>
        /// While UseTitleView is true, primary items are skipped and null is returned, because the
        /// title view replaces them; secondary items are still created. Empty or null binding paths
        /// leave that property unbound.
        /// </summary>
        public ToolbarItem AddExToolbarItem(ToolbarItemOrder enOrder, int iPriority, string strBindingText, string strBindingIcon, string strBindingCommand=null, object oCommandParameter=null, Type oType=null)
        {
            ToolbarItem oItem = null;

            if (UseTitleView == true && ToolbarItemOrder.Primary == enOrder)
                return oItem;

            oItem = new ToolbarItem() { Order = enOrder, Priority = iPriority };

            if (string.IsNullOrEmpty(strBindingText) == false)
            {
                oItem.SetBinding(MenuItem.TextProperty, strBindingText);
            }

            if (string.IsNullOrEmpty(strBindingIcon) == false)
            {
                oItem.SetBinding(MenuItem.IconImageSourceProperty, strBindingIcon);
            }

            if (string.IsNullOrEmpty(strBindingCommand) == false)
            {
                oItem.SetBinding(MenuItem.CommandProperty, strBindingCommand);
            }

            // The parameter is kept as is only when oType equals its runtime type; otherwise its
            // string form is used. For example, 5 with oType null becomes "5", while 5 with
            // typeof(int) stays 5.
            if (oCommandParameter != null)
                oItem.CommandParameter = (oType == oCommandParameter.GetType()) ? oCommandParameter : oCommandParameter.ToString();

            ToolbarItems.Add(oItem);

            return oItem;
        }

        /// <summary>
        /// Returns null and adds nothing while UseTitleView is true; otherwise appends a primary
        /// item showing the overflow icon, whose click handling ExPage.RegisterToolbarItemAction
        /// supplies.
        /// </summary>
        public ToolbarItem AddExToolbarItemAction(int iPriority)
        {
            ToolbarItem oItem = null;

            if (UseTitleView == true)
                return oItem;

            oItem = new ToolbarItem() { Order = ToolbarItemOrder.Primary, Priority = iPriority };
            oItem.IconImageSource = "ic_more_vert_black.png";

            ToolbarItems.Add(oItem);

            return oItem;
        }

        #endregion

        #region TitleViewSect

        /// <summary>
        /// Image source given as a binding path; forwards with no fixed ImageSource.
        /// </summary>
        public int SetTitleViewCmd(Grid oGrid, int iRow, int iCol, int iPriority, string strBindingSource, double dCmdImgScale=0.5, bool bLeftSpace=true, bool bRightSpace=true, string strBindingCommand=null, object oCommandParameter=null, Type oType=null)
        {
            return SetTitleViewCmd(oGrid, iRow, iCol, iPriority, strBindingSource, null, dCmdImgScale, bLeftSpace, bRightSpace, strBindingCommand, oCommandParameter, oType);
        }

        /// <summary>
        /// Image source given directly; forwards with no binding path.
        /// </summary>
        public int SetTitleViewCmd(Grid oGrid, int iRow, int iCol, int iPriority, ImageSource oSource, double dCmdImgScale=0.5, bool bLeftSpace=true, bool bRightSpace=true, string strBindingCommand=null, object oCommandParameter=null, Type oType=null)
        {
            return SetTitleViewCmd(oGrid, iRow, iCol, iPriority, null, oSource, dCmdImgScale, bLeftSpace, bRightSpace, strBindingCommand, oCommandParameter, oType);
        }

        /// <summary>
        /// i tracks the next free column and j counts the cells laid out, which becomes the
        /// button's column span. Example: iCol 2 with both spacers puts spacers at 2 and 4 and the
        /// image at 3, then a button at column 2 spanning 3, and returns 5.
        /// </summary>
        private int SetTitleViewCmd(Grid oGrid, int iRow, int iCol, int iPriority, string strBindingSource, ImageSource oSource, double dCmdImgScale=0.5, bool bLeftSpace=true, bool bRightSpace=true, string strBindingCommand=null, object oCommandParameter=null, Type oType=null)
        {
            int i = iCol;
            int j = 0;

            if (bLeftSpace == true)
            {
                i = AddTitleViewCmdSpace(oGrid, iRow, i);
                ++j;
            }

            i = AddTitleViewCmdImage(oGrid, iRow, i, strBindingSource, oSource, dCmdImgScale);
            ++j;

            if (bRightSpace == true)
            {
                i = AddTitleViewCmdSpace(oGrid, iRow, i);
                ++j;
            }


            // The button is added after the cells it covers, so it sits above them; the image is
            // input-transparent, so taps reach the button.
            AddTitleViewCmdButton(oGrid, iRow, iCol, j, iPriority, strBindingCommand, oCommandParameter, oType);

            return i;
        }

        /// <summary>
        /// An invisible "_" in the command font size, used only to pad the command's width.
        /// </summary>
        private int AddTitleViewCmdSpace(Grid oGrid, int iRow, int iCol)
        {
            Label oLabel = new Label { Text="_", FontSize=TitleViewUtility.CmdFontSize, TextColor=Color.Transparent, VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.CenterAndExpand };
            // Column definitions are appended rather than placed at iCol, so columns only line up
            // when cells are added left to right from column 0, with each call starting at the
            // column the previous one returned.
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetRow(oLabel, iRow);
            Grid.SetColumn(oLabel, iCol);

            oGrid.Children.Add(oLabel);

            return ++iCol;
        }

        private int AddTitleViewCmdImage(Grid oGrid, int iRow, int iCol, string strBindingSource, ImageSource oSource, double dCmdImgScale=0.5)
        {
            Image oImg = new Image { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Scale=dCmdImgScale, InputTransparent=true };
            // A binding path takes precedence over a fixed source; with neither, the image stays
            // empty.
            if (string.IsNullOrEmpty(strBindingSource) == false)
            {
                oImg.SetBinding(Image.SourceProperty, strBindingSource);
            }
            else if (oSource != null)
            {
                oImg.Source = oSource;
            }
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetRow(oImg, iRow);
            Grid.SetColumn(oImg, iCol);

            oGrid.Children.Add(oImg);

            return ++iCol;
        }

        /// <summary>
        /// Adds no column definition, because it only spans the columns that its spacers and image
        /// already created.
        /// </summary>
        private void AddTitleViewCmdButton(Grid oGrid, int iRow, int iCol, int iColSpan, int iPriority, string strBindingCommand=null, object oCommandParameter=null, Type oType=null)
        {
            Button oBtn = new Button { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.Transparent };
            if (string.IsNullOrEmpty(strBindingCommand) == false)
            {
                oBtn.SetBinding(Button.CommandProperty, strBindingCommand);
            }

            if (oCommandParameter != null)
                oBtn.CommandParameter = (oType == oCommandParameter.GetType()) ? oCommandParameter : oCommandParameter.ToString();

            Grid.SetRow(oBtn, iRow);
            Grid.SetColumn(oBtn, iCol);
            Grid.SetColumnSpan(oBtn, iColSpan);
            oGrid.Children.Add(oBtn);

            TitleViewCmds[iPriority] = oBtn;
        }

        /// <summary>
        /// Priority -1, scale 0.8, no left spacer: image in column 0, spacer in column 1, returns
        /// 2.
        /// </summary>
        public int SetTitleViewGoBackCmd(Grid oGrid)
        {
            return SetTitleViewCmd(oGrid, 0, 0, -1, (ImageSource)"ic_outline_goback_white.png", 0.8, false);
        }

        /// <summary>
        /// Uses the defaults of scale 0.5 and both spacers, so it takes three columns and returns
        /// iCol + 3.
        /// </summary>
        public int SetTitleViewActionCmd(Grid oGrid, int iRow, int iCol, int iPriority)
        {
            return SetTitleViewCmd(oGrid, iRow, iCol, iPriority, (ImageSource)"ic_more_vert_black.png");
        }

        /// <summary>
        /// Takes one auto-width column and returns iCol + 1.
        /// </summary>
        public int SetTitleViewLabel(Grid oGrid, int iRow, int iCol, string strBindingSource, TextAlignment oVrtTxtAlignment, TextAlignment oHrzTxtAlignment, LayoutOptions oVrtLayout, LayoutOptions oHrzLayout)
        {
            Label oLabel = new Label { FontSize=TitleViewUtility.FontSize, TextColor=TitleViewUtility.TextColor, VerticalTextAlignment = oVrtTxtAlignment, HorizontalTextAlignment = oHrzTxtAlignment, VerticalOptions = oVrtLayout, HorizontalOptions = oHrzLayout };
            if (string.IsNullOrEmpty(strBindingSource) == false)
            {
                oLabel.SetBinding(Label.TextProperty, strBindingSource);
            }
            oGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetRow(oLabel, iRow);
            Grid.SetColumn(oLabel, iCol);

            oGrid.Children.Add(oLabel);

            return ++iCol;
        }

        /// <summary>
        /// Start-aligned and StartAndExpand, so the title takes the leftover width and pushes later
        /// columns to the right.
        /// </summary>
        public int SetTitleViewPageTitle(Grid oGrid, int iRow, int iCol, string strBindingSource)
        {
            return SetTitleViewLabel(oGrid, iRow, iCol, strBindingSource, TextAlignment.Center, TextAlignment.Start, LayoutOptions.Center, LayoutOptions.StartAndExpand);
        }

        #endregion

        #region NavigationSect

        public AppRootPage GetAppMainPage()
        {
            // The cast throws InvalidCastException if the current application is not an App.
            App oApp = (App)Xamarin.Forms.Application.Current;
            return oApp.GetAppMainPage();
        }

        /// <summary>
        /// Does nothing when the lock is not granted. On iOS the page is always pushed onto the app
        /// main page's stack, whatever bWrapNavPage says. Elsewhere it is either wrapped in a
        /// NavigationPage without back button or bar and pushed on the main page, or pushed on the
        /// owning page's own stack.
        /// </summary>
        public async Task ExPushAsync(Page oPage, bool bWrapNavPage)
        {
            if (NavigationUIService.GetNavigationUILock() == true)
            {
                try
                {
                    AppRootPage oMainPage = this.GetAppMainPage();
                    oMainPage.IsGestureEnabled = false;

                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        await oMainPage.Navigation.PushAsync(oPage);
                    }
                    else
                    {
                        if (bWrapNavPage == true)
                        {
                            NavigationPage oNaviPage = new NavigationPage(oPage);
                            NavigationPage.SetHasBackButton(oNaviPage, false);
                            NavigationPage.SetHasNavigationBar(oNaviPage, false);
                            await oMainPage.Navigation.PushAsync(oNaviPage);
                        }
                        else
                        {
                            await this.m_oPage?.Navigation.PushAsync(oPage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                finally
                {
                    NavigationUIService.ReleaseNavigationUILock();  // even in case of exception, make sure to release the lock                    
                }
            }
        }

        /// <summary>
        /// Pops from the app main page's stack, matching the wrapped and iOS branches of
        /// ExPushAsync.
        /// </summary>
        public async Task ExPopAsync()
        {
            AppRootPage oMainPage = this.GetAppMainPage();
            await oMainPage.Navigation.PopAsync();
        }

        /// <summary>
        /// Always wraps the page in a NavigationPage with no back button or bar and pushes it
        /// modally on the app main page.
        /// </summary>
        public async Task ExPushModalAsync(Page oPage)
        {
            if (NavigationUIService.GetNavigationUILock() == true)
            {
                try
                {
                    AppRootPage oMainPage = this.GetAppMainPage();
                    oMainPage.IsGestureEnabled = false;
                    NavigationPage oNaviPage = new NavigationPage(oPage);
                    Util.TEMP_PageStyles(oNaviPage);
                    NavigationPage.SetHasBackButton(oNaviPage, false);
                    NavigationPage.SetHasNavigationBar(oNaviPage, false);
                    await oMainPage.Navigation.PushModalAsync(oNaviPage);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                finally
                {
                    NavigationUIService.ReleaseNavigationUILock();  // even in case of exception, make sure to release the lock                    
                }
            }
        }

        public async Task ExPopModalAsync()
        {
            AppRootPage oMainPage = this.GetAppMainPage();
            await oMainPage.Navigation.PopModalAsync();
        }

        /// <summary>
        /// With bIgnoreUILock true the lock is neither checked nor released, since it was never
        /// taken. Unlike ExPushModalAsync, the push goes through the owning page and the navigation
        /// bar setting is left at its default.
        /// </summary>
        public async Task PushModalAsync(Page oPage, bool bIgnoreUILock=false)
        {
            if (bIgnoreUILock == true || NavigationUIService.GetNavigationUILock() == true)
            {
                try
                {
                    NavigationPage oNaviPage = new NavigationPage(oPage);
                    Util.TEMP_PageStyles(oNaviPage);
                    NavigationPage.SetHasBackButton(oNaviPage, false);
                    await this.m_oPage?.Navigation.PushModalAsync(oNaviPage);
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                finally
                {
                    // even in case of exception, make sure to release the lock
                    if (bIgnoreUILock == false)
                    {
                        NavigationUIService.ReleaseNavigationUILock();
                    }
                }
            }
        }

        #endregion
    }
}
