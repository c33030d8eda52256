// Stand-in for the Android phone (the host's part and no more): it launches the app's MainLauncher activity,
// runs the UI (main) thread and Urho's own engine thread as a phone does, prints what is visible and takes
// touches, keys and text. Touches on the Urho surface are real hit tests (Urho.Gui.UI); on a Xamarin.Forms
// page they go to the view showing the text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Urho.Gui;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
    public class Phone
    {
        public const int Width = 720, Height = 1280;

        volatile bool engineRunning = true;

        /// <summary>Boots the phone on the calling thread (it becomes the UI thread) and launches the app.</summary>
        public Phone()
        {
            Dispatcher.Install();
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create); // the app's files folder, always there on a phone
            Activity.Stack.Clear();
            FormsApplicationActivity.ScreenWidth = Width;
            FormsApplicationActivity.ScreenHeight = Height;
            Urho.Graphics.DefaultWidth = Width;
            Urho.Graphics.DefaultHeight = Height;
            new Thread(EngineLoop) { IsBackground = true, Name = "Urho" }.Start();
            var launcher = typeof(BrariNix.Droid.MainActivity).Assembly.GetTypes()
                .First(t => ((ActivityAttribute)Attribute.GetCustomAttribute(t, typeof(ActivityAttribute)))?.MainLauncher == true);
            Activity.Launch(launcher);
        }

        public bool Running => Activity.Stack.Count > 0;

        void EngineLoop()
        {
            while (engineRunning)
            {
                // Each frame advances a fixed 0.016 s per 16 ms sleep, so engine time does not
                // follow the wall clock as Urho's own frame timer does.
                Urho.Application.Current?.RunFrame(0.016f);
                Thread.Sleep(16);
            }
        }

        /// <summary>Runs the UI thread for the given time.</summary>
        public void Pump(int milliseconds)
        {
            var until = DateTime.UtcNow.AddMilliseconds(milliseconds);
            do
            {
                try
                {
                    Dispatcher.RunPending();
                }
                catch (Exception ex)
                {
                    // The app's exception is printed and the loop goes on, whereas on Android an
                    // unhandled exception on the main thread ends the app.
                    Console.Error.WriteLine("[phone] app error: " + ex);
                }
                Thread.Sleep(5);
            } while (DateTime.UtcNow < until);
        }

        public void Shutdown()
        {
            engineRunning = false;
            Urho.Forms.UrhoSurface.OnDestroy();
        }

        /// <summary>Runs an action on Urho's engine thread and waits for it, as the touch screen's events arrive there.</summary>
        T OnEngine<T>(Func<T> action)
        {
            if (Urho.Application.Current == null)
                return default(T);
            T result = default(T);
            using (var done = new ManualResetEventSlim())
            {
                Urho.Application.InvokeOnMain(() => { try { result = action(); } finally { done.Set(); } });
                while (!done.Wait(5))
                    Dispatcher.RunPending();
            }
            return result;
        }

        Page TopFormsPage
        {
            get
            {
                var page = Xamarin.Forms.Application.Current?.MainPage;
                return page is NavigationPage navigation ? navigation.CurrentPage : page;
            }
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in element.LogicalChildren)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        /// <summary>A Forms page covers the Urho surface when the top page does not hold the surface.</summary>
        Page CoveringPage
        {
            get
            {
                var page = TopFormsPage;
                return page == null || Descendants(page).OfType<Urho.Forms.UrhoSurface>().Any() ? null : page;
            }
        }

        // ---- what is visible ----

        struct Shown
        {
            public string Text;
            public int X, Y, W, H;
            public int CenterX => X + W / 2;
            public int CenterY => Y + H / 2;
        }

        List<Shown> UrhoTexts()
        {
            return OnEngine(() =>
            {
                var list = new List<Shown>();
                var root = Urho.Application.Current?.UI.Root;
                if (root != null)
                    Collect(root, 0, 0, Width, Height, list);
                return list;
            }) ?? new List<Shown>();
        }

        static void Collect(UIElement element, int clipX1, int clipY1, int clipX2, int clipY2, List<Shown> list)
        {
            if (!element.Visible || element.IsDeleted)
                return;
            var p = element.ScreenPosition;
            int x1 = Math.Max(clipX1, p.X), y1 = Math.Max(clipY1, p.Y);
            int x2 = Math.Min(clipX2, p.X + element.Width), y2 = Math.Min(clipY2, p.Y + element.Height);
            if (element is Text text && text.Value.Trim().Length > 0 && x2 > x1 && y2 > y1)
                list.Add(new Shown { Text = text.Value.Trim(), X = x1, Y = y1, W = x2 - x1, H = y2 - y1 });
            else if (element is Urho.Gui.Button && !element.Children.OfType<Text>().Any() && x2 > x1 && y2 > y1) // a picture button (a check box): its pictures
                list.Add(new Shown { Text = "[" + string.Join(" ", element.Children.OfType<Sprite>().Where(s => s.Visible && s.Texture != null)
                    .Select(s => System.IO.Path.GetFileNameWithoutExtension(s.Texture.Name))) + "]", X = x1, Y = y1, W = x2 - x1, H = y2 - y1 });
            if (element.ClipChildren)
            {
                clipX1 = x1; clipY1 = y1; clipX2 = x2; clipY2 = y2;
            }
            foreach (var child in element.Children.ToArray())
                Collect(child, clipX1, clipY1, clipX2, clipY2, list);
        }

        static string FormsLine(Element element)
        {
            switch (element)
            {
                case Label label: return label.Text;
                case Xamarin.Forms.Button button: return "[" + button.Text + "]";
                case Entry entry: return "Entry: " + entry.Text + (entry.IsFocused ? " |" : "");
                case EntryCell cell: return cell.Label + ": [" + cell.Text + "]";
                default: return null;
            }
        }

        /// <summary>What the screen shows, a line an item, top to bottom.</summary>
        public string Screen()
        {
            var sb = new StringBuilder();
            var page = CoveringPage;
            if (page != null)
            {
                sb.AppendLine("== " + (page.Title ?? page.GetType().Name) + " ==");
                foreach (var element in Descendants(page))
                {
                    if (element is Cell cell && cell.Parent is Xamarin.Forms.ListView)
                        sb.AppendLine("  - " + string.Join("  ", Descendants(cell).Select(FormsLine).Where(s => !string.IsNullOrEmpty(s))));
                    else if (!Ancestors(element).OfType<Cell>().Any()) // a list row's views are printed with their row
                    {
                        var line = FormsLine(element);
                        if (!string.IsNullOrEmpty(line))
                            sb.AppendLine("  " + line);
                    }
                }
                return sb.ToString();
            }
            foreach (var shown in UrhoTexts().OrderBy(s => s.Y).ThenBy(s => s.X))
                sb.AppendLine(string.Format("  {0,-44} ({1},{2})", shown.Text.Replace("\n", " / "), shown.CenterX, shown.CenterY));
            return sb.ToString();
        }

        static IEnumerable<Element> Ancestors(Element element)
        {
            for (var e = element.Parent; e != null; e = e.Parent)
                yield return e;
        }

        // ---- touch, keys, text ----

        static bool Matches(string shown, string wanted, bool exact)
        {
            shown = shown?.Replace("\n", " / ").Trim() ?? "";
            return exact ? string.Equals(shown, wanted, StringComparison.OrdinalIgnoreCase)
                         : shown.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Taps the element showing the text (exact match first, topmost); false if nothing shows it.</summary>
        public bool Tap(string text, int holdMilliseconds = 100)
        {
            var page = CoveringPage;
            if (page != null)
                return TapForms(page, text);
            var texts = UrhoTexts();
            foreach (var exact in new[] { true, false })
            {
                var found = texts.Where(s => Matches(s.Text, text, exact)).ToList();
                if (found.Count > 0)
                {
                    Tap(found.Last().CenterX, found.Last().CenterY, holdMilliseconds);
                    return true;
                }
            }
            return false;
        }

        bool TapForms(Page page, string text)
        {
            foreach (var exact in new[] { true, false })
            {
                foreach (var element in Descendants(page).Reverse())
                {
                    if (element is Xamarin.Forms.Button button && Matches(button.Text, text, exact))
                    {
                        button.SendClicked();
                        return true;
                    }
                    if (element is Entry entry && Matches(entry.Text, text, exact))
                        return entry.Focus();
                    if (element is Cell cell && cell.Parent is Xamarin.Forms.ListView list
                        && Descendants(cell).Any(e => Matches(FormsLine(e), text, exact)))
                    {
                        list.NotifyRowTapped(list.TemplatedItems.ToList().IndexOf(cell));
                        return true;
                    }
                }
            }
            return false;
        }

        public void Tap(int x, int y, int holdMilliseconds = 100)
        {
            OnEngine(() => { Urho.Application.Current.Input.InjectTouchBegin(x, y); return 0; });
            Pump(holdMilliseconds);
            OnEngine(() => { Urho.Application.Current.Input.InjectTouchEnd(x, y); return 0; });
        }

        public void Drag(int x1, int y1, int x2, int y2)
        {
            OnEngine(() => { Urho.Application.Current.Input.InjectTouchBegin(x1, y1); return 0; });
            for (int step = 1; step <= 10; step++)
            {
                int x = x1 + (x2 - x1) * step / 10, y = y1 + (y2 - y1) * step / 10;
                Pump(20);
                OnEngine(() => { Urho.Application.Current.Input.InjectTouchMove(x, y); return 0; });
            }
            OnEngine(() => { Urho.Application.Current.Input.InjectTouchEnd(x2, y2); return 0; });
        }

        /// <summary>Types into the focused text field (or the covering page's first one) and presses Done.</summary>
        public bool Type(string text)
        {
            var page = CoveringPage ?? TopFormsPage;
            var fields = Descendants(page).Where(e => e is Entry || e is EntryCell).ToList();
            var field = fields.FirstOrDefault(e => e is Entry entry && entry.IsFocused) ?? (CoveringPage != null ? fields.FirstOrDefault() : null);
            if (field is Entry target)
            {
                // The whole text is set at once, so TextChanged fires once rather than once per
                // key as with a phone keyboard.
                target.Text = text;
                target.SendCompleted();
                target.Unfocus();
                return true;
            }
            if (field is EntryCell cell)
            {
                cell.Text = text;
                cell.SendCompleted();
                return true;
            }
            return false;
        }

        public void Back() => Activity.Current?.OnBackPressed();

        /// <summary>
        /// Only OnPause runs, whereas a phone going to sleep also stops the activity.
        /// </summary>
        public void Sleep() => Activity.Current?.PerformPause();

        public void Resume() => Activity.Current?.PerformResume();
    }
}
