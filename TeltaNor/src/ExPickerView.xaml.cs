/*
 * A picker control pairing a XAML Picker (PickerView) with a caption label (LabelView), exposing
 * bindable caption, title, item list, selected item and enabled flag. Selection flows both ways: a
 * user pick runs OnPickerSelectedIndexChanged, which writes SelectedItem and raises
 * SelectionChanged, while an outside write to SelectedItem is pushed back into
 * PickerView.SelectedIndex by that property's change callback. The enabled flag dims the caption
 * through ViewUtil.LabelOpacity. On UWP the picker starts outside the tab order, and a tap sends
 * an input-view update message through App instead of focusing it directly.
 */
using System.Collections;
using System.Collections.Generic;
using TeltaNor.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExPickerView : ContentView, IInputView
    {
        // SelectedItem プロパティの監視用
        public event System.EventHandler SelectionChanged;


        // バインディング用プロパティ

        public static readonly BindableProperty LabelProperty = BindableProperty.Create("Label", typeof(string), typeof(ExPickerView),
            defaultBindingMode: BindingMode.OneWay
        );

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(ExPickerView),
            defaultBindingMode: BindingMode.OneWay
        );

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IList), typeof(ExPickerView),
            defaultBindingMode: BindingMode.OneWay
        );

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(PickerItemViewModel), typeof(ExPickerView),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (sender, oldValue, newValue) =>
            {
                // 選択中の項目を Picker に反映する（選択結果リセット後の画面再表示時を想定）
                var v = (ExPickerView)sender;
                // PickerView is null until InitializeComponent has run, and an unchanged value
                // needs no work.
                if (v.PickerView == null || newValue == oldValue)
                {
                    return;
                }

                // A null selection or a missing item list clears the picker to -1, its
                // no-selection index.
                if (newValue == null || v.ItemsSource == null)
                {
                    v.PickerView.SelectedIndex = -1;
                    return;
                }

                var item = newValue as PickerItemViewModel;
                if (item != null)
                {
                    // An item that is not found in ItemsSource gives IndexOf -1, which also clears
                    // the picker.
                    v.PickerView.SelectedIndex = v.ItemsSource.IndexOf(item);
                }
            }
        );

        public static readonly BindableProperty IsPickerEnabledProperty = BindableProperty.Create("IsPickerEnabled", typeof(bool), typeof(ExPickerView),
            defaultBindingMode: BindingMode.OneWay,
            defaultValue: true,
            propertyChanged: (sender, oldValue, newValue) =>
            {
                var view = (ExPickerView)sender;
                // Opacity comes from the caption's text colour and the new enabled flag.
                view.LabelView.Opacity = ViewUtil.LabelOpacity(view.LabelView.TextColor, (bool)newValue);
            }
        );


        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        // ページ側で define されている Items の IList を取得
        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        // PickerView で現在選択されている PickerItemViewModel を取得
        public PickerItemViewModel SelectedItem
        {
            get
            {
                return (PickerItemViewModel)GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }

        // PickerView の有効／無効を設定（デフォルト：true）
        public bool IsPickerEnabled
        {
            get { return (bool)GetValue(IsPickerEnabledProperty); }
            set
            {
                // A value that arrives by binding skips this setter; the property's change
                // callback sets the caption opacity then.
                LabelView.Opacity = ViewUtil.LabelOpacity(LabelView.TextColor, value);

                SetValue(IsPickerEnabledProperty, value);
            }
        }

        public IList<PickerItemViewModel> PickerItems
        {
            // Expects the Picker's own ItemsSource to hold an IList<PickerItemViewModel>; any
            // other list type fails this cast.
            get { return (IList<PickerItemViewModel>)PickerView.ItemsSource; }
        }

        public ExPickerView()
        {
            InitializeComponent();
            // On UWP the picker stays out of the tab order until IInputView.EnableInput puts it
            // back.
            if (Device.RuntimePlatform == Device.UWP)
            {
                PickerView.IsTabStop = false;
            }
        }

        // 画面描画用の Picker クリック時の処理
        void OnPickerSelectedIndexChanged(object sender, System.EventArgs args)
        {
            // -1 means the picker has no selection, so the bound SelectedItem is cleared.
            if (PickerView.SelectedIndex == -1)
            {
                SelectedItem = null;
            }
            else
            {
                // Writing only on change avoids a needless round trip, because the SelectedItem
                // callback would set SelectedIndex back to this same index.
                if (SelectedItem != PickerItems[PickerView.SelectedIndex])
                {
                    SelectedItem = PickerItems[PickerView.SelectedIndex];
                }
            }
            // Raised on every index change, including clears and changes made through the
            // SelectedItem callback.
            SelectionChanged?.Invoke(this, new System.EventArgs());
        }

        // ExPickerView のタップ時の処理
        private void OnTapped(object sender, System.EventArgs e)
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                // A tap on an enabled, unfocused picker is reported to the parent through the
                // message rather than by focusing it here.
                if (PickerView.IsEnabled && !PickerView.IsFocused)
                {
                    UpdateParentInputViews();
                }
            }
            else
            {
                // On other platforms a tap focuses the picker, but only while IsPickerEnabled is
                // true.
                if (IsPickerEnabled)
                {
                    PickerView.Focus();
                }
            }
        }

        // MCNotifierInfoInputViewUpdate を配信して 親ページの InputView プロパティを更新
        private void UpdateParentInputViews()
        {
            var app = (App)Application.Current;
            // This view is the message payload, so the handler knows which input view to update.
            app.OnMessagingCenterNotify(new MCNotifierInfoInputViewUpdate(this));
        }


        //   --- IInputViewインタフェースの実装 ここから ---
        void IInputView.EnableInput()
        {
            // Only an enabled picker joins the tab order, gets TabIndex 1 and takes focus.
            if (PickerView.IsEnabled)
            {
                PickerView.IsTabStop = true;
                PickerView.TabIndex = 1;
                PickerView.Focus();
            }
        }

        void IInputView.DisableInput()
        {
            if (PickerView.IsEnabled)
            {
                // Reverses EnableInput: TabIndex 0 and no tab stop, again only while the picker is
                // enabled.
                PickerView.TabIndex = 0;
                PickerView.IsTabStop = false;
            }
        }
        //   --- IInputViewインタフェースの実装 ここまで ---
    }
}
