/*
 * Static holder for app-wide state shared across screens: the Urho application and resource cache,
 * page controller, dialogs, navigation page, font sizes, database file paths, colors, version
 * strings and debug level. App assigns Navigation and resets Pid_Preview_Mode, and the rest is
 * read and written through these fields.
 */
using Xamarin.Forms;
using Urho;
using Urho.Resources;
using Urho.Gui;

namespace BrariNix
{
	public static class Globals
	{
        public static bool Pid_Preview_Mode = false;
		public static Urho.Application App;
		public static ResourceCache ResourceCache;
		public static Orientation Orientation;
		public static PageController PageController;
		public static WaitingBox WaitingBox;
		public static MessageBox MessageBox;
		/// <summary>
		/// Each read asks ResourceCache for the font again, so ResourceCache must be assigned
		/// before Font is first used.
		/// </summary>
		public static Urho.Gui.Font Font { get { return ResourceCache.GetFont("Fonts/Exo2-Regular.ttf"); } }
		public static int FontSizeLarge;
		public static int FontSizeMedium;
		public static int FontSizeSmall;

		public static NavigationPage Navigation;

        public static Xamarin.Forms.Application XamarinFormsApp;

        public static readonly string AppVersion = "1.11";
        public static readonly string BuildNumber = "5938";

        public static string AcesDBFilePath;
        public static string VehicleDBFilePath;

        public static Urho.Color DarkBlue = new Urho.Color(0, 0, .125f, 1);
        public static Urho.Color AM_Yellow = new Urho.Color(1, .831f, 0.004f, 1);

        public static uint DebuggingLevel = 0;
	}
}
