namespace BrariNix
{
    public static class AppSettings
    {
        private const string dbvFileName = "dbv.bin";

        public static double DefaultBaroValue
        {
            get
            {
                if (File_IO.FileIO.FileExists(dbvFileName))
                {
                    // The cast only works if the stored object is a double, as the setter writes.
                    return (double)File_IO.FileIO.GetObjectFromFile(dbvFileName);
                }
                else
                {
                    // Default used until a value is first saved.
                    return 14.7;
                }
            }
            set
            {
                File_IO.FileIO.SaveObjectToFile(value, dbvFileName);
            }
        }
    }
}
