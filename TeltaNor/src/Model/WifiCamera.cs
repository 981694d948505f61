/*
 * Lists, filters and downloads files from a wireless SD card that answers HTTP requests relative
 * to AppReg.WifiCameraUrl. ComposeList asks GrabFileList for the root listing. GrabFileList
 * fetches the listing text through GrabWebResponse and passes it to ParseFileList, which calls
 * GrabFileList again for every directory entry, so one shared list collects matching files from
 * the whole tree. The entries are sorted newest first and turned into ThermThumb items, with their
 * packed date and time decoded into UTC DateTime values. DownloadThumbnail and
 * DownloadFullSizeImage then fetch bytes for an item, and each rewrites the leading slash of the
 * item's CardDirectory into the form its endpoint needs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;

using Xamarin.Forms;

using TeltaNor.ViewModel;
using TeltaNor.Service;

using Plugin.Media;
using Plugin.Media.Abstractions;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TeltaNor.Model
{
    /// <summary>
    /// Filters for ParseFileList. Both lists start empty rather than null, and an empty list
    /// matches nothing, so a caller must either fill a list or set it to null to let every name or
    /// extension through.
    /// </summary>
    public class ComposeArgs
    {
        public List<string> m_lstFilenameContains = new List<string>();
        public List<string> m_lstExtension = new List<string>();
    }

    /// <summary>
    /// One parsed line of the card's listing. Date and Time keep the raw packed values that
    /// UtcIntsToDateTime decodes, and these values also sort correctly as plain numbers.
    /// </summary>
    public class CFileInfo
    {
        public string Directory;
        public string Name;
        public int Size;
        public UInt16 Attribute;
        public UInt16 Date;
        public UInt16 Time;
    }

    public class ProviderToshibaWLANSD : IProvider
    {
        public void ComposeList(ComposeArgs args, ref ObservableCollection<ThermThumb> thumbItems)
        {
            // The collection is cleared first, so if GrabFileList throws, the collection is left
            // empty.
            thumbItems.Clear();

            List<CFileInfo> lstData = new List<CFileInfo>();
            GrabFileList(m_strFolderSep, ref lstData, args);

            // Sorting by Date and then Time in descending order puts the newest file first,
            // because the packed fields hold year, month and day (or hour, minute and second) from
            // the highest bits down.
            var sortedSearchResults = lstData.OrderByDescending(x => x.Date).ThenByDescending(x => x.Time).ToList();
            foreach (var rowFileInfo in sortedSearchResults)
            {
                ThermThumb item = new ThermThumb();
                item.CardDirectory = rowFileInfo.Directory;
                item.Filename = rowFileInfo.Name;
                item.StampUtc = UtcIntsToDateTime(rowFileInfo.Date, rowFileInfo.Time);
                thumbItems.Add(item);
            }
        }
        public bool IsThumbnailsSupported() { return true; }
        public byte[] DownloadThumbnail(ThermThumb item)
        {
            // An item that already has a thumbnail gets null, so callers must treat null as
            // nothing to load.
            if (item.Thumbnail != null) return null;

            // The thumbnail endpoint takes the file path as its query string with a leading slash,
            // so one is added whenever CardDirectory does not start with it (IndexOf returns -1 or
            // a value above 0).
            if (item.CardDirectory.IndexOf(m_strFolderSep) != 0) item.CardDirectory = m_strFolderSep + item.CardDirectory;
            string sorcRelativeUri = m_strThumbCGI + "?" + Path.Combine(item.CardDirectory, item.Filename);
            return DownloadToMemory(sorcRelativeUri);
        }
        public byte[] DownloadFullSizeImage(ThermThumb item)
        {
            // The full-size path must be relative with no leading slash, because a path that
            // starts with a slash resolves against the host root and drops any path in m_baseUri.
            // This method and DownloadThumbnail both change item.CardDirectory in place, so the
            // item keeps whichever form was used last.
            if (item.CardDirectory.IndexOf(m_strFolderSep) == 0) item.CardDirectory = item.CardDirectory.Remove(0, 1);
            string sorcRelativeUri = Path.Combine(item.CardDirectory, item.Filename);
            return DownloadToMemory(sorcRelativeUri);
        }

        /// <summary>
        /// Fetches the URI, relative to the card's address (AppReg.WifiCameraUrl), and returns the
        /// body sized by the Content-Length header.
        /// </summary>
        byte[] DownloadToMemory(string sorcRelativeUri)
        {
            byte[] retVal = null;
            Uri uriSrc = new Uri(m_baseUri, sorcRelativeUri);
            WebRequest req = WebRequest.Create(uriSrc);

            using (WebResponse resp = req.GetResponse())
            {
                using (Stream streamSrc = resp.GetResponseStream())
                {
                    using (BinaryReader readerSrc = new BinaryReader(streamSrc))
                    {
                        // ReadBytes reads up to Content-Length bytes and returns a shorter array
                        // if the stream ends first. Network and HTTP errors from GetResponse reach
                        // the caller.
                        retVal = readerSrc.ReadBytes((int)resp.ContentLength);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// The listing query. {0} receives the trimmed directory path, so the root listing becomes
        /// command.cgi?op=100&amp;DIR=/.
        /// </summary>
        readonly string m_strGetFileListFmt = "op=100&DIR={0}";
        readonly string m_strCmdCGI = "command.cgi";
        readonly string m_strThumbCGI = "thumbnail.cgi";
        /// <summary>
        /// Every valid listing response must begin with this text, or GrabWebResponse throws.
        /// </summary>
        readonly string m_strHead = "WLANSD_FILELIST";
        readonly string m_strFolderSep = "/";
        readonly char m_cFileListSep = '\x0a';
        readonly char m_cFileInfoSep = ',';

        /// <summary>
        /// The order of the fields in each comma-separated listing line. Count equals six, which is
        /// the exact number of fields ParseFileList accepts.
        /// </summary>
        enum enFileInfo
        {
            Directory,
            Name,
            Size,
            Attribute,
            Date,
            Time,
            Count
        }

        /// <summary>
        /// The attribute bit that marks an entry as a directory. ParseFileList descends into such
        /// entries instead of filtering them.
        /// </summary>
        readonly UInt16 m_nDirAttrib = 0x10;
        /// <summary>
        /// The base URI is read once, when the instance is constructed, so a later change to
        /// AppReg.WifiCameraUrl takes effect only in a new provider.
        /// </summary>
        readonly Uri m_baseUri = new Uri(AppReg.WifiCameraUrl);

        private string GrabWebResponse(string strPath)
        {
            string strFileList = string.Empty;
            string sorcRelativeUri = string.Format(m_strGetFileListFmt, strPath.Trim());
            sorcRelativeUri = m_strCmdCGI + "?" + sorcRelativeUri;
            Uri uriSrc = new Uri(m_baseUri, sorcRelativeUri);
            WebRequest req = WebRequest.Create(uriSrc);

            using (WebResponse resp = req.GetResponse())
            {
                using (Stream streamSrc = resp.GetResponseStream())
                {
                    using (StreamReader readerSrc = new StreamReader(streamSrc))
                    {
                        strFileList = readerSrc.ReadToEnd();
                        strFileList = strFileList.Trim();
                    }

                    int lenHead = m_strHead.Length;
                    // A response shorter than the header, or one that does not start with it,
                    // throws WrongWebResponseException. That is how
                    // ConfirmWifiStillConnectedToMemoryCard tells the card's answer apart from any
                    // other reply.
                    if (strFileList.Length < lenHead || strFileList.Substring(0, lenHead) != m_strHead)
                    {
                        throw new WrongWebResponseException();
                    }
                }
            }
            return strFileList;
        }
        /// <summary>
        /// Returns nothing. It either succeeds silently or throws from GrabWebResponse, on a
        /// network error or on a wrong header.
        /// </summary>
        public void ConfirmWifiStillConnectedToMemoryCard()
        {
            GrabWebResponse(m_strFolderSep);
        }
        private void GrabFileList(string strPath, ref List<CFileInfo> lstFiles, ComposeArgs args)
        {
            string strFileList = GrabWebResponse(strPath);
            ParseFileList(strFileList, ref lstFiles, args);
        }

        private void ParseFileList(string strFileList, ref List<CFileInfo> lstFiles, ComposeArgs args)
        {
            // The listing is split on line feeds. The header line and an empty trailing piece have
            // fewer than six fields and are skipped.
            string[] arrEntries = strFileList.Split(m_cFileListSep);
            foreach (var entry in arrEntries)
            {
                string[] arrFields = entry.Split(m_cFileInfoSep);
                if (arrFields.Length < 6)    // avoids result into "" or non entry string at the last
                    continue;
                if (arrFields.Length != (int)enFileInfo.Count) continue;

                // Each numeric field is read with Parse, so a non-numeric value throws
                // FormatException and aborts the whole listing, including any recursion already in
                // progress.
                CFileInfo fileInfo = new CFileInfo()
                {
                    Directory = arrFields[(int)enFileInfo.Directory].Trim(),
                    Name = arrFields[(int)enFileInfo.Name].Trim(),
                    Size = int.Parse(arrFields[(int)enFileInfo.Size].Trim()),
                    Attribute = UInt16.Parse(arrFields[(int)enFileInfo.Attribute].Trim()),
                    Date = UInt16.Parse(arrFields[(int)enFileInfo.Date].Trim()),
                    Time = UInt16.Parse(arrFields[(int)enFileInfo.Time].Trim()),
                };
                // A directory with a slash after its first character gains a leading slash, so a/b
                // becomes /a/b. A directory with no slash, or one that already starts with a
                // slash, stays as it is.
                if (fileInfo.Directory.IndexOf(m_strFolderSep) > 0) fileInfo.Directory = m_strFolderSep + fileInfo.Directory; // adjust slashes

                // A directory is listed by a further request, and its files go into the same list
                // depth first, before the remaining lines of this listing are read.
                if ((fileInfo.Attribute & m_nDirAttrib) != 0)
                {
                    string folderPath = string.Format("{0}/{1}", fileInfo.Directory, fileInfo.Name);
                    GrabFileList(folderPath, ref lstFiles, args);
                }
                else
                {
                    bool includingThis = false;
                    if (args.m_lstFilenameContains == null)
                    {
                        includingThis = true;   // no search necessary
                    }
                    else
                    {
                        // The name test uses the file name without its extension and is
                        // case-sensitive. One matching substring is enough to include the file.
                        string strFilename = Path.GetFileNameWithoutExtension(fileInfo.Name);
                        foreach (var rt in args.m_lstFilenameContains)
                        {
                            if (strFilename.Contains(rt))
                            {
                                includingThis = true;
                                break;
                            }
                        }
                    }

                    // The extension test runs only on files that passed the name test. It compares
                    // exactly with Path.GetExtension, which includes the dot, so list entries must
                    // look like .jpg and match in case.
                    if (includingThis && args.m_lstExtension != null)
                    {
                        includingThis = false;   // again
                        string path_extension = Path.GetExtension(fileInfo.Name);
                        foreach (var rt in args.m_lstExtension)
                        {
                            if (path_extension == rt)
                            {
                                includingThis = true;
                                break;
                            }
                        }
                    }

                    if (includingThis)
                    {
                        lstFiles.Add(fileInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes packed FAT values. In the date, bits 15-9 count years from 1980, bits 8-5 hold
        /// the month and bits 4-0 the day. In the time, bits 15-11 hold the hour, bits 10-5 the
        /// minute and bits 4-0 the seconds divided by two. For example, time 0x6A4F gives hour
        /// 27215&gt;&gt;11 = 13, minute 850&amp;0x3f = 18 and second (0x4F&amp;0x1f)*2 = 30.
        /// </summary>
        private static DateTime UtcIntsToDateTime(UInt16 utcDate, UInt16 utcTime)
        {
            try
            {
                int iYear = (utcDate >> 9 & 0x7f) + 1980;
                int iMonth = (utcDate >> 5) & 0xf;
                int iDay = (utcDate >> 0) & 0x1f;
                int iHour = (utcTime >> 11) & 0x1f;
                int iMinute = (utcTime >> 5) & 0x3f;
                int iSecond = (utcTime >> 0) & 0x1f;
                iSecond *= 2;
                return new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, DateTimeKind.Utc);
            }
            catch (Exception)
            {
                 // Values the DateTime constructor rejects fall back to the minimum DateTime with
                 // Utc kind. A zero date is one such case, since it gives month 0 and day 0.
                 return new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            }
        }
    }  // end of class ProviderToshibaWLANSD

    /// <summary>
    /// A bindable list item for one card file. Only Thumbnail raises PropertyChanged, so the
    /// thumbnail can be set after the item is shown and the view updates, while the other
    /// properties must be set before binding.
    /// </summary>
    public class ThermThumb : INotifyPropertyChanged
    {
        private ImageSource _thumbnail;

        public string CardDirectory { get; set; }       // combined with Filename, maems relative path in WLAN SD card
        public string Filename { get; set; }
        public DateTime StampUtc { get; set; }
        public ImageSource Thumbnail { get { return _thumbnail; } set { _thumbnail = value; OnPropertyChanged("Thumbnail"); } }
        public bool IsMissing { get; set; }

        /// <summary>
        /// Formats StampUtc with the current culture's short patterns and does not convert it to
        /// local time.
        /// </summary>
        public string TextDate { get { return StampUtc.ToShortDateString(); } }
        public string TextTime { get { return StampUtc.ToShortTimeString(); } }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name. When called from inside a property with no
        /// argument, CallerMemberName supplies that property's name.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Carries downloaded image bytes together with a file name and an optional time stamp, and has
    /// no logic.
    /// </summary>
    public class ThermFullsizeImage
    {
        public byte[] Bytes { get; set; }
        public string Filename { get; set; }
        public DateTime? StampUtc { get; set; }
    }
}
