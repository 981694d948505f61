/*
 * Routing effect that stores an ICommand and its parameter on any bindable view as attached
 * properties. The static Get/Set pairs provide the accessors that XAML attached-property syntax
 * needs.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace TeltaNor.Effects
{
    public class LongPressedEffect : RoutingEffect
    {
        /// <summary>
        /// Both properties default to null, so GetCommand returns null on a view that never had one
        /// set.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
           BindableProperty.CreateAttached("Command", typeof(ICommand), typeof(LongPressedEffect), null);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.CreateAttached("CommandParameter", typeof(object), typeof(LongPressedEffect), null);

        public static ICommand GetCommand(BindableObject view)
        {
            return (ICommand)view.GetValue(CommandProperty);
        }

        public static void SetCommand(BindableObject view, ICommand value)
        {
            view.SetValue(CommandProperty, value);
        }

        public static object GetCommandParameter(BindableObject view)
        {
            return view.GetValue(CommandParameterProperty);
        }

        public static void SetCommandParameter(BindableObject view, object value)
        {
            view.SetValue(CommandParameterProperty, value);
        }

        /// <summary>
        /// The string must match the group and export name that a platform effect registers, or no
        /// platform effect is applied.
        /// </summary>
        public LongPressedEffect() : base("TeltaNor.LongPressedEffect")
        {
        }
    }
}
