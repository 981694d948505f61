// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init puts a
// headless platform in place (a main-thread loop, timers, device facts from the host profile), and
// FormsAppCompatActivity runs the app's lifecycle. Nothing is drawn: the host shows pages as text.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    /// <summary>
    /// Forms.Init makes the calling thread the main thread through MainLoop. That loop's queue
    /// receives BeginInvokeOnMainThread, timer and ticker callbacks, SynchronizationContext posts
    /// and host posts. Queued work runs only when RunPending or RunUntil takes it on that thread,
    /// so a Send from another thread blocks until the loop is pumped. FormsAppCompatActivity passes
    /// start, sleep and resume to Application by reflection. Renderers get their element, and a new
    /// native control, from the host through SetElement.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }

    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Android.Content.Context oContext, Android.OS.Bundle oBundle)
        {
            if (IsInitialized) return;
            Platform.Android.MainLoop.Attach();
            Device.PlatformServices = new Platform.Android.HeadlessPlatformServices();
            Device.Info = new Platform.Android.HeadlessDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.HeadlessResourcesProvider>();
            // The idiom is always Phone here, whereas Xamarin.Forms on Android picks Tablet or
            // Phone from the screen size.
            Device.SetIdiom(TargetIdiom.Phone);
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>The app's main thread: work posted to it runs in order on the thread that owns the loop.</summary>
    public static class MainLoop
    {
        private static readonly BlockingCollection<Action> s_oQueue = new BlockingCollection<Action>();
        public static Thread Thread { get; private set; }

        /// <summary>Makes the calling thread the main thread (Forms.Init does it; a test that drives the app from its own thread does it too).</summary>
        public static void Attach()
        {
            Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LoopContext());
            global::Android.HostProfile.PostToMainThread = Post;
        }

        public static void Post(Action oAction) => s_oQueue.Add(oAction);

        /// <summary>Runs what is queued until nothing has come for the quiet time; true when something ran.</summary>
        public static bool RunPending(int iQuietMs = 50)
        {
            bool bRan = false;
            while (s_oQueue.TryTake(out Action oAction, iQuietMs))
            {
                oAction();
                bRan = true;
            }
            return bRan;
        }

        /// <summary>Runs the loop until the condition holds or the time is up; true when it held.</summary>
        public static bool RunUntil(Func<bool> fDone, int iTimeoutMs = 10000)
        {
            DateTime dtEnd = DateTime.UtcNow.AddMilliseconds(iTimeoutMs);
            while (!fDone())
            {
                if (DateTime.UtcNow > dtEnd) return false;
                if (s_oQueue.TryTake(out Action oAction, 20)) oAction();
            }
            return true;
        }

        private class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == MainLoop.Thread) d(state);
                else { var oDone = new ManualResetEventSlim(); MainLoop.Post(() => { d(state); oDone.Set(); }); oDone.Wait(); }
            }
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    internal class HeadlessPlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => Thread.CurrentThread != MainLoop.Thread;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// Always Light here, unlike Xamarin.Forms, which reads the theme from the device's
        /// night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainLoop.Post(action);
        public Ticker CreateTicker() => new HeadlessTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var oMd5 = MD5.Create())
            {
                var oHash = new StringBuilder();
                foreach (byte b in oMd5.ComputeHash(Encoding.UTF8.GetBytes(input))) oHash.Append(b.ToString("x2"));
                return oHash.ToString();
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.Run(() => (Stream)new MemoryStream(new System.Net.WebClient().DownloadData(uri)));
        /// <summary>
        /// This stub throws, where Xamarin.Forms on Android returns the app's isolated storage.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        /// <summary>
        /// The intent is sent as a broadcast here, whereas Xamarin.Forms starts an activity with it
        /// so that the URI is opened.
        /// </summary>
        public void OpenUriAction(Uri uri) => global::Android.App.Application.Context.SendBroadcast(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));
        public void QuitApplication() => global::Android.OS.Process.KillProcess(global::Android.OS.Process.MyPid());
        /// <summary>
        /// Every native view is measured as at most 100 by 20 here, while Xamarin.Forms measures
        /// the real Android view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 20)));

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer oTimer = null;
            oTimer = new Timer(_ => MainLoop.Post(() => { if (!callback()) oTimer.Dispose(); }), null, interval, interval);
        }
    }

    internal class HeadlessTicker : Ticker
    {
        private Timer m_oTimer;
        protected override void EnableTimer() => m_oTimer = new Timer(_ => MainLoop.Post(() => SendSignals()), null, 16, 16);
        protected override void DisableTimer() { m_oTimer?.Dispose(); m_oTimer = null; }
    }

    internal class HeadlessDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(global::Android.HostProfile.WidthPixels, global::Android.HostProfile.HeightPixels);
        public override Size ScaledScreenSize => new Size(PixelScreenSize.Width / ScalingFactor, PixelScreenSize.Height / ScalingFactor);
        public override double ScalingFactor => global::Android.HostProfile.Density;
    }

    internal class HeadlessResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        /// <summary>Starts the app's lifecycle, as the platform does once the app is loaded.</summary>
        protected void LoadApplication(Application oApplication)
        {
            Application.Current = oApplication;
            SendLifecycle("SendStart");
        }

        private bool m_bPaused;
        /// <summary>The first resume follows the start; only a resume after a pause resumes the app.</summary>
        protected override void OnResume() { if (Application.Current != null && m_bPaused) SendLifecycle("SendResume"); m_bPaused = false; }

        /// <summary>Back goes to the top modal page, else to the main page; what no page takes closes the activity.</summary>
        public override void OnBackPressed()
        {
            Page oMain = Application.Current?.MainPage;
            if (oMain == null) { base.OnBackPressed(); return; }
            var lstModal = oMain.Navigation.ModalStack;
            if (lstModal.Count > 0)
            {
                if (!lstModal[lstModal.Count - 1].SendBackButtonPressed()) oMain.Navigation.PopModalAsync();
                return;
            }
            if (!oMain.SendBackButtonPressed()) base.OnBackPressed();
        }
        protected override void OnPause() { if (Application.Current != null) SendLifecycle("SendSleep"); m_bPaused = true; }

        private static void SendLifecycle(string strMethod) =>
            typeof(Application).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null)?.Invoke(Application.Current, null);
    }

    /// <summary>An effect on the Android views of an element: the host sets Container and Control when it registers the effect.</summary>
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View>
    {
        public void SetViews(global::Android.Views.ViewGroup oContainer, global::Android.Views.View oControl)
        {
            typeof(PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View>).GetProperty(nameof(Container)).SetValue(this, oContainer);
            typeof(PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View>).GetProperty(nameof(Control)).SetValue(this, oControl);
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public abstract class ViewRenderer<TView, TNativeView> : global::Android.Views.ViewGroup where TView : View where TNativeView : global::Android.Views.View, new()
    {
        protected ViewRenderer(global::Android.Content.Context context) { Context = context; }
        public global::Android.Content.Context Context { get; }
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }

        /// <summary>The host hands the renderer its element, as the platform does when it shows it.</summary>
        public void SetElement(TView oElement)
        {
            TView oOld = Element;
            Element = oElement;
            if (Control == null) Control = new TNativeView();
            OnElementChanged(new ElementChangedEventArgs<TView>(oOld, oElement));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }

        /// <summary>The host asks for focus to change on the element.</summary>
        public void RequestFocusChange(bool bFocus) => OnFocusChangeRequested(Element, new VisualElement.FocusRequestArgs { Focus = bFocus });

        protected virtual void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            if (e.Focus) Control?.RequestFocus();
            e.Result = true;
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
    {
        public EntryRenderer(global::Android.Content.Context context) : base(context) { }
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(global::Android.Content.Context context) : base(context) { }
        public bool AutoPackage { get; set; } = true;
    }
}
