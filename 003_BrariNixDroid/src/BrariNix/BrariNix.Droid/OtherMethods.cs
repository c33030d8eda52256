/*
 * Registers an Android implementation of IMethods with the Xamarin.Forms dependency service, so
 * shared code can close the app.
 */
using OtherMethods;
using OtherMethods.Android;
using Xamarin.Forms;
using UDP_Socket.Android;
using Android.Content;

[assembly: Dependency(typeof(OtherMethods.Android.OtherMethods))]
namespace OtherMethods.Android
{
    public class OtherMethods : IMethods
    {
        /// <summary>
        /// Casts Forms.Context to an Activity, then FinishAffinity finishes it and the activities
        /// below it in its task that share its affinity.
        /// </summary>
        public void Close_App()
        {
            ((global::Android.App.Activity)Forms.Context).FinishAffinity();
        }
    }
}
