using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace LANTEBEX
{
    /// <summary>
    /// Reads a media file's duration and video size through the MediaInfo library
    /// (libmediainfo.so.0), whose MediaInfoA_* functions take and give text in the locale's
    /// encoding, UTF-8 on these machines.
    /// </summary>
    public class MediaInfo
    {
        public enum MediaInfoType
        {
            VideoPlayTimeSecond,
            VideoWidth,
            VideoHeight
        }

        private const string Lib = "libmediainfo.so.0";
        private const int Stream_General = 0;
        private const int Stream_Video = 1;
        private const int Info_Name = 0;
        private const int Info_Text = 1;

        [DllImport(Lib)]
        private static extern IntPtr MediaInfoA_New();
        [DllImport(Lib)]
        private static extern IntPtr MediaInfoA_Open(IntPtr Handle, [MarshalAs(UnmanagedType.LPUTF8Str)] string FileName);
        [DllImport(Lib)]
        private static extern IntPtr MediaInfoA_Get(IntPtr Handle, int StreamKind, IntPtr StreamNumber, [MarshalAs(UnmanagedType.LPUTF8Str)] string Parameter, int KindOfInfo, int KindOfSearch);
        [DllImport(Lib)]
        private static extern void MediaInfoA_Close(IntPtr Handle);
        [DllImport(Lib)]
        private static extern void MediaInfoA_Delete(IntPtr Handle);

        private IntPtr m_Handle = IntPtr.Zero;

        /// <summary>
        /// Opens a file; a path that is missing or not a media file leaves every value empty.
        /// </summary>
        public void Open(string strFileName)
        {
            if (m_Handle == IntPtr.Zero)
            {
                m_Handle = MediaInfoA_New();
            }
            MediaInfoA_Open(m_Handle, strFileName);
        }

        /// <summary>
        /// The duration in whole seconds, or the width or height of the first video stream; empty
        /// when the file does not have it.
        /// </summary>
        public string GetMediaInfo(MediaInfoType type)
        {
            switch (type)
            {
                case MediaInfoType.VideoPlayTimeSecond:
                    // The library gives milliseconds, sometimes with a fraction.
                    string strDuration = Get(Stream_General, "Duration");
                    if (strDuration.Length < 1)
                    {
                        return "";
                    }
                    double ms = double.Parse(strDuration, CultureInfo.InvariantCulture);
                    return ((long)(ms / 1000)).ToString(CultureInfo.InvariantCulture);
                case MediaInfoType.VideoWidth:
                    return Get(Stream_Video, "Width");
                default:
                    return Get(Stream_Video, "Height");
            }
        }

        /// <summary>
        /// Frees the library's handle; a second Close does nothing.
        /// </summary>
        public void Close()
        {
            if (m_Handle != IntPtr.Zero)
            {
                MediaInfoA_Close(m_Handle);
                MediaInfoA_Delete(m_Handle);
            }
            m_Handle = IntPtr.Zero;
        }

        private string Get(int streamKind, string parameter)
        {
            IntPtr p = MediaInfoA_Get(m_Handle, streamKind, IntPtr.Zero, parameter, Info_Text, Info_Name);
            return Marshal.PtrToStringAnsi(p) ?? "";
        }
    }
}
