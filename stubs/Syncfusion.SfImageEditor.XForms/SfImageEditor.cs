// Plain stand-in for the paid Syncfusion.SfImageEditor.XForms SfImageEditor: holds its image source,
// raises ImageLoaded on the main loop once a source is set, and on Save (the host's tap on the
// toolbar's save button) raises ImageSaving with the image's bytes; no drawing or editing.
using System;
using System.IO;
using System.Threading;
using Xamarin.Forms;

namespace Syncfusion.SfImageEditor.XForms
{
    public enum ShapeType { Default }

    public class PenSettings { }

    public class ToolbarSettings
    {
        public bool IsVisible { get; set; } = true;
    }

    public class ImageLoadedEventArgs : EventArgs { }

    public class ImageSavingEventArgs : EventArgs
    {
        internal ImageSavingEventArgs(Stream oStream)
        {
            Stream = oStream;
        }

        public bool Cancel { get; set; }
        public Stream Stream { get; }
    }

    public class SfImageEditor : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(SfImageEditor), null,
            propertyChanged: (oBindable, oOld, oNew) => ((SfImageEditor)oBindable).OnSourceChanged());

        public event EventHandler<ImageLoadedEventArgs> ImageLoaded;
        public event EventHandler<ImageSavingEventArgs> ImageSaving;

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public ToolbarSettings ToolbarSettings { get; set; } = new ToolbarSettings();

        public bool IsImageEdited { get; private set; }

        public void AddShape(ShapeType shapeType, PenSettings settings)
        {
            IsImageEdited = true;
        }

        public void Reset()
        {
            IsImageEdited = false;
        }

        /// <summary>
        /// The source bytes are sent unchanged, since AddShape only sets a flag, and Cancel is
        /// never read. SfImageEditor saves the edited image unless a handler sets Cancel.
        /// </summary>
        public void Save()
        {
            var oStream = new MemoryStream();
            using (Stream oSource = OpenSource())
                oSource?.CopyTo(oStream);
            oStream.Position = 0;
            ImageSaving?.Invoke(this, new ImageSavingEventArgs(oStream));
        }

        Stream OpenSource()
        {
            if (Source is FileImageSource oFile)
                return File.OpenRead(oFile.File);
            if (Source is StreamImageSource oStream)
                return oStream.Stream(CancellationToken.None).Result;
            return null;
        }

        void OnSourceChanged()
        {
            IsImageEdited = false;
            if (Source != null)
                Device.BeginInvokeOnMainThread(() => ImageLoaded?.Invoke(this, new ImageLoadedEventArgs()));
        }
    }
}
