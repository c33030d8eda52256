/*
 * Converts between Urho Color values and colors packed as 0xRRGGBB unsigned integers, each channel
 * scaled between 0–1 floats and 0–255 bytes; alpha is dropped when packing and set to 1 when
 * unpacking.
 */
using System;
using Urho;
namespace BrariNix
{
    public static class MyColorExtensions
    {
        public static UInt32 toIntColor(this Color c)
        {
            // Each channel is truncated after scaling, so R=1.0, G=0.5, B=0 packs to 0xFF7F00.
            return ((UInt32)(c.R * 255.0) << 16) + ((UInt32)(c.G * 255.0) << 8) + (UInt32)(c.B * 255.0);
        }

        public static Color toUrhoColor(this UInt32 c)
        {
            return new Color
            {
                A = 1.0f,
                R = (Single)(((c & 0xFF0000) >> 16) / 255.0),
                G = (Single)(((c & 0x00FF00) >> 8) / 255.0),
                B = (Single)((c & 0x0000FF) / 255.0)
            };
        }

        /// <summary>
        /// Brightness is a percentage multiplier on every channel: 0xFF0000 with brightness 50
        /// gives R=0.5.
        /// </summary>
        public static Color toUrhoColor(this UInt32 c, byte brightness)
        {
            return new Color
            {
                A = 1.0f,
                R = (Single)(((c & 0xFF0000) >> 16) / 255.0 * (brightness/100.0)),
                G = (Single)(((c & 0x00FF00) >> 8) / 255.0 * (brightness / 100.0)),
                B = (Single)((c & 0x0000FF) / 255.0 * (brightness / 100.0))
            };
        }
    }
}
