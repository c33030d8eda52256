/*
 * Forms application that hosts an Urho scene. App roots a navigation page at UrhoPage, and its
 * lifecycle handlers reset preview mode, start or disconnect DataController, and pass sleep and
 * start on to Globals.PageController. UrhoPage stacks a numeric Entry under a full-size
 * UrhoSurface. The first time the page appears, it launches PageController on that surface and
 * hands it the entry.
 */
using System;
using Urho;
using Urho.Forms;
using Urho.Gui;
using Xamarin.Forms;

namespace BrariNix
{
	public class App : Xamarin.Forms.Application
	{
		public App()
		{
            Lang.ConfigureLanguage("");
			Globals.Navigation = new NavigationPage();
			Globals.Navigation.PushAsync(new UrhoPage(), false);
			MainPage = Globals.Navigation;

			// Every unhandled Urho exception is marked handled, so it is swallowed here.
			Urho.Application.UnhandledException += (ob, args) => {
				args.Handled = true;
			};

		}

		protected override void OnStart()
		{
			// Handle when your app starts
            Globals.Pid_Preview_Mode = false;
            DataController.Init();
		}

		protected override void OnSleep()
		{
			// Handle when your app sleeps
            DataController.Disconnect();
            Globals.PageController.OnSleep();
		}

		protected override void OnResume()
		{
			// Handle when your app resumes
            Globals.Pid_Preview_Mode = false;
            DataController.Init();
            // On resume, navigation returns to the root UrhoPage without animation before the page
            // controller restarts.
            Globals.Navigation.PopToRootAsync(false);
            Globals.PageController.OnStart();
		}
	}

	public class UrhoPage: ContentPage
	{
		private UrhoSurface urhoSurface;
		private PageController urhoApp;
		Entry entry;
        bool initialized;

		public UrhoPage()
		{
            initialized = false;
            NavigationPage.SetHasNavigationBar(this, false);

			urhoSurface = new UrhoSurface();
            entry = new Entry { Keyboard = Keyboard.Numeric };

			var relativeLayout = new RelativeLayout();

            // The Entry is added first, so the surface added after it sits on top. The entry is
            // passed to PageController for keyboard input.
            relativeLayout.Children.Add(entry,
				Constraint.RelativeToParent((parent) => {
					return 0;
				}),
				Constraint.RelativeToParent((parent) => {
					return 0;
				}),
				Constraint.RelativeToParent((parent) => {
					return parent.Width;
				}),
				Constraint.RelativeToParent((parent) => {
					return parent.Height;
				})
			);

			relativeLayout.Children.Add(urhoSurface,
				Constraint.RelativeToParent((parent) => {
					return 0;
				}),
				Constraint.RelativeToParent((parent) => {
					return 0;
				}),
				Constraint.RelativeToParent((parent) => {
					return parent.Width; 
				}),
				Constraint.RelativeToParent((parent) => {
					return parent.Height; 
				})
			);


			this.Content = relativeLayout;
		}

		protected override void OnSizeAllocated (double width, double height)
		{
			base.OnSizeAllocated (width, height);
			// urhoApp stays null until the await in setupUrhoSurface completes, so size changes
			// before then are not forwarded.
			if (urhoApp != null)
			{
				urhoApp.OnSizeAllocated (width, height);
			}
		}

		protected override async void OnAppearing()
		{
            // OnAppearing fires again whenever the page returns to view, and this flag makes sure
            // the surface is set up only once.
            if (!initialized)
            {
                setupUrhoSurface();
                initialized = true;
            }
        }

        protected override void OnDisappearing()
        {
            // The surface is destroyed only when the back press was meant to exit the app, not on
            // other disappearances.
            if (Globals.PageController.exitAppBackButtonPressed)
            {
                UrhoSurface.OnDestroy(); //only call this when the app is going to background
            }
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
		{
            // The bool from PageController tells Forms whether the back press was consumed.
            return Globals.PageController.handleBackButtonPressed(false);
		}

		private async void setupUrhoSurface()
		{
            // Starts PageController on the surface with "Data" as the resource path and both
            // orientations allowed. The entry is handed over only after this await completes.
            urhoApp = await urhoSurface.Show<PageController> (new ApplicationOptions ("Data") { Orientation =  ApplicationOptions.OrientationType.LandscapeAndPortrait});
            Globals.PageController.SetEntryForKeyboard(entry);
		}
	}
}
