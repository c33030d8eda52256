// Stand-in for the maker's EvraNo.J2534Lib: DLJ2534_API.PerformFirmwareReflash (reflash of the 9110 dongle through J2534),
// plain: reads the image block by block and reports progress; only what EvtaLixFirmwareUpdate.cs calls.
using System;
using System.IO;

namespace EvraNo.J2534Lib
{
    public static class DLJ2534_API
    {
        const int BlockSize = 1024;

        // progress(fraction 0..1, userData) is called after each block; a false return stops the reflash.
        public static bool PerformFirmwareReflash(Stream image, out string error, Func<double, object, bool> progress, object userData)
        {
            error = "";
            if (image == null)
            {
                error = "Firmware image not found";
                return false;
            }
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                image.CopyTo(ms);
                data = ms.ToArray();
            }
            if (data.Length == 0)
            {
                error = "Firmware image is empty";
                return false;
            }
            int blocks = (data.Length + BlockSize - 1) / BlockSize;
            for (int block = 1; block <= blocks; block++)
            {
                if (progress != null && !progress((double)block / blocks, userData))
                {
                    error = "Reflash cancelled at block " + block + " of " + blocks;
                    return false;
                }
            }
            return true;
        }
    }
}
