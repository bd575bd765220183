using System.IO;

namespace LANTEBEX
{
    class CMM
    {
        /// <summary>
        /// The file name of a path without its folder and extension.
        /// </summary>
        public static string GetFileNameWithoutExt(string strFileName)
        {
            return Path.GetFileNameWithoutExtension(strFileName);
        }
    }
}
