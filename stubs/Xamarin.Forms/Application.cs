// Stand-in for Xamarin.Forms: Application (MainPage, Current, the start/sleep/resume lifecycle the platform sends).
namespace Xamarin.Forms
{
    public class Application : Element
    {
        Page mainPage;

        public Application() { Current = this; }

        public static Application Current { get; set; }

        public Page MainPage
        {
            get => mainPage;
            // Null is accepted here and clears the page, while Xamarin.Forms throws
            // ArgumentNullException for a null MainPage.
            set
            {
                if (mainPage != null) mainPage.Parent = null;
                mainPage = value;
                if (value != null) value.Parent = this;
            }
        }

        public override System.Collections.Generic.IEnumerable<Element> LogicalChildren =>
            mainPage == null ? new Element[0] : new Element[] { mainPage };

        protected virtual void OnStart() { }
        protected virtual void OnSleep() { }
        protected virtual void OnResume() { }

        public void SendStart() => OnStart();
        public void SendSleep() => OnSleep();
        public void SendResume() => OnResume();
    }
}
