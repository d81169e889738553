/*
 * Packs a duration into one byte: up to 255 seconds as rounded-up fifths (12 gives 3), longer as
 * rounded-up minutes plus 47, capped at 255.
 */
using System;


namespace MIPCommon.STUMessages.IPFast
{
    public static class FE3000Time
    {
        static public byte GetApproximateValue(int seconds)
        {
            if (seconds <= 255)
            {
                return (byte)(seconds / 5 + ((seconds % 5) != 0 ? 1 : 0));
            }
            return (byte)Math.Min((seconds / 60 + (((seconds % 60) != 0) ? 1 : 0) + 47), 255);
        }
    }
}
