using TeltaNor.Dependencie;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

using SkiaSharp;
using SkiaSharp.Views.Forms;
using ZXing.Net.Mobile.Forms;
using ZXing.Common;
using mexc = TeltaNor.Dependencie.MExchange;
using TeltaNor.Behavior;
using Xamarin.Essentials;

namespace TeltaNor
{
	/// <summary>
	/// 特定ルート 階層的表示のページ(N20)
	/// </summary>
	public partial class RouteHierPage : ExPage
	{
		/// <summary>
		/// DataTemplate of ListRouteHier item.
		/// </summary>
		/// <returns>The data template.</returns>
		public object LoadDataTemplate()
		{
			// Looks up the page's own resources first and falls back to the application's, so a
			// page-level style or converter overrides an app-wide one with the same key. A key
			// missing from both throws from the application dictionary.
			object StaticResource(string key)
			{
				if (Resources != null && Resources.TryGetValue(key, out object value))
					return value;
				return Application.Current.Resources[key];
			}

			// The factory runs once per created cell, so every row gets its own views, name scope
			// and event handlers.
			return new DataTemplate(() =>
			{
				ViewCell cell = new ViewCell { };
				Xamarin.Forms.Internals.INameScope scope = new Xamarin.Forms.Internals.NameScope();
				// Each cell gets its own name scope, so the same four names can be registered in
				// every row without clashing.
				Xamarin.Forms.Internals.NameScope.SetNameScope(cell, scope);

				#region Content部

				// Column order must match the Grid.Column values set below: 0 indent, 1 status, 2
				// progress, 3 title, 4 more actions. Adding a column out of order shifts every
				// view after it.
				Grid contentLayout           = new Grid() { Style = (Style) StaticResource("StyleGridList") };
				var colHierOffset = new ColumnDefinition();
				// The indent width follows HierOffsetSize, which gives each row its hierarchy
				// depth.
				colHierOffset.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("HierOffsetSize", converter: (IValueConverter) StaticResource("DoubleToGridSize")));
				contentLayout.ColumnDefinitions.Add(colHierOffset);

				#region StatusView
				scope.RegisterName( "StatusView", new SKCanvasView() );
				var skNS_StatusView    = (SKCanvasView) scope.FindByName("StatusView");
				// StyleId is set to the registered name only when it is unset, so the handlers can
				// identify which view raised an event.
				if(skNS_StatusView.StyleId == null)
					skNS_StatusView.StyleId = "StatusView";

				// Binding the column width to visibility collapses the column when the status view
				// is hidden, not just the view inside it.
				var colStatus = new ColumnDefinition();
				colStatus.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("IsStatusVisible", converter: (IValueConverter) StaticResource("BoolToGridSizeSkia")));
				contentLayout.ColumnDefinitions.Add ( colStatus );
				skNS_StatusView.Style    = (Style) StaticResource("StyleSKCanvasView");
				skNS_StatusView.SetValue(Grid.RowProperty,    0);
				skNS_StatusView.SetValue(Grid.ColumnProperty, 1);
				skNS_StatusView.SetBinding(SKCanvasView.IsVisibleProperty, "IsStatusVisible");

				skNS_StatusView.PaintSurface += OnDrawStatusView;

				// The status, progress and title views share one tap handler, so tapping anywhere
				// on them opens the item.
				var tapstatus = new TapGestureRecognizer();
				tapstatus.Tapped += OnListRouteHierObjectItemTapped;
				skNS_StatusView.GestureRecognizers.Add(tapstatus);
				contentLayout.Children.Add( skNS_StatusView );
				#endregion

				#region Progress
				scope.RegisterName( "ProgressView", new SKCanvasView() );
				var skNS_PrgrView    = (SKCanvasView) scope.FindByName("ProgressView");
				if(skNS_PrgrView.StyleId == null)
					skNS_PrgrView.StyleId = "ProgressView";

				var colProgress = new ColumnDefinition();
				colProgress.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("IsProgressVisible", converter: (IValueConverter) StaticResource("BoolToGridSizeSkia")));
				contentLayout.ColumnDefinitions.Add ( colProgress );
				skNS_PrgrView.Style    = (Style) StaticResource("StyleSKCanvasView");
				skNS_PrgrView.SetValue(Grid.RowProperty,    0);
				skNS_PrgrView.SetValue(Grid.ColumnProperty, 2);
				skNS_PrgrView.SetBinding(SKCanvasView.IsVisibleProperty, "IsProgressVisible");

				skNS_PrgrView.PaintSurface += OnDrawProgressView;

				var tapProgress = new TapGestureRecognizer();
				tapProgress.Tapped += OnListRouteHierObjectItemTapped;
				skNS_PrgrView.GestureRecognizers.Add(tapProgress);

				contentLayout.Children.Add( skNS_PrgrView );
				#endregion

				#region Label
				scope.RegisterName( "LabelTitle", new Label() );
				var lblNS_Title      = (Label    ) scope.FindByName("LabelTitle");
				if(lblNS_Title.StyleId == null)
					lblNS_Title.StyleId = "LabelTitle";

				lblNS_Title.Style        = (Style) StaticResource("StyleLabel");
				lblNS_Title.SetBinding(Label.TextProperty, "Title");
				lblNS_Title.SetValue(Grid.RowProperty,    0);
				lblNS_Title.SetValue(Grid.ColumnProperty, 3);

				// The title column takes the remaining width between the fixed columns.
				contentLayout.ColumnDefinitions.Add ( 
					new ColumnDefinition() {
						Width = GridLength.Star } );

				var tapTitle = new TapGestureRecognizer();
				tapTitle.Tapped += OnListRouteHierObjectItemTapped;
				lblNS_Title.GestureRecognizers.Add(tapTitle);

				contentLayout.Children.Add( lblNS_Title );
				#endregion

				#region More action view
				scope.RegisterName( "MoreActionView", new SKCanvasView() );
				var skNS_MoreActView = (SKCanvasView) scope.FindByName("MoreActionView");
				if(skNS_MoreActView.StyleId == null)
					skNS_MoreActView.StyleId = "MoreActionView";

				var colMoreAct = new ColumnDefinition();
				colMoreAct.SetBinding(ColumnDefinition.WidthProperty,
					new Binding("SkiaImageSize", converter: (IValueConverter) StaticResource("DoubleToGridSizeSkia")));
				contentLayout.ColumnDefinitions.Add ( colMoreAct );

				skNS_MoreActView.Style    = (Style) StaticResource("StyleSKCanvasView");
				skNS_MoreActView.SetValue(Grid.RowProperty,    0);
				skNS_MoreActView.SetValue(Grid.ColumnProperty, 4);
				// The more actions view is always visible, unlike status and progress.
				skNS_MoreActView.SetValue(SKCanvasView.IsVisibleProperty, true);

				skNS_MoreActView.PaintSurface += OnDrawMoreActionView;

				var tapmoreAct = new TapGestureRecognizer();
				// This tap goes to a separate handler, so it offers further actions instead of
				// opening the item.
				tapmoreAct.Tapped += OnMoreActionViewTapped;
				skNS_MoreActView.GestureRecognizers.Add(tapmoreAct);

				contentLayout.Children.Add( skNS_MoreActView );
				#endregion
				#endregion
				cell.View = contentLayout;

				// Subscribed after the view is built, so the handler sees the finished layout when
				// a row is bound or reused.
				cell.BindingContextChanged += OnListRouteHierObjectCellBindingContextChanged;

				return cell; });
		}
	}
}
