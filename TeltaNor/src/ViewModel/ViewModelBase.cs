/*
 * Base class for the app's view models. It implements INotifyPropertyChanged so Xamarin.Forms
 * bindings refresh, and it exposes shared image-size and color values for pages to bind to.
 * Derived classes either store a field through SetProperty, which notifies only on a real change,
 * or write to their own backing object and call SetPropertyNotify, which always notifies. The
 * color properties read AppColor on each access, and SkiaImageSize reads App.SkiaImageSize.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using TeltaNor.Utility;

namespace TeltaNor.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName]string propertyName = null)
        {
            // object.Equals handles a null on either side. An equal value leaves storage
            // untouched, raises no event and returns false, so the caller can skip follow-up work.
            if (object.Equals(storage, value))
            {
                return false;
            }

            storage = value;
			// Storage is assigned before the event fires, so handlers that read the property see
			// the new value.
			OnPropertyChanged(propertyName);
            return true;
        }

		/// <summary>
		/// Callback to notify that property has changed.
		/// </summary>
		/// <param name="propertyName">Name of property that has changed.</param>
		protected void SetPropertyNotify([CallerMemberName]string propertyName = null)
		{
			// Raises the event without comparing values. It suits properties whose storage lives
			// elsewhere, such as a model object, and CallerMemberName fills in the calling
			// property's name.
			OnPropertyChanged(propertyName);
		}

		/// <summary>
		/// Override this method and invoke it when the value of a property has changed.
		/// </summary>
		/// <param name="propertyName">Name of property that has changed.</param>
		protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

		protected double GetSkiaImageSize( double dMultiplier = 1 )
		{
			// The multiplier scales the app-wide size. For example, a size of 40 with multiplier
			// 1.5 gives 60, and the default of 1 returns the size unchanged.
			return (App.SkiaImageSize * dMultiplier);
		}

		public double SkiaImageSize
		{
			get => GetSkiaImageSize();
		}

		/// <summary>
		/// Each protected getter below is paired with a public property of the same name, which is
		/// what bindings use.
		/// </summary>
		protected Color GetGenericBackgroundColor()
		{
			return AppColor.GenericBackgroundColor;
		}

		public Color GenericBackgroundColor
		{
			get => GetGenericBackgroundColor();
		}

		protected Color GetEnabledLabelWithTapColor()
		{
			return AppColor.EnabledLabelWithTapColor;
		}

		public Color EnabledLabelWithTapColor
		{
			get => GetEnabledLabelWithTapColor();
		}

		protected Color GetDisabledLabelWithTapColor()
		{
			return AppColor.DisabledLabelWithTapColor;
		}

		public Color DisabledLabelWithTapColor
		{
			get => GetDisabledLabelWithTapColor();
		}

		protected Color GetEnabledSearchBarColor()
		{
			return AppColor.EnabledSearchBarColor;
		}

		public Color EnabledSearchBarColor
		{
			get => GetEnabledSearchBarColor();
		}

		protected Color GetDisabledSearchBarColor()
		{
			return AppColor.DisabledSearchBarColor;
		}

		public Color DisabledSearchBarColor
		{
			get => GetDisabledSearchBarColor();
		}

		protected Color GetCaldevioBlueColor()
		{
			return AppColor.CaldevioBlueColor;
		}

		public Color CaldevioBlueColor
		{
			get => GetCaldevioBlueColor();
		}

		protected Color GetCaldevioGreenColor()
		{
			return AppColor.CaldevioGreenColor;
		}

		public Color CaldevioGreenColor
		{
			get => GetCaldevioGreenColor();
		}
	}
}
