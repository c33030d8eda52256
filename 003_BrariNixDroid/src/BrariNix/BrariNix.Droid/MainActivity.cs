/*
 * Two activities start the app. A launcher splash activity, kept off the back stack by NoHistory,
 * immediately starts the Xamarin.Forms host activity. The host activity gives the asset manager to
 * the file helper. It then copies two bundled database assets into the app's personal folder and
 * records their paths in Globals. Only after that does it initialize Forms and load the shared
 * App.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms;
using System.IO;
using System;

namespace BrariNix.Droid
{
    [Activity(Label = "BrariNix", NoHistory = true, Icon = "@drawable/icon", MainLauncher = true, Theme = "@style/MyTheme.Splash", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashScreen : Android.Support.V7.App.AppCompatActivity
    {
        Intent intent;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            intent = new Intent(this, typeof(MainActivity));
            StartActivity(intent);
        }
    }

    [Activity(Label = "BrariNix", Icon = "@drawable/icon", MainLauncher = false, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Stored statically before the App loads so file-reading code elsewhere can open
            // bundled assets.
            File_IO.Android.FileIO.assets = Assets;

            //Retrieves the data folder for the device, and creates the database file paths.
            string pathToDatabaseOne = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var sDatabaseOne = "ACES.db";
            var sFilePathDatabaseOne = Path.Combine(pathToDatabaseOne, sDatabaseOne);
            // This runs on every launch, and the helper deletes any existing file first, so
            // changes written to the device copy are replaced by the bundled asset at the next
            // start.
            CopyAcesDatabaseToDevice(sFilePathDatabaseOne, sDatabaseOne);

            var sDatabaseTwo = "dlvehicle.db";
            var sFilePathDatabaseTwo = Path.Combine(pathToDatabaseOne, sDatabaseTwo);
            CopyAcesDatabaseToDevice(sFilePathDatabaseTwo, sDatabaseTwo);

            // Set before LoadApplication so App code that opens the databases already sees both
            // paths.
            Globals.AcesDBFilePath = sFilePathDatabaseOne;
            Globals.VehicleDBFilePath = sFilePathDatabaseTwo;

            Android.Util.Log.Debug("Tag", "This is a test");

            // Forms.Init has to come before LoadApplication.
            Forms.Init(this, bundle);
            LoadApplication(new App());
        }

        /// <summary>
        /// Streams the named asset to filepath in 2048-byte chunks. ReadBytes returns an empty
        /// array at end of stream, which ends the loop. For example, a 5000-byte asset is read as
        /// 2048, 2048 and 904 bytes, then an empty read, so totalData logs 5000.
        /// </summary>
        private void CopyAcesDatabaseToDevice(string filepath, string filename)
        {
            Android.Util.Log.Verbose("DLlog", "Checking " + filepath);
            Android.Util.Log.Verbose("DLlog", "File not found");
            int chunkSize = 2048;
            int totalData = 0;
            BinaryReader br = new BinaryReader(Assets.Open(filename));

            // FileMode.Create truncates an existing file as well, so this delete only clears the
            // way before the new stream opens.
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }

            BinaryWriter bw = new BinaryWriter(new FileStream(filepath, FileMode.Create, FileAccess.ReadWrite));
            while (true)
            {
                byte[] data = br.ReadBytes(chunkSize);
                if (data == null || data.Length == 0)
                {
                    break;
                }
                bw.Write(data);
                totalData += data.Length;
            }
            br.Close();
            bw.Close();
            Android.Util.Log.Verbose("DLlog", "TotalData=" + totalData);
        }
    }
}
