// Stand-in for UrhoSharp: Urho.Forms.UrhoSurface (UrhoSharp.Forms), the Xamarin.Forms view that hosts the Urho application.
using System.Threading.Tasks;

namespace Urho.Forms
{
    public class UrhoSurface : Xamarin.Forms.View
    {
        Application app;

        /// <summary>Creates the application, makes it Current and starts it (Setup, Start) at the surface's size.</summary>
        public Task<T> Show<T>(ApplicationOptions options) where T : Application
        {
            var created = (T)System.Activator.CreateInstance(typeof(T), options);
            app = created;
            if (Width > 0 && Height > 0)
                app.Graphics.SetMode((int)Width, (int)Height);
            app.Launch();
            return Task.FromResult(created);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (app != null && !app.IsClosed && width > 0 && height > 0)
                app.Graphics.SetMode((int)width, (int)height);
        }

        /// <summary>Stops the current application (Stop is called; Current becomes null).</summary>
        public static void OnDestroy() => Application.Current?.Close();
    }
}
