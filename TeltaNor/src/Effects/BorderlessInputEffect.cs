/*
 * Routing effect that is resolved at runtime by the ID TeltaNor.BorderlessInputEffect.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor.Effects
{
    internal class BorderlessInputEffect : RoutingEffect
    {
        public BorderlessInputEffect() : base("TeltaNor.BorderlessInputEffect")
        {
        }
    }
}
