/*
 * Passes each text change of the attached SearchBar to its SearchCommand, with the new text as the
 * argument, so the command runs on every keystroke rather than only on submit.
 */
using Xamarin.Forms;
using System.Diagnostics.Contracts;

using TeltaNor.ViewModel;

namespace TeltaNor.Behavior
{
    internal class SearchBarBehavior : Behavior<SearchBar>
    {
        protected override void OnAttachedTo(SearchBar oView)
        {
            Contract.Assert(null != oView);
            base.OnAttachedTo(oView);
            oView.TextChanged += OnSearchBarTextChanged;
        }

        protected override void OnDetachingFrom(SearchBar oView)
        {
            base.OnDetachingFrom(oView);

            oView.TextChanged -= OnSearchBarTextChanged;
        }

        /// <summary>
        /// Skips changes where the old and new text are both blank, such as null to empty; a null
        /// SearchCommand is skipped by the ?. call.
        /// </summary>
        private void OnSearchBarTextChanged(object sender, TextChangedEventArgs oArgs)
        {
            // Fires twice for a cleared text  on some devices.
            if (string.IsNullOrWhiteSpace(oArgs.OldTextValue) && string.IsNullOrWhiteSpace(oArgs.NewTextValue)) return;

            ((SearchBar)sender).SearchCommand?.Execute(oArgs.NewTextValue); // It's an Entry thing. Doesn't work with PropertyChanged.
        }
    }
}
