/*
 * Runs an Urho application that keeps full-screen pages stacked inside one container and slides
 * them in and out. CreateScene builds three layers (background, pages, foreground boxes),
 * publishes the app and its resource cache through Globals, then pushes MainPage. PushPage and
 * PopPage run their slide on a background task that posts each position step to the main thread,
 * and the animating flag rejects a new push or pop while a slide is running. Resize, resume and
 * back-button handling treat the last child of pageContainer as the current page. Keyboard text
 * passes through a Xamarin.Forms Entry whose events forward to callbacks that pages register.
 */
namespace BrariNix
{
	using System;
	using System.Threading.Tasks;

	using Urho;
	using Urho.Gui;

	using Xamarin.Forms;

	public class PageController : Urho.Application
	{
		private UIElement stage;
		private Sprite background;
		private UIElement pageContainer;
		private UIElement forground;

		/// <summary>
		/// Set to true when a push or pop slide starts, and cleared on the main thread when the
		/// moving page reaches x = 0. While it is true, PushPage and PopPage return without
		/// changing the stack.
		/// </summary>
		private Boolean animating;

		// used in android, to exit the app when back is pressed on the main page
		public bool exitAppBackButtonPressed = false;

		// Variables for keyboard input
		Entry XamFormsEntry = null;
		Func<string, string> textChangedCall = null;
		Action textFocusLostCall = null;


		public PageController(ApplicationOptions options = null) : base(options)
		{
		}


		protected override void Start()
		{
			base.Start();

			CreateScene();

			// Escape goes through the back-button path with calledInternally true, so on Android
			// at the root page it also closes the app.
			this.Input.SubscribeToKeyDown(args => {
				if (args.Key == Key.Escape) {
					this.handleBackButtonPressed(true);
				}
			});
		}

		protected override void OnUpdate(float timeStep)
		{
			base.OnUpdate(timeStep);
		}

		private async void CreateScene()
		{
			// Globals are assigned before any page or box is created, because these read
			// Globals.App and Globals.ResourceCache; PageHeader, for example, reads
			// Globals.App.Graphics.
			Globals.PageController = this;
			Globals.App = this;
			Globals.ResourceCache = ResourceCache;

			/* create stage */
			stage = new UIElement();

			/* create background sprite */
			background = new Sprite();

			/* create page container */
			pageContainer = new UIElement();
			/* create foreground container */
			forground = new UIElement();

			background.Texture = ResourceCache.GetTexture2D("Textures/bg_carbn_fbr_greyp.png");
			background.SetPosition(0, 0);

			// Child order sets the drawing order: the background, then the pages above it, then
			// the foreground layer with the waiting and message boxes on top.
			stage.AddChild(background);
			stage.AddChild(pageContainer);
			stage.AddChild(forground);

			UI.Root.AddChild(stage);

			// The real resize runs on the main thread after a 250 ms delay, by which time the
			// WaitingBox and MessageBox below exist; that resize code uses both of them.
			OnSizeAllocated(Graphics.Width, Graphics.Height);

			/* create some important things */
			Globals.WaitingBox = new WaitingBox();
			forground.AddChild(Globals.WaitingBox);

			Globals.MessageBox = new MessageBox();
			forground.AddChild(Globals.MessageBox);


			/* finally push the main page to the stack to finish off */
			PushPage(new MainPage());
		}

		public void ConnectMainPageToDataController()
		{
			// Searches every page on the stack, not only the top one, and stops at the first
			// MainPage it finds.
			foreach (UIElement uie in pageContainer.Children) {
				if (uie is MainPage) {
					((MainPage)uie).ConnectToDataController();
					return;
				}
			}
		}


		// Called when the system resumes. This is done for Android.
		public void OnStart()
		{
			// Requires at least one page on the stack, because the top page is read at index Count
			// - 1.
			UIElement currentPage = pageContainer.Children[pageContainer.Children.Count - 1];
			if (currentPage is MainPage) {
				MainPage mp = (MainPage)currentPage;
				mp.SetSize(Graphics.Width, Graphics.Height);
				mp.reset();
			}
		}


