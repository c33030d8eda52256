/*
 * Static wrapper that passes each file operation straight to the platform IFileIO implementation,
 * resolved through the Xamarin.Forms DependencyService. The operations are text save and load,
 * asset bytes, streams, object save and load, and existence checks.
 */
using System.IO;
using Xamarin.Forms;

namespace File_IO
{
    public static class FileIO
    {
        static public void SaveFile(string filename, string text)
        {
            // The service is looked up on every call. If no implementation is registered, Get
            // returns null and the call throws NullReferenceException.
            DependencyService.Get<IFileIO>().Save(filename, text);
        }
        static public string LoadFile(string filename)
        {
            return DependencyService.Get<IFileIO>().Load(filename);
        }
        static public byte[] ReadAsset(string filename)
        {
            return DependencyService.Get<IFileIO>().ReadAsset(filename);
        }
        static public Stream GetFileStream(string filename)
        {
            return DependencyService.Get<IFileIO>().GetFileStream(filename);
        }
        static public void SaveObjectToFile(object obj, string filename)
        {
            DependencyService.Get<IFileIO>().SaveObjectToFile(obj, filename);
        }
        static public object GetObjectFromFile(string filename)
        {
            return DependencyService.Get<IFileIO>().GetObjectFromFile(filename);
        }
        static public bool FileExists(string filename)
        {
            return DependencyService.Get<IFileIO>().FileExists(filename);
        }
    }
}
