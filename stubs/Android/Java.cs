// Stand-in for the Java bindings of Xamarin.Android that SerialPortLib uses: Java.IO.IOException,
// Java.Util.UUID.FromString and the Stream.IsDataAvailable() check on a socket's input stream.
using System;
using System.IO;
using System.Net.Sockets;

namespace Java.IO
{
    public class IOException : Exception
    {
        public IOException(string message) : base(message) { }
    }

    public static class StreamExtensions
    {
        /// <summary>True when a read would return data without blocking.</summary>
        public static bool IsDataAvailable(this Stream stream)
        {
            return stream is NetworkStream network ? network.DataAvailable : stream.CanSeek && stream.Position < stream.Length;
        }
    }
}

namespace Java.Util
{
    public sealed class UUID
    {
        private readonly Guid _value;

        private UUID(Guid value)
        {
            _value = value;
        }

        public static UUID FromString(string name)
        {
            if (!Guid.TryParseExact(name, "D", out Guid value))
                throw new ArgumentException("Invalid UUID string: " + name);
            return new UUID(value);
        }

        public override string ToString() => _value.ToString("D");
    }
}
