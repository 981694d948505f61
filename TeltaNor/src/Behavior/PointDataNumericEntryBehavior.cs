/*
 * Watches an Entry and checks its text against the Entry's binding context. On each change, a
 * PointDataParamBaseViewModel context vets the new text with Validate, and a float view model also
 * receives it as its Value; text that Validate rejects is put back to the old value. On Completed,
 * non-empty text in a PointDataValueViewModel context goes through ValidateModel, and a failure
 * raises an alert through the App's messaging notifier. The handlers are added in OnAttachedTo and
 * removed in OnDetachingFrom.
 */
using System;
using Xamarin.Forms;

using TeltaNor.ViewModel;

namespace TeltaNor.Behavior
{
    /// <summary>
    /// Restrict Entry to Floats and Doubles.
    /// </summary>
    internal class PointDataNumericEntryBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry entry)
        {
            base.OnAttachedTo(entry);
            entry.TextChanged += OnEntryTextChanged;
            entry.Completed += OnEntryCompleted;
            entry.Unfocused += OnEntryUnfocused;
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            base.OnDetachingFrom(entry);
            entry.TextChanged -= OnEntryTextChanged;
            entry.Completed -= OnEntryCompleted;
            entry.Unfocused -= OnEntryUnfocused;
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            bool isValid = false;
            // Any other binding context, including null, accepts the text as typed.
            if (((Entry)sender).BindingContext is PointDataParamBaseViewModel o)
            {
                if (o.Validate(args.NewTextValue))
                {
                    try
                    {
                        if (o is PointDataParamFloatViewModel oFloat)
                            oFloat.Value = ((Entry)sender).Text;
                        isValid = true;
                    }
                    catch (Exception exc)
                    {
                        ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(Resources.RESX.TeltaNorRes.IDS_ValidationError_Error, exc.Message, Resources.RESX.TeltaNorRes.IDS_OK));
                    }
                    // Once Validate passes, the text counts as valid even if setting Value threw,
                    // so only a false from Validate reverts it.
                    isValid = true;
                }
            }
            else isValid = true;

            // Putting back args.OldTextValue raises TextChanged again, and the old text is then
            // checked once more.
            if (!isValid)
                ((Entry)sender).Text = args.OldTextValue;
        }

        private void OnEntryCompleted(object sender, EventArgs args)
        {
            // Null or empty text is skipped, so clearing the field raises no alert.
            if(!string.IsNullOrEmpty(((Entry)sender).Text))
            {
                // This check only reports; the text is never reverted here.
                if (((Entry)sender).BindingContext is PointDataValueViewModel o)
                {
                    if (!o.ValidateModel(((Entry)sender).Text))
                    {
                        ((App)Application.Current).OnMessagingCenterNotify(new MCNotifierInfoPageDisplayAlert(Resources.RESX.TeltaNorRes.IDS_ValidationError_Error, o.ValidationErrorMsgModel, Resources.RESX.TeltaNorRes.IDS_OK));
                    }
                }
            }
        }

        private void OnEntryUnfocused(object sender, FocusEventArgs args)
        {
        }
    }
}
