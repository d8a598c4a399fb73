/*
 * Gives download handlers a snapshot of a download's state, held in a CefDownloadItem built from
 * values passed in one by one.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class DownloadEventArgs : EventArgs
    {
        /// <summary>
        /// The private setter keeps handlers from swapping the item, but its own properties all
        /// have public setters and can still be changed.
        /// </summary>
        public CefDownloadItem DownloadItem { get; private set; }

        public DownloadEventArgs(CefDownloadItem item)
        {
            DownloadItem = item;
        }
    }

    /// <summary>
    /// Stores every download field as given, with no checks. For example, a PercentComplete of 150
    /// or a ReceivedBytes larger than TotalBytes is kept as it is.
    /// </summary>
    public class CefDownloadItem
    {
        /// <summary>
        /// The arguments are matched by position. Several of them share a type, such as
        /// currentSpeed, receivedBytes and totalBytes (all long) or the four bools, so passing them
        /// in the wrong order still compiles but puts values in the wrong properties.
        /// </summary>
        public CefDownloadItem(string contentDisposition, long currentSpeed, DateTime? endTime, string fullPath, int id, bool isCancelled, bool isComplete, bool isInProgress, bool isValid, string mimeType, int percentComplete, long receivedBytes, DateTime? startTime, string suggestedFileName, long totalBytes, string url)
        {
            ContentDisposition = contentDisposition;
            CurrentSpeed = currentSpeed;
            EndTime = endTime;
            FullPath = fullPath;
            Id = id;
            IsCancelled = isCancelled;
            IsComplete = isComplete;
            IsInProgress = isInProgress;
            IsValid = isValid;
            MimeType = mimeType;
            PercentComplete = percentComplete;
            ReceivedBytes = receivedBytes;
            StartTime = startTime;
            SuggestedFileName = suggestedFileName;
            TotalBytes = totalBytes;
            Url = url;
        }

        public string ContentDisposition
        {
            get;
            set;
        }

        public long CurrentSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// EndTime and StartTime are nullable, so a download can be recorded before it has a start
        /// or end time.
        /// </summary>
        public DateTime? EndTime
        {
            get;
            set;
        }

        public string FullPath
        {
            get;
            set;
        }

        public int Id
        {
            get;
            set;
        }

        public bool IsCancelled
        {
            get;
            set;
        }

        public bool IsComplete
        {
            get;
            set;
        }

        public bool IsInProgress
        {
            get;
            set;
        }

        public bool IsValid
        {
            get;
            set;
        }

        public string MimeType
        {
            get;
            set;
        }

        public int PercentComplete
        {
            get;
            set;
        }

        public long ReceivedBytes
        {
            get;
            set;
        }

        public DateTime? StartTime
        {
            get;
            set;
        }

        public string SuggestedFileName
        {
            get;
            set;
        }

        public long TotalBytes
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }
    }
}
