/*
 * Android implementation of IFileIO, registered with Xamarin.Forms' DependencyService by the
 * assembly attribute. Plain files live in the app's Personal folder. Assets come through the
 * static AssetManager, which must be set before ReadAsset is called. SaveObjectToFile writes two
 * lines, the assembly-qualified type name and then the JSON, and GetObjectFromFile reads them back
 * in that order.
 */
using System;
using System.IO;
using System.Text.Json;
using Android.Content.Res;
using File_IO;
using Xamarin.Forms;

[assembly: Dependency(typeof(File_IO.Android.FileIO))]
namespace File_IO.Android
{
    public class FileIO : IFileIO
    {
        public static AssetManager assets;

        private static string PathFor(string filename)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), filename);
        }

        public void Save(string filename, string text)
        {
            File.WriteAllText(PathFor(filename), text);
        }

        public string Load(string filename)
        {
            return File.ReadAllText(PathFor(filename));
        }

        public Stream GetFileStream(string filename)
        {
            // OpenOrCreate keeps an existing file's contents, so writing shorter data leaves the
            // old tail in place.
            return File.Open(PathFor(filename), FileMode.OpenOrCreate);
        }

        public byte[] ReadAsset(string filename)
        {
            using (var stream = assets.Open(filename))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public void SaveObjectToFile(object obj, string filename)
        {
            File.WriteAllLines(PathFor(filename), new[] { obj.GetType().AssemblyQualifiedName, JsonSerializer.Serialize(obj, obj.GetType()) });
        }

        public object GetObjectFromFile(string filename)
        {
            var lines = File.ReadAllLines(PathFor(filename));
            // If the saved type cannot be found, Type.GetType returns null and Deserialize throws
            // ArgumentNullException.
            return JsonSerializer.Deserialize(lines[1], Type.GetType(lines[0]));
        }

        public bool FileExists(string filename)
        {
            return File.Exists(PathFor(filename));
        }
    }
}
