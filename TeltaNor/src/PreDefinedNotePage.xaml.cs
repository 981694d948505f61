/*
 * Shows a list of predefined notes whose rows each draw a checkbox icon, and routes taps to the
 * page view model. The constructor builds the view model and binds it, and the first OnAppearing
 * loads its data. While the page is visible it listens for a page-close message and, on receipt,
 * pops itself from the modal stack. Both the navigation-bar back button and the hardware back
 * button are suppressed, so that message is the way the page closes.
 */
using TeltaNor.Model;
using TeltaNor.ViewModel;

using SkiaSharp;
using SkiaSharp.Views.Forms;

using System;
using System.Reflection;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PreDefinedNotePage : ContentPage
    {
        #region Private Member
        /// <summary>
        /// 画面用ビューモデル
        /// </summary>
        private PreDefinedNotePageViewModel m_oViewModel = null;

        /// <summary>
        /// True until the first load finishes, so the view model's Load runs on the first
        /// appearance only and not on later ones.
        /// </summary>
        private bool m_bLoad;
        #endregion

        #region Public Method
        /// <summary>
        /// PreDefinedNote画面のコンストラクタ
        /// </summary>
        public PreDefinedNotePage()
        {
            InitializeComponent();

            //戻るボタンはxamlで定義するとAndroidでも表示されて押せるようになってしまう為
            //コードビハインドで非表示設定とする
            NavigationPage.SetHasBackButton(this, false);

            // 画面用ビューモデルの生成
            m_oViewModel = new PreDefinedNotePageViewModel();

            // 生成したビューモデルと紐づけ
            this.BindingContext = m_oViewModel;

            m_bLoad = true;
        }
        #endregion

        #region ページイベント

        /// <summary>
        /// The subscription is made on every appearance because OnDisappearing removes it each
        /// time.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Subscribe
            MessagingCenter.Subscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString(), OnMessagingCenterPageClose);

            if (m_bLoad == true)
            {
                await m_oViewModel.Load();
                // The flag is cleared only after Load completes, so if Load throws, the next
                // appearance tries loading again.
                m_bLoad = false;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unsubscribe
            MessagingCenter.Unsubscribe<MCNotifierPageClose, MCNotifierInfoPageClose>(this, MCNotifierInfoPageClose.NotifierID.ToString());
        }

        /// <summary>
        /// 定型所見リスト選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oArgs"></param>
        private void OnListPreDefinedNoteItemSelected(object sender, SelectedItemChangedEventArgs oArgs)
        {
            // Setting SelectedItem to null raises this event again with a null item, and this
            // check stops that second call from recursing.
            if (oArgs.SelectedItem != null)
            {
                // Clearing the selection stops the list from keeping a highlight; the checked
                // state comes from the drawn icon instead.
                ListPreDefinedNote.SelectedItem = null;
            }
        }

        /// <summary>
        /// 選択中アイコンを表示します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnDrawIsSelectedView(object sender, SKPaintSurfaceEventArgs args)
        {
            var image_info = args.Info;
            var canvas = args.Surface.Canvas;

            //初期化
            canvas.Clear();

            //セルのビューモデル
            var view_model = (sender as SKCanvasView).BindingContext as PreDefinedNoteViewModel;
            // A cell whose binding context is not a PreDefinedNoteViewModel is left as the blank,
            // cleared canvas.
            if (view_model != null)
            {
                //Svgのパス
                var svg_path = string.Empty;

                // IsSelected picks the embedded SVG resource name, and the icon is drawn only if
                // that resource stream is found.
                if(view_model.IsSelected)
                {
                    svg_path = UtilitySkia.GetCheckBoxCheckedSvg();
                }
                else
                {
                    svg_path = UtilitySkia.GetCheckBoxUncheckedSvg();
                }

                //Assemblyを取得            
                using (var stream = this.GetType().GetTypeInfo().Assembly.GetManifestResourceStream(svg_path))
                {
                    //イメージを取得
                    if (stream != null)
                    {
                        //Imageを描く
                        UtilitySkia.DrawPictureSvg(image_info, canvas, stream);
                    }
                }
            }
        }
        /// <summary>
        /// 戻るボタン押下無効化
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press, so the page stays open.
            return true;
        }

        private void OnListPreDefinedNoteCellBindingContextChanged(object sender, EventArgs e)
        {
            // Reused cells get a new binding context, so the canvas is redrawn to show the new
            // item's IsSelected state.
            var view = (sender as ViewCell).FindByName<SKCanvasView>("IsSelectedView");
            view.InvalidateSurface();
        }

        private void OnListPreDefinedNoteItemTapped(object sender, ItemTappedEventArgs e)
        {
            //定型所見(view model)
            var pre_defined_model = e.Item as PreDefinedNoteViewModel;

            //確認
            if (pre_defined_model != null)
            {
                // Toggling the item's selection is left to the page view model.
                m_oViewModel.OnSelectPreDefinedNote(pre_defined_model);
            }
        }

        #endregion

        #region MessagingCenter

        private async void OnMessagingCenterPageClose(object oSender, MCNotifierInfoPageClose oInfo)
        {
            // Nothing runs after the pop, so resuming off the UI thread does no harm.
            await Navigation.PopModalAsync().ConfigureAwait(false);
        }

        #endregion
    }
}
