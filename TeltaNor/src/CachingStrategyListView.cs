/*
 * A ListView that is constructed with the RecycleElement caching strategy on every platform.
 */
using Xamarin.Forms;

namespace TeltaNor
{
    public class CachingStrategyListView: ListView
    {
        public CachingStrategyListView() : base(Device.RuntimePlatform == Device.Android ? ListViewCachingStrategy.RecycleElement : ListViewCachingStrategy.RecycleElement)
        {
        }
    }
}
