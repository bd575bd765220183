/*
 * Turns a count of seconds into an hh:mm:ss string for the player's time labels.
 */
namespace LANTEBEX
{
    class ConvertFun
    {
        /// <summary>
        /// 根据秒数，格式化字母 00:00:00
        /// </summary>
        /// <param name="duration"></param>
        /// <returns></returns>
        public static string GetLength(long duration)
        {
            if (duration == 0)
            {
                return "00:00:00";
            }
            else
            {
                short h = 0;
                short m = 0;
                short s = 0;

                if (duration / 3600 < 0)
                {
                    if (duration / 60 < 0)
                    {
                        s = (short)duration;
                    }
                    else
                    {
                        m = (short)(duration / 60);
                        s = (short)(duration % 60);
                    }
                }
                else
                {
                    // Positive input always lands here because integer division can't make it
                    // negative. For 3725, h = 3725 / 3600 = 1, and the remainder 125 gives m = 2
                    // and s = 5, returned as 01:02:05.
                    h = (short)(duration / 3600);
                    if ((duration % 3600) / 60 < 0)
                    {
                        s = (short)duration;
                    }
                    else
                    {
                        m = (short)((duration % 3600) / 60);
                        s = (short)((duration % 3600) % 60);
                    }
                }
                // The "00" format pads each part to at least two digits, so 100 hours prints as
                // 100.
                return h.ToString("00") + ":" + m.ToString("00") + ":" + s.ToString("00");
            }
        }
    }
}
