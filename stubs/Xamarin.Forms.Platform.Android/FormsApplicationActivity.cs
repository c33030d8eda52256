// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init and FormsApplicationActivity, which hosts a
// Xamarin.Forms Application on an activity and passes the activity's lifecycle and back key on to it.
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Only the context and the flag are set, whereas Xamarin.Forms' Init also sets up its
        /// platform services.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : Activity
    {
        /// <summary>The screen the host gives the app, in pixels.</summary>
        public static int ScreenWidth = 720, ScreenHeight = 1280;

        Application application;
        bool started;

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Application.Current = application;
        }

        protected override void OnResume()
        {
            if (application == null)
            {
                return;
            }
            if (!started)
            {
                started = true;
                application.SendStart();
                // Laid out once at the fixed ScreenWidth by ScreenHeight, not at the real window
                // size.
                application.MainPage.Layout(new Rectangle(0, 0, ScreenWidth, ScreenHeight));
                application.MainPage.SendAppearing();
            }
            else
            {
                application.SendResume();
            }
        }

        protected override void OnPause()
        {
            application?.SendSleep();
        }

        public override void OnBackPressed()
        {
            if (application == null || !application.MainPage.SendBackButtonPressed())
            {
                base.OnBackPressed();
            }
        }
    }
}