		// Called when the system is trying to free resources.  This is on Android.
		public void OnSleep()
		{
			/* loop through each item until it leaves the the main page */
			Urho.Application.InvokeOnMain(() => {
			// Unwinds to the bottom page without animation. Each pass puts the page below at the
			// origin, makes it visible and removes the top page, until one page remains.
			while (pageContainer.Children.Count > 1) {
				UIElement previousPage = pageContainer.Children[pageContainer.Children.Count - 2];
				UIElement currentPage = pageContainer.Children[pageContainer.Children.Count - 1];
					previousPage.Visible = true;
					previousPage.SetPosition(0, 0);
					pageContainer.RemoveChild(currentPage);
			}
			});
		}


		public void OnSizeAllocated(double width, double height)
		{
			// Orientation is decided from the given size, but the font sizes are computed from
			// Graphics.Height after the delay. For example, a portrait height of 1920 gives
			// 43/39/32, and a landscape height of 1080 gives 37/32/27.
			Task.Run(async () => {
				/* determine orientation */
				if (width > height) {
					Globals.Orientation = Orientation.Landscape;
				}
				else {
					Globals.Orientation = Orientation.Portrait;
				}


				/* resize elements */
				await Task.Delay(250);

				/* adjust font sizes to suite device */
				if (Globals.Orientation == Orientation.Portrait) {
					Globals.FontSizeLarge = (int)(Graphics.Height * 0.0225);
					Globals.FontSizeMedium = (int)(Graphics.Height * 0.0205);
					Globals.FontSizeSmall = (int)(Graphics.Height * 0.017);
				}
				else {
					Globals.FontSizeLarge = (int)(Graphics.Height * 0.035);
					Globals.FontSizeMedium = (int)(Graphics.Height * 0.03);
					Globals.FontSizeSmall = (int)(Graphics.Height * 0.025);
				}

				Urho.Application.InvokeOnMain(() => {
					background.SetSize(Graphics.Width, Graphics.Height);
					stage.SetSize(Graphics.Width, Graphics.Height);
					pageContainer.SetSize(Graphics.Width, Graphics.Height);
					// Only the top page is resized here; a page underneath gets sized and redrawn
					// when PopPage reveals it.
					if (pageContainer.Children.Count > 0) {
						UIElement currentPage = pageContainer.Children[pageContainer.Children.Count - 1];
						if (currentPage is PageControllerPage) {
							PageControllerPage page = (PageControllerPage)currentPage;
							page.SetSize(Graphics.Width, Graphics.Height);
							page.redraw();
						}
					}
					Globals.WaitingBox.SetSize(Graphics.Width, Graphics.Height);
					Globals.WaitingBox.redraw();
					Globals.MessageBox.SetSize(Graphics.Width, Graphics.Height);
					Globals.MessageBox.redraw();
				});
			});
		}


		public void PushPage(UIElement newPage)
		{
			// The new page is sized and redrawn before the animating check, so a push made during
			// a slide still redraws the page but never adds it.
			if (newPage is PageControllerPage) {
				PageControllerPage page = (PageControllerPage)newPage;
				page.SetSize(Graphics.Width, Graphics.Height);
				page.redraw();
			}

			if (animating) {
				return;
			}
			if (pageContainer.Children.Count > 0) {
				animating = true;
				UIElement currentPage = pageContainer.Children[pageContainer.Children.Count - 1];
				// The new page starts one screen width to the right. Every 20 ms both pages move
				// left by Width/10 in integer pixels, so a width of 1080 gives ten 108-pixel
				// steps. The step that reaches zero snaps the page to 0, hides the old page and
				// clears animating.
				newPage.SetPosition(Graphics.Width, 0);
				pageContainer.AddChild(newPage);
				Task.Run(async () => {
					while (newPage.Position.X > 0) {
						Urho.Application.InvokeOnMain(() => {
							currentPage.SetPosition(currentPage.Position.X - Graphics.Width/10, currentPage.Position.Y);
							newPage.SetPosition(newPage.Position.X - Graphics.Width / 10, newPage.Position.Y);
							if (newPage.Position.X <= 0) {
								newPage.SetPosition(0, 0);
								currentPage.Visible = false;
								animating = false;
							}
						});
						await Task.Delay(20);
					}
				});
			}
			else {
				// The first page is added in place, with no slide and no change to animating.
				pageContainer.AddChild(newPage);
			}
		}

