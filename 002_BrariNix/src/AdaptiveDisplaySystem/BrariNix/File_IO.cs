/*
 * Declares a file-access contract for text, streams, assets, stored objects and existence checks,
 * all addressed by file name.
 */
using System.IO;

namespace File_IO
{
    public interface IFileIO
    {
        void Save(string filename, string text);
        string Load(string filename);
        System.IO.Stream GetFileStream(string filename);
        byte[] ReadAsset(string filename);
        void SaveObjectToFile(object obj, string filename);
        object GetObjectFromFile(string filename);
        bool FileExists(string filename);
    }
}
