// Stand-in for Xamarin.Forms: Page lifecycle (appearing, disappearing, back button), ContentPage, NavigationPage with its stack and bar settings.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
    }

    public class Page : VisualElement
    {
        internal bool HasAppeared;
        internal bool HasNavigationBar = true;
        internal bool HasBackButton = true;
        internal string BackButtonTitle;

        public string Title { get; set; }

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }

        // true: the page handled the back button; false: the platform goes on (leaves the app).
        protected virtual bool OnBackButtonPressed() => false;

        public bool SendBackButtonPressed() => OnBackButtonPressed();

        // The page shown inside this one (a NavigationPage's current page).
        internal virtual Page ShownChild => null;

        public void SendAppearing()
        {
            if (HasAppeared) return;
            HasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            ShownChild?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!HasAppeared) return;
            HasAppeared = false;
            ShownChild?.SendDisappearing();
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ContentPage : Page
    {
        View content;

        public View Content
        {
            get => content;
            set
            {
                if (content != null) content.Parent = null;
                content = value;
                if (value != null) value.Parent = this;
                Relayout();
            }
        }

        public override IEnumerable<Element> LogicalChildren => content == null ? new Element[0] : new Element[] { content };

        internal override void UpdateChildrenLayout() => content?.Layout(new Rectangle(0, 0, Width, Height));
    }

    public class NavigationPage : Page, INavigation
    {
        readonly List<Page> stack = new List<Page>();

        public Page CurrentPage => stack.Count > 0 ? stack[stack.Count - 1] : null;

        public INavigation Navigation => this;

        IReadOnlyList<Page> INavigation.NavigationStack => stack;

        public override IEnumerable<Element> LogicalChildren => stack;

        internal override Page ShownChild => CurrentPage;

        // As on Android: every page of the stack gets the area below the bar when the current page shows one (56 high).
        internal override void UpdateChildrenLayout()
        {
            double bar = CurrentPage != null && CurrentPage.HasNavigationBar ? 56 : 0;
            foreach (var page in stack) page.Layout(new Rectangle(0, bar, Width, Height - bar));
        }

        public Task PushAsync(Page page, bool animated = true)
        {
            if (page.Parent != null) throw new InvalidOperationException("Page must not already have a parent.");
            var previous = CurrentPage;
            page.Parent = this;
            stack.Add(page);
            Show(previous, page);
            return Task.CompletedTask;
        }

        // The popped page, or null when only the root is left.
        public Task<Page> PopAsync(bool animated = true)
        {
            if (stack.Count <= 1) return Task.FromResult<Page>(null);
            var page = CurrentPage;
            stack.RemoveAt(stack.Count - 1);
            Show(page, CurrentPage);
            page.Parent = null;
            return Task.FromResult(page);
        }

        public Task PopToRootAsync(bool animated = true)
        {
            if (stack.Count <= 1) return Task.CompletedTask;
            var page = CurrentPage;
            var removed = stack.GetRange(1, stack.Count - 1);
            stack.RemoveRange(1, stack.Count - 1);
            Show(page, CurrentPage);
            foreach (var p in removed) p.Parent = null;
            return Task.CompletedTask;
        }

        // The current page first; then a pushed page is popped; on the root page the platform goes on.
        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage != null && CurrentPage.SendBackButtonPressed()) return true;
            if (stack.Count > 1)
            {
                PopAsync();
                return true;
            }
            return base.OnBackButtonPressed();
        }

        // While this page is on screen, the leaving page disappears and the coming one is laid out and appears.
        void Show(Page leaving, Page coming)
        {
            if (HasAppeared) leaving?.SendDisappearing();
            Relayout();
            if (HasAppeared) coming.SendAppearing();
        }

        public static void SetHasNavigationBar(Page page, bool value) => page.HasNavigationBar = value;
        public static bool GetHasNavigationBar(Page page) => page.HasNavigationBar;
        public static void SetHasBackButton(Page page, bool value) => page.HasBackButton = value;
        public static bool GetHasBackButton(Page page) => page.HasBackButton;
        public static void SetBackButtonTitle(Page page, string value) => page.BackButtonTitle = value;
        public static string GetBackButtonTitle(Page page) => page.BackButtonTitle;
    }
}
