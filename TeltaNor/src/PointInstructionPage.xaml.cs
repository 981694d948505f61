/*
 * Shows a point instruction view model on a modal page, lets the user open its document file, and
 * closes through a messaging-center round trip. OnAppearing subscribes to the page-close message
 * and OnDisappearing unsubscribes. Pressing close takes the navigation lock, deletes the
 * document's temporary file if a launch was requested, and posts a page-close notification, which
 * this page's own handler answers by popping the modal. If the page then disappears after such a
 * close and a popup ID other than None was given, it asks the app to show that popup.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SkiaSharp.Views.Forms;

using TeltaNor.Utility;
using TeltaNor.ViewModel;

using TeltaNor.Resources.RESX;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PointInstructionPage : ContentPage
	{
        /*
          メンバ変数
        */
        private readonly PointInstructionViewModel  m_oViewModel = null;
        /// <summary>
        /// Popup to request once the page closes; None means no popup request is sent.
        /// </summary>
        private readonly MCNotifierInfoPointShowPopup.EnumPopupPageID m_nPopupPageID = MCNotifierInfoPointShowPopup.EnumPopupPageID.None;

        /// <summary>
        /// Set when a document launch starts, reset on every appearance and after a close press;
        /// OnDisappearing requests the popup only while this is false.
        /// </summary>
        private bool    m_bDocumentLaunchRequested = false;
        /// <summary>
        /// Set only by the close press, so a disappearance for any other reason sends no popup
        /// request.
        /// </summary>
        private bool    m_bTapped = false;

        /*
         コンストラクタ
        */
        public PointInstructionPage(PointInstructionViewModel oPointInstructionViewModel, 
                                    MCNotifierInfoPointShowPopup.EnumPopupPageID nPopupPageID = MCNotifierInfoPointShowPopup.EnumPopupPageID.None)
        {
            InitializeComponent();

            m_nPopupPageID = nPopupPageID;
            m_oViewModel = oPointInstructionViewModel;

            // XAML bindings resolve against the view model, and OnDrawCloseView checks a canvas's
            // binding context for this view model type.
            BindingContext = m_oViewModel;

            // Together with OnBackButtonPressed returning true, this leaves the close button as
            // the only way off the page.
            NavigationPage.SetHasBackButton(this, false);
        }

        /*
         オーバーライドメソッド
        */
        #region  // オーバーライドメソッド
        
        // バックボタン無効
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        // 表示アニメーション開始時
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Cleared on each appearance, for example after returning from the document viewer.
            m_bDocumentLaunchRequested = false;

            // メッセージセンター購読
            MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>
            (
                this, 
                MCNotifierInfoPageClose.NotifierID.ToString(),
                OnMessagingCenterPageClose
            );

            // Releases the navigation lock if one is still held, so that the close button's
            // GetNavigationUILock can succeed.
            if (NavigationUIService.IsNavigating())
            {
                NavigationUIService.ReleaseNavigationUILock();
            }
        }

        // 非表示アニメーション開始時
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // メッセージセンター購読解除
            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());

            // 社内標準書記事を開いた場合以外ならば
            // ポイント指示書ポップアップページ表示要求
            if (m_bTapped && !m_bDocumentLaunchRequested)
            {
                // With None, nothing is sent even after a close press.
                if (m_nPopupPageID != MCNotifierInfoPointShowPopup.EnumPopupPageID.None)
                {
                    ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPointShowPopup(m_nPopupPageID));
                }
            }
        }
        #endregion

        /*
         XAMLイベント
        */
        #region  // XAMLイベント

        // 閉じるアイコン描画
        private void OnDrawCloseView(object sender, SKPaintSurfaceEventArgs args)
        {
            // Draws the icon only when the canvas is bound to a PointInstructionViewModel; any
            // other binding context leaves the canvas blank.
            if ((sender as SKCanvasView).BindingContext is PointInstructionViewModel)
            {
                UtilitySkia.DrawPictureSvg(args, UtilitySkia.GetCollectionStateCompletedSvg());
            }
        }

        // 社内標準書タップ
        private async void Tapped_Document(object sender, EventArgs e)
        {
            // ナビゲーション中でない場合のみ
            if(!NavigationUIService.IsNavigating())
            {
                Utility.FileAccess.DataAccess oDataAccess = new Utility.FileAccess.DataAccess();
                // Set before the launch result is known, so a later close press still tries to
                // delete the temporary file even if the launch failed.
                m_bDocumentLaunchRequested = true;

                // PDF起動
                if(Device.RuntimePlatform == Device.iOS){
                    // LaunchFile returns false when it cannot open the file, and the user then
                    // gets an alert built from resource strings.
                    if(!await oDataAccess.LaunchFile(m_oViewModel.PointDocumentFilename))
                    {
                        await DisplayAlert(TeltaNorRes.IDS_PageTitle_PointInstruction, TeltaNorRes.IDS_PointInstruction_CannotLaunch, TeltaNorRes.IDS_OK);
                    }   
                }
                else
                {
                    if(!await oDataAccess.LaunchFile(m_oViewModel.PointDocumentFilename))
                    {
                        await DisplayAlert(TeltaNorRes.IDS_PageTitle_PointInstruction, TeltaNorRes.IDS_PointInstruction_CannotLaunch, TeltaNorRes.IDS_OK);
                    }
                }
            }
        }

        // 閉じるボタン押下
        private void OnButtonClosePressed(object sender, EventArgs e)
        {
            
            // ナビゲーション中でない場合のみ
            if(NavigationUIService.GetNavigationUILock())
            {
                // アイコン押下したら無効にする
                buttonClose.IsEnabled = false;

                // 社内標準書を開いている場合はキャッシュを削除する
                if(m_bDocumentLaunchRequested)
                {
                    // pdfのキャッシュファイルがある場合はそれを削除する
                    Utility.FileAccess.DataAccess oDataAccess = new Utility.FileAccess.DataAccess();
                    // The delete runs only if the file exists.
                    if (oDataAccess.FileExists(m_oViewModel.PointDocumentFilename))
                    {
                        // pdfキャッシュファイル削除
                        oDataAccess.DeleteTmpFile(m_oViewModel.PointDocumentFilename);
                    }
                }

                m_bDocumentLaunchRequested = false;
                // Marks a close made by the user, which OnDisappearing requires before requesting
                // the popup.
                m_bTapped = true;

                // ページを閉じる
                ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageClose());
            }
        }

        // 閉じるボタン押しあげ
        private void OnButtonCloseReleased(object sender, EventArgs e)
        {
            // DoNonthing
        }
        #endregion

        /*
         メッセージセンター受信
        */
        #region  // メッセージセンター受信

        // メッセージセンターページ終了
        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
        {
            // Runs only while subscribed, so the notification posted by the close press pops this
            // modal page.
            await Navigation.PopModalAsync();
        }
        #endregion
    }
}