		public void PopPage()
		{
			if (animating) {
				return;
			}
			// With only the root page nothing happens. Otherwise the previous page is placed one
			// width to the left, shown and redrawn. Both pages then move right by Width/10 every
			// 20 ms until the previous page reaches 0, and at that point the top page is removed.
			if (pageContainer.Children.Count > 1) {
				animating = true;
				UIElement previousPage = pageContainer.Children[pageContainer.Children.Count - 2];
				UIElement currentPage = pageContainer.Children[pageContainer.Children.Count - 1];
				Urho.Application.InvokeOnMain(() => {
					previousPage.SetPosition(-Graphics.Width, 0);
					previousPage.Visible = true;
				});

				if (previousPage is PageControllerPage) {
					PageControllerPage page = (PageControllerPage)previousPage;
					page.SetSize(Graphics.Width, Graphics.Height);
					Urho.Application.InvokeOnMain(() => {
						page.redraw();
					});
				}

				Task.Run(async () => {
					while (previousPage.Position.X < 0) {
						Urho.Application.InvokeOnMain(() => {
							previousPage.SetPosition(previousPage.Position.X + Graphics.Width / 10, previousPage.Position.Y);
							if (previousPage.Position.X >= 0) {
								previousPage.SetPosition(0, 0);
								pageContainer.RemoveChild(currentPage);
								animating = false;
							}
							else {
								currentPage.SetPosition(currentPage.Position.X + Graphics.Width / 10, currentPage.Position.Y);
							}
						});
						await Task.Delay(20);
					}
				});
			}
		}

		public bool handleBackButtonPressed(bool calledInternally = false)
		{
			// Above the root page this returns true and leaves the action to the top page's
			// onBackButtonPressed. It does so even when that page is not a PageControllerPage.
			if (pageContainer.Children.Count > 1) {
				UIElement currentPage = pageContainer.Children[pageContainer.Children.Count - 1];
				if (currentPage is PageControllerPage) {
					((PageControllerPage)currentPage).onBackButtonPressed();
				}
				return true;
			}


			// At the root it returns false and sets exitAppBackButtonPressed. The platform close
			// service is called only for internal calls on Android.
			if (calledInternally) {
				if (Device.OS == TargetPlatform.Android) {
					DependencyService.Get<OtherMethods.IMethods>(DependencyFetchTarget.GlobalInstance).Close_App();
				}
			}
			exitAppBackButtonPressed = true;
            return false;
        }


        // Necessary code for virtual keyboard

        public void SetEntryForKeyboard(Entry entry)
		{
			XamFormsEntry = entry;
			// Each call adds a further set of handlers to the Entry it is given.
			XamFormsEntry.TextChanged += XamFormsEntry_TextChanged;
			XamFormsEntry.Unfocused += XamFormsEntry_Completed;
			// Both losing focus and completing the entry go to the same focus-lost callback.
			XamFormsEntry.Completed += XamFormsEntry_Completed;
		}

		void XamFormsEntry_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (textChangedCall != null) {
				// The string the callback returns replaces the Entry text, which lets a page
				// filter or reformat what is typed.
				XamFormsEntry.Text = textChangedCall(XamFormsEntry.Text);
			}
		}

		void XamFormsEntry_Completed(object sender, EventArgs e)
		{
			if (textFocusLostCall != null) {
				textFocusLostCall();
			}
		}

		public void showKeyboard(string default_text = "")
		{
			// Runs on the Forms main thread, and needs SetEntryForKeyboard to have been called
			// first so that XamFormsEntry is set.
			Device.BeginInvokeOnMainThread(() => {
				XamFormsEntry.Focus();
				XamFormsEntry.Text = default_text;
			});
		}

		// methods to subscribe to keyboard inputs
		public void SubscribeToKeyboardInput(Func<string, string> input)
		{
			// Only one subscriber is kept; registering a new one replaces the previous one, and
			// the same holds for focus-lost.
			textChangedCall = input;
		}

		public void SubscribeToKeyboardFocusLost(Action input)
		{
			textFocusLostCall = input;
		}
	}
}
