// Stand-in for UrhoSharp: ResourceCache (files under the app's assets folder, Data dir), Texture/Texture2D
// (size read from the PNG header), Font, BlendMode.
using System;
using System.Collections.Generic;
using System.IO;
using Urho.Gui;

namespace Urho
{
    public enum BlendMode { Replace, Alpha = 3 }

    public class Texture
    {
        internal Texture(string name, int width, int height) { Name = name; Width = width; Height = height; }
        public string Name { get; }
        public int Width { get; }
        public int Height { get; }
    }

    public class Texture2D : Texture
    {
        internal Texture2D(string name, int width, int height) : base(name, width, height) { }
    }
}

namespace Urho.Resources
{
    public class ResourceCache
    {
        /// <summary>The Android assets folder (003's Assets is copied next to the program).</summary>
        public static string AssetsRoot = Path.Combine(AppContext.BaseDirectory, "Assets");

        readonly string[] resourcePaths;
        readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        internal ResourceCache(string[] resourcePaths) { this.resourcePaths = resourcePaths; }

        public Texture2D GetTexture2D(string name, bool sendEventOnFailure = false) => Get(name, (path, bytes) =>
        {
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (bytes.Length < 24 || !bytes.AsSpan(0, 8).SequenceEqual(png))
                return null; // not an image this stand-in can read: load fails
            return new Texture2D(name, BigEndian(bytes, 16), BigEndian(bytes, 20));
        });

        public Font GetFont(string name, bool sendEventOnFailure = false) => Get(name, (path, bytes) => new Font(name));

        static int BigEndian(byte[] b, int at) => (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];

        // Resources are loaded once and shared; a missing file gives null, as Urho does.
        T Get<T>(string name, Func<string, byte[], T> load) where T : class
        {
            if (loaded.TryGetValue(name, out var cached))
                return cached as T;
            foreach (var dir in resourcePaths)
            {
                var path = Path.Combine(AssetsRoot, dir, name);
                if (!File.Exists(path))
                    continue;
                var resource = load(path, File.ReadAllBytes(path));
                if (resource != null)
                    loaded[name] = resource;
                return resource;
            }
            return null;
        }
    }
}
