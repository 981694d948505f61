// Replacement for Xamarin.Essentials AppInfo, DeviceInfo, DeviceDisplay, Platform, MainThread,
// Clipboard, Email and Vibration: device values come from the profile the host sets here (plain
// defaults otherwise); the main thread is the host's loop; the mail app is the host's, which is
// told of each composed message; vibration is a device and does nothing.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string Name { get; set; } = "TeltaNor";
        public static string PackageName { get; set; } = "teltanor";
        public static string VersionString { get; set; } = "1.3.0";
        public static string BuildString { get; set; } = "1";
        public static Version Version => new Version(VersionString);
    }

    public static class DeviceInfo
    {
        public static string Manufacturer { get; set; } = "Generic";
        public static string Model { get; set; } = "Generic";
    }

    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; set; } = new DisplayInfo(1080, 1920, 3);
    }

    // Android's part, over the Mono.Android stand-in.
    public static class Platform
    {
        public static Android.Content.Context AppContext { get; set; }
        public static Android.App.Activity CurrentActivity { get; set; }

        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle)
        {
            CurrentActivity = activity;
            if (AppContext == null)
                AppContext = activity;
        }
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action)
        {
            if (Xamarin.Forms.Device.IsInvokeRequired)
                Xamarin.Forms.Device.BeginInvokeOnMainThread(action);
            else
                action();
        }
    }

    public static class Clipboard
    {
        /// <summary>
        /// Text is kept only in this static field, unlike Xamarin.Essentials, which reads and
        /// writes the system clipboard; GetTextAsync gives null until SetTextAsync has been called.
        /// </summary>
        static string s_strText;

        public static Task SetTextAsync(string text)
        {
            s_strText = text;
            return Task.CompletedTask;
        }

        public static Task<string> GetTextAsync() => Task.FromResult(s_strText);
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; } = new List<string>();
    }

    public static class Email
    {
        public static EmailMessage LastMessage { get; private set; }

        public static event EventHandler<EmailMessage> Composed;

        public static Task ComposeAsync(EmailMessage message)
        {
            LastMessage = message;
            Composed?.Invoke(null, message);
            return Task.CompletedTask;
        }
    }

    public static class Vibration
    {
        public static void Vibrate()
        {
        }
    }
}
