/*
 * Builds form cell views from their view models. Each factory creates one custom view, sets the
 * view model as BindingContext, and binds view properties by property-name strings, so a renamed
 * view-model property stops updating the view without any compile error. The enabled flag is
 * copied from IsCellEnabled once at creation rather than bound.
 */
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using TeltaNor;
using TeltaNor.Utility;
using TeltaNor.ViewModel;

namespace TeltaNor
{
	public static class ViewNew
	{
		public static ExSectionView Section(SectionVm vm)
		{
			var v = new ExSectionView { BindingContext = vm };
			v.SetBinding(ExSectionView.LabelProperty, "Label");
			return v;
		}

		public static ExPickerView PickerGuid(PickerGuidVm vm)
		{
			var v = new ExPickerView();
			v.BindingContext = vm;
			v.SetBinding(ExPickerView.LabelProperty, "Label");
			// On UWP the Title binding is skipped. On other platforms the picker title shows the
			// same Label text.
			if (Device.RuntimePlatform != "UWP")
			{
				v.SetBinding(ExPickerView.TitleProperty, "Label");
			}
			v.SetBinding(ExPickerView.ItemsSourceProperty, "ItemList");
			v.SetBinding(ExPickerView.SelectedItemProperty, "Item");
			v.IsPickerEnabled = vm.IsCellEnabled;
			return v;
		}

		/// <summary>
		/// Uses the same wiring as PickerGuid; only the view model type differs.
		/// </summary>
		public static ExPickerView PickerInt(PickerIntVm vm)
		{
			var v = new ExPickerView();
			v.BindingContext = vm;
			v.SetBinding(ExPickerView.LabelProperty, "Label");
			if (Device.RuntimePlatform != "UWP")
			{
				v.SetBinding(ExPickerView.TitleProperty, "Label");
			}
			v.SetBinding(ExPickerView.ItemsSourceProperty, "ItemList");
			v.SetBinding(ExPickerView.SelectedItemProperty, "Item");
			v.IsPickerEnabled = vm.IsCellEnabled;
			return v;
		}

		public static ExColorPickerView PickerClr(PickerClrVm vm)
		{
			var v = new ExColorPickerView { BindingContext = vm };
			v.SetBinding(ExColorPickerView.LabelProperty, "Label");
			v.SetBinding(ExColorPickerView.ColorProperty, "ColorItem");
            // SkiaImageSize is also bound, so the swatch size follows the view model.
            v.SetBinding(ExColorPickerView.SkiaImageSizeProperty, "SkiaImageSize");
            v.IsColorPickerEnabled = vm.IsCellEnabled;
			return v;
		}

		public static ExSwitchView Switch(SwitchVm vm)
		{
			var v = new ExSwitchView { BindingContext = vm };
			v.SetBinding(ExSwitchView.LabelProperty, "Label");
			v.SetBinding(ExSwitchView.OnProperty, "On");
			v.IsSwitchEnabled = vm.IsCellEnabled;
			return v;
		}

		public static ExEntryView EntryText(EntryTextVm vm)
		{
			var v = new ExEntryView { BindingContext = vm };
			v.SetBinding(ExEntryView.LabelProperty, "Label");
			v.SetBinding(ExEntryView.TextProperty, "Text");
			v.IsEntryEnabled = vm.IsCellEnabled;
			return v;
		}

		public static ExEntryView EntryInt(EntryIntVm vm)
		{
			// Returns an ExEntryNumericView typed as ExEntryView, with its text aligned to the
			// start.
			var v = new ExEntryNumericView { HrzTextAlignment = TextAlignment.Start, BindingContext = vm };
			v.SetBinding(ExEntryView.LabelProperty, "Label");
			v.SetBinding(ExEntryView.TextProperty, "Text");
			v.IsEntryEnabled = vm.IsCellEnabled;
			return v;
		}

		public static ExStatusView Status(StatusVm vm)
		{
			var v = new ExStatusView { BindingContext = vm };
			v.SetBinding(ExStatusView.LabelProperty, "Label");
			v.SetBinding(ExStatusView.TextProperty, "Text");
			v.IsCellEnabled = vm.IsCellEnabled;
			return v;
		}

		public static ExTextView Text(TextVm vm)
		{
			var v = new ExTextView { BindingContext = vm };
			v.SetBinding(ExTextView.LabelProperty, "Label");
			v.SetBinding(ExTextView.TextProperty, "Text");
			v.IsCellEnabled = vm.IsCellEnabled;
			return v;
		}

		public static ExTextView ProdKey(ProdKeyVm vm)
		{
			var v = new ExTextView { BindingContext = vm };
			v.SetBinding(ExTextView.LabelProperty, "Label");
			// Text is bound to LicenseStatus rather than Text, so this row shows the view model's
			// license status.
			v.SetBinding(ExTextView.TextProperty, "LicenseStatus");
			v.IsCellEnabled = vm.IsCellEnabled;
			return v;
		}
	}
}
