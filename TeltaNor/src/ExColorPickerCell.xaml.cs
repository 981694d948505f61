/*
 * Shows a color swatch drawn with SkiaSharp beside a label and a color name, and lets the user
 * choose a new color on a separate picker page. When the cell is enabled, tapping it subscribes to
 * picker-page update messages and asks the app to open the picker with the current color and this
 * cell's Id. An OK reply with a matching caller Id and a Color unsubscribes the cell, stores the
 * color and its name, and redraws the swatch. Setting Color through a binding also refreshes the
 * name text and the drawing.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TeltaNor.ViewModel;

using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace TeltaNor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExColorPickerCell : ViewCell
    {
    /// <summary>
    /// Two-way, so a picked color flows back to the bound source. A null value clears Text, and a
    /// Color sets Text to the app's name for it. The swatch is redrawn in both cases.
    /// </summary>
    public static readonly BindableProperty ColorProperty               = BindableProperty.Create("Color",              typeof(Color?),     typeof(ExColorPickerCell), default(Color), BindingMode.TwoWay, propertyChanged: (sender, oldValue, newValue) => { var cell = (ExColorPickerCell)sender; if (newValue == null) { cell.Text = string.Empty; } else if (newValue is Color vColor) { cell.Text = AppReg.GetAppColorName(vColor); } cell.UpdateView(); });
    public static readonly BindableProperty LabelProperty               = BindableProperty.Create("Label",              typeof(string),     typeof(ExColorPickerCell), default(string));
    public static readonly BindableProperty TextProperty                = BindableProperty.Create("Text",               typeof(string),     typeof(ExColorPickerCell), default(string));
    public static readonly BindableProperty HrzTextAlignmentProperty    = BindableProperty.Create("HrzTextAlignment",   typeof(TextAlignment), typeof(ExColorPickerCell), TextAlignment.Start);
    public static readonly BindableProperty SkiaImageSizeProperty       = BindableProperty.Create("SkiaImageSize",      typeof(double),     typeof(ExColorPickerCell), 0d);
    /// <summary>
    /// Bindings set the value without calling the CLR setter, so this callback applies the label
    /// opacity in that path too.
    /// </summary>
    public static readonly BindableProperty IsColorPickerEnabledProperty= BindableProperty.Create("IsColorPickerEnabled",typeof(bool),       typeof(ExColorPickerCell), default(bool), propertyChanged: (sender, oldValue, newValue) => { var cell = (ExColorPickerCell)sender; cell.LabelView.Opacity = ViewUtil.LabelOpacity(cell.LabelView.TextColor, (bool)newValue); });

    public Color? Color
    {
        get { return (Color?)GetValue(ColorProperty); }
        set { SetValue(ColorProperty, value); }
    }
    /// <summary>
    /// See <see cref="LabelProperty" />. </summary>
    public string Label
    {
        get { return (string)GetValue(LabelProperty); }
        set { SetValue(LabelProperty, value); }
    }
    /// <summary>
    /// See <see cref="TextProperty" />. </summary>
    public string Text
    {
        get { return (string)GetValue(TextProperty); }
        set { SetValue(TextProperty, value); }
    }
    /// <summary>
    /// See <see cref="HrzTextAlignmentProperty" />. </summary>
    public TextAlignment HrzTextAlignment
    {
        get { return (TextAlignment)GetValue(HrzTextAlignmentProperty); }
        set { SetValue(HrzTextAlignmentProperty, value); }
    }
    /// <summary>
    /// See <see cref="SkiaImageSizeProperty" />. </summary>
    public double SkiaImageSize
    {
        get { return (double)GetValue(SkiaImageSizeProperty); }
        set { SetValue(SkiaImageSizeProperty, value); }
    }
    /// <summary>
    /// See <see cref="IsColorPickerEnabledProperty" />. </summary>
    public bool IsColorPickerEnabled
    {
        get { return (bool)GetValue(IsColorPickerEnabledProperty); }
        set {
            // The label's opacity depends on its text color and on whether picking is enabled.
            this.LabelView.Opacity = ViewUtil.LabelOpacity(this.LabelView.TextColor, value);
            SetValue(IsColorPickerEnabledProperty, value);
        }
    }

        public ExColorPickerCell()
        {
            InitializeComponent();
        }

        private void OnDrawColorView(object sender, SKPaintSurfaceEventArgs args)
        {
            // A null Color is drawn as Color.Default.
            UtilitySkia.DrawColorRadio(args, (this.Color ?? Xamarin.Forms.Color.Default), true);
        }

        private void OnViewTapped(object sender, EventArgs args)
        {
            if (this.IsColorPickerEnabled)
            {
                // The cell subscribes before the launch request so that the picker's reply has a
                // receiver. The subscription is keyed by the notifier ID string.
                MessagingCenter.Subscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString(), OnMessagingCenterPickerPageUpdate);

                ((App)App.Current).OnMessagingCenterNotify(new MCNotifierInfoColorPickerPageLaunch(ColorPickerViewModel.GetColorPickerPageViewModel(this.Color, this.Id)));
            }
        }

        private void OnMessagingCenterPickerPageUpdate(object oSender, MCNotifierInfoPickerPageUpdate oInfo)
        {
            if (MCNotifierInfoPickerPageUpdate.EnumReturnCode.OK == oInfo.ReturnCode)
            {
                Guid vID;
                
                // Element.Id is unique to each element. Comparing it with the caller ID means
                // replies meant for other cells are ignored.
                if (oInfo.CallerID is Guid vIDValue)
                {
                    vID = vIDValue;
                    if (this.Id == vID)
                    {
                        if (oInfo.Data is Color vColor)
                        {
                            // This is the only place the cell unsubscribes. It happens only on a
                            // matching OK reply that carries a Color.
                            MessagingCenter.Unsubscribe<MCNotifierPickerPageUpdate, MCNotifierInfoPickerPageUpdate>(this, MCNotifierInfoPickerPageUpdate.NotifierID.ToString());

                            // SetValue raises propertyChanged only when the value differs. The
                            // next two lines refresh the name and the swatch even if the same
                            // color was picked again.
                            this.Color  = vColor;
                            this.Text   = AppReg.GetAppColorName(vColor);
                            this.UpdateView();
                        }
                    }
                }
            }
        }

        public    void UpdateView()
    {
        // Marks the canvas dirty, so it raises its paint event and OnDrawColorView draws the
        // current Color.
        ColorView.InvalidateSurface();
    }
}
}
