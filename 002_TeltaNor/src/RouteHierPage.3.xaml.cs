using Plugin.Media;
using Plugin.Permissions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TeltaNor
{
    public partial class RouteHierPage
    {
        /// <summary>
        /// Looks a key up in the page resources, then in the application resources, matching how
        /// StaticResource resolves in XAML.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // Page keys win over application keys with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        /// <summary>
        /// The converters go into Resources before any binding looks them up.
        /// </summary>
        private void InitializeComponent()
        {
            var headerColor = new Color(0.8941176533699036, 0.95686274766922, 0.7450980544090271, 1d);

            P_RouteHierPage = this;

            Resources = new ResourceDictionary();
            Resources.Add("BoolToGridSizeAuto", new TeltaNor.ValueConverter.BoolToGridSizeAutoConverter());
            Resources.Add("BoolToGridSizeSkia", new TeltaNor.ValueConverter.BoolToGridSizeSkiaConverter());
            SetBinding(TitleProperty, new Binding("PageTitle"));

            RootStackLayout = new StackLayout { Spacing = 0 };

            Binding ExpandedRowHeightBinding() =>
                new Binding("ListHeader.IsExpanded", converter: (IValueConverter)FindStaticResource("BoolToGridSizeAuto"));

            ColumnDefinition CreateSkiaColumn()
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty,
                    new Binding("SkiaImageSize", converter: (IValueConverter)FindStaticResource("DoubleToGridSizeSkia")));
                return column;
            }

            Grid CreateHeaderGrid(double verticalPadding)
            {
                return new Grid
                {
                    BackgroundColor = headerColor,
                    Padding = new Thickness(16d, verticalPadding)
                };
            }

            Label CreateHeaderLabel(string styleKey, string path)
            {
                var label = new Label { Style = (Style)FindStaticResource(styleKey) };
                label.SetBinding(Label.TextProperty, new Binding(path));
                return label;
            }

            // Filter and search
            var filterGrid = CreateHeaderGrid(4d);
            filterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            filterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            filterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            PickerFilterOptions = new Picker { Style = (Style)FindStaticResource("StylePickerPageHeader") };
            PickerFilterOptions.SetBinding(Picker.TitleProperty, new Binding("ListHeader.FilterTitle"));
            PickerFilterOptions.SetBinding(Picker.ItemsSourceProperty, new Binding("ListHeader.FilterOptions"));
            PickerFilterOptions.ItemDisplayBinding = new Binding("DisplayName");
            PickerFilterOptions.SetBinding(Picker.SelectedItemProperty, new Binding("ListHeader.FilterOption", BindingMode.TwoWay));
            PickerFilterOptions.SelectedIndexChanged += OnPickerFilterOptionsSelectedIndexChanged;
            PickerFilterOptions.SetValue(
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Picker.UpdateModeProperty,
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.UpdateMode.WhenFinished);
            filterGrid.Children.Add(PickerFilterOptions, 0, 0);

            SearchBarPoints = new SearchBar
            {
                Style = (Style)FindStaticResource("StyleSearchBarPageHeader"),
                VerticalOptions = LayoutOptions.End
            };
            SearchBarPoints.SetBinding(SearchBar.PlaceholderProperty, new Binding("ListHeader.SearchTitle"));
            SearchBarPoints.SetBinding(SearchBar.TextProperty, new Binding("ListHeader.Search", BindingMode.TwoWay));
            SearchBarPoints.SetBinding(SearchBar.SearchCommandProperty, new Binding("SearchPointsCommand"));
            SearchBarPoints.SetBinding(SearchBar.SearchCommandParameterProperty, new Binding("Text", source: SearchBarPoints));
            SearchBarPoints.Behaviors.Add(new TeltaNor.Behavior.SearchBarBehavior());
            filterGrid.Children.Add(SearchBarPoints, 1, 0);
            RootStackLayout.Children.Add(filterGrid);

            // Route name and description
            var routeGrid = CreateHeaderGrid(2d);
            routeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            routeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            routeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            RouteName = CreateHeaderLabel("StyleLabelPageHeader", "ListHeader.Name");
            routeGrid.Children.Add(RouteName, 0, 0);

            RouteDescription = CreateHeaderLabel("StyleLabelPageHeaderTextEnd", "ListHeader.Description");
            RouteDescription.TextColor = Color.Black;
            routeGrid.Children.Add(RouteDescription, 1, 0);
            RootStackLayout.Children.Add(routeGrid);

            // Point totals
            var pointsGrid = CreateHeaderGrid(2d);
            pointsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            pointsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            pointsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            LabelPointsTotal = CreateHeaderLabel("StyleLabelPageHeader", "ListHeader.TotalCountTitle");
            pointsGrid.Children.Add(LabelPointsTotal, 0, 0);

            LabelPointsCompleted = CreateHeaderLabel("StyleLabelPageHeaderTextEnd", "ListHeader.CompletedTitle");
            pointsGrid.Children.Add(LabelPointsCompleted, 1, 0);
            RootStackLayout.Children.Add(pointsGrid);

            // Database and user
            var databaseGrid = CreateHeaderGrid(2d);
            databaseGrid.SetBinding(IsVisibleProperty, new Binding("ListHeader.IsExpanded"));
            var databaseRow = new RowDefinition();
            databaseRow.SetBinding(RowDefinition.HeightProperty, ExpandedRowHeightBinding());
            databaseGrid.RowDefinitions.Add(databaseRow);
            databaseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            databaseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            LabelDatabase = CreateHeaderLabel("StyleLabelPageHeader", "ListHeader.Database");
            databaseGrid.Children.Add(LabelDatabase, 0, 0);

            LabelUser = CreateHeaderLabel("StyleLabelPageHeaderTextEnd", "ListHeader.User");
            databaseGrid.Children.Add(LabelUser, 1, 0);
            RootStackLayout.Children.Add(databaseGrid);

            // Status counts
            var statusGrid = CreateHeaderGrid(2d);
            statusGrid.SetBinding(IsVisibleProperty, new Binding("ListHeader.IsExpanded"));

            var statusSwipeUp = new SwipeGestureRecognizer { Direction = SwipeDirection.Up };
            statusSwipeUp.Swiped += OnExpandSwiped;
            statusGrid.GestureRecognizers.Add(statusSwipeUp);
            var statusSwipeDown = new SwipeGestureRecognizer { Direction = SwipeDirection.Down };
            statusSwipeDown.Swiped += OnExpandSwiped;
            statusGrid.GestureRecognizers.Add(statusSwipeDown);

            var statusRow = new RowDefinition();
            statusRow.SetBinding(RowDefinition.HeightProperty, ExpandedRowHeightBinding());
            statusGrid.RowDefinitions.Add(statusRow);
            for (var i = 0; i < 5; i++)
            {
                statusGrid.ColumnDefinitions.Add(CreateSkiaColumn());
                statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }

            SKCanvasView CreateStatusView(int column, EventHandler<SKPaintSurfaceEventArgs> onPaint)
            {
                var view = new SKCanvasView { Style = (Style)FindStaticResource("StyleSKCanvasView") };
                view.PaintSurface += onPaint;
                statusGrid.Children.Add(view, column, 0);
                return view;
            }

            Label CreateStatusLabel(int column, string path)
            {
                var label = CreateHeaderLabel("StyleLabelPageHeader", path);
                statusGrid.Children.Add(label, column, 0);
                return label;
            }

            StatusNoneView = CreateStatusView(0, OnDrawStatusNoneView);
            LabelStatusNoneCount = CreateStatusLabel(1, "ListHeader.StatusNoneCount");
            StatusNormalView = CreateStatusView(2, OnDrawStatusNormalView);
            LabelStatusNormalCount = CreateStatusLabel(3, "ListHeader.StatusNormalCount");
            StatusCautionView = CreateStatusView(4, OnDrawStatusCautionView);
            LabelStatusCautionCount = CreateStatusLabel(5, "ListHeader.StatusCautionCount");
            StatusCriticalView = CreateStatusView(6, OnDrawStatusCriticalView);
            LabelStatusCriticalCount = CreateStatusLabel(7, "ListHeader.StatusCriticalCount");
            StatusAttentionView = CreateStatusView(8, OnDrawStatusAttentionView);
            LabelStatusAttentionCount = CreateStatusLabel(9, "ListHeader.StatusAttentionCount");
            RootStackLayout.Children.Add(statusGrid);

            // Expand toggle
            var expandGrid = CreateHeaderGrid(4d);

            var expandSwipeUp = new SwipeGestureRecognizer { Direction = SwipeDirection.Up };
            expandSwipeUp.Swiped += OnExpandSwiped;
            expandGrid.GestureRecognizers.Add(expandSwipeUp);
            var expandSwipeDown = new SwipeGestureRecognizer { Direction = SwipeDirection.Down };
            expandSwipeDown.Swiped += OnExpandSwiped;
            expandGrid.GestureRecognizers.Add(expandSwipeDown);

            expandGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            expandGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            expandGrid.ColumnDefinitions.Add(CreateSkiaColumn());

            IsExpendedView = new SKCanvasView
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };
            IsExpendedView.PaintSurface += OnDrawIsExpendedView;
            var expandTap = new TapGestureRecognizer();
            expandTap.Tapped += OnIsExpendedViewTapped;
            IsExpendedView.GestureRecognizers.Add(expandTap);
            expandGrid.Children.Add(IsExpendedView, 1, 0);
            RootStackLayout.Children.Add(expandGrid);

            // Route items
            ListRouteHierObject = new CachingStrategyListView();
            ListRouteHierObject.SetBinding(ListView.ItemsSourceProperty, new Binding("ListObject", BindingMode.TwoWay));
            ListRouteHierObject.SetBinding(ListView.SelectedItemProperty, new Binding("Item", BindingMode.TwoWay));
            ListRouteHierObject.ItemSelected += OnListRouteHierObjectItemSelected;
            ListRouteHierObject.ItemTemplate = new DataTemplate(LoadDataTemplate);
            RootStackLayout.Children.Add(ListRouteHierObject);

            Content = RootStackLayout;
        }
    }
}
