// Replacement for Plugin.CurrentActivity: keeps the activity the host's MainActivity hands in
// (typed object, so nothing here needs Mono.Android).
namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        object Activity { get; set; }
        void Init(object activity, object bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    public class CurrentActivityImplementation : ICurrentActivity
    {
        public object Activity { get; set; }

        public void Init(object activity, object bundle)
        {
            Activity = activity;
        }
    }
}
