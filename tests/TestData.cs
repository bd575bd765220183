using System.IO;

namespace Tests
{
    static class TestData
    {
        /// <summary>
        /// Three seconds of 320 x 240 video, made with ffmpeg's test source.
        /// </summary>
        public static readonly string Sample = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(TestData).Assembly.Location), "../../../data/sample.mp4"));
    }
}
