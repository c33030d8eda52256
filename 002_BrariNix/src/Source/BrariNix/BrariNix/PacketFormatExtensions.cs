/*
 * Turns a 32-bit integer into four bytes, most significant first, so PacketFormat can copy fields
 * into packets in big-endian order.
 */
using System;

namespace BrariNix
{
    public static class PacketFormatExtensions
    {
        public static byte[] GetBytes(this UInt32 _uint)
        {
            return new byte[4] { (byte)(_uint >> 24), (byte)(_uint >> 16), (byte)(_uint >> 8), (byte)_uint };
        }
        public static byte[] GetBytes(this Int32 _int)
        {
            // The cast keeps only the low eight bits of each shift, so a negative value gives its
            // two's-complement bytes: -1 becomes FF FF FF FF.
            return new byte[4] { (byte)(_int >> 24), (byte)(_int >> 16), (byte)(_int >> 8), (byte)_int };
        }
    }
}
