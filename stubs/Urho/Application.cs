// Stand-in for UrhoSharp: Application (main loop driven by the host through RunFrame), ApplicationOptions,
// Graphics, Input (key events, touch injection), Time, Context.
using System;
using System.Collections.Concurrent;
using Urho.Gui;
using Urho.Resources;

namespace Urho
{
    public class ApplicationOptions
    {
        public enum OrientationType { Landscape, Portrait, LandscapeAndPortrait }

        public ApplicationOptions(string assetsFolder) { ResourcePaths = new[] { assetsFolder }; }

        public string[] ResourcePaths { get; set; }
        public OrientationType Orientation { get; set; } = OrientationType.Landscape;
    }

    public class UnhandledExceptionEventArgs : EventArgs
    {
        public UnhandledExceptionEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public struct UpdateEventArgs
    {
        public float TimeStep;
    }

    public class Context { }

    public class Application
    {
        static readonly ConcurrentQueue<Action> invokeOnMain = new ConcurrentQueue<Action>();
        internal static readonly Context SharedContext = new Context();

        public static Application Current { get; private set; }
        public static event EventHandler<UnhandledExceptionEventArgs> UnhandledException;

        public Application(ApplicationOptions options)
        {
            Options = options ?? new ApplicationOptions("Data");
            Graphics = new Graphics(this);
            UI = new UI();
            Input = new Input(UI);
            ResourceCache = new ResourceCache(Options.ResourcePaths);
        }

        public ApplicationOptions Options { get; }
        public Graphics Graphics { get; }
        public UI UI { get; }
        public Input Input { get; }
        public ResourceCache ResourceCache { get; }
        public bool IsActive { get; private set; }
        public bool IsClosed { get; private set; }

        public event Action<UpdateEventArgs> Update;

        protected virtual void Setup() { }
        protected virtual void Start() { }
        protected virtual void Stop() { }
        protected virtual void OnUpdate(float timeStep) { }

        /// <summary>Queues work for the main loop; it runs in the next RunFrame.</summary>
        public static void InvokeOnMain(Action action) => invokeOnMain.Enqueue(action);

        /// <summary>One frame of the main loop: queued InvokeOnMain work, Update event, OnUpdate, UI update.</summary>
        public void RunFrame(float timeStep)
        {
            if (!IsActive)
                return;
            for (int n = invokeOnMain.Count; n > 0 && invokeOnMain.TryDequeue(out var action); n--)
                Guarded(action);
            Guarded(() => Update?.Invoke(new UpdateEventArgs { TimeStep = timeStep }));
            Guarded(() => OnUpdate(timeStep));
            Guarded(() => UI.UpdateTouch());
        }

        internal static void Guarded(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                var args = new UnhandledExceptionEventArgs(ex);
                UnhandledException?.Invoke(Current, args);
                if (!args.Handled)
                    throw;
            }
        }

        internal void Launch()
        {
            Current = this;
            Setup();
            UI.Root.SetSize(Graphics.Width, Graphics.Height);
            Start();
            IsActive = true; // frames run from here on, on the engine's own thread
        }

        internal void Close()
        {
            if (IsClosed)
                return;
            IsActive = false;
            IsClosed = true;
            Stop();
            if (Current == this)
                Current = null;
        }
    }

    public class Graphics
    {
        /// <summary>Screen size used while no surface size has been given (SetMode).</summary>
        public static int DefaultWidth = 720, DefaultHeight = 1280;

        readonly Application app;
        int width, height;

        internal Graphics(Application app) { this.app = app; }

        public int Width => width > 0 ? width : DefaultWidth;
        public int Height => height > 0 ? height : DefaultHeight;

        /// <summary>Sets the surface size (UrhoSurface does it when Forms lays it out); the UI root follows.</summary>
        public bool SetMode(int width, int height)
        {
            this.width = width;
            this.height = height;
            app.UI.Root.SetSize(Width, Height);
            return true;
        }
    }

    public enum Key
    {
        Escape = 27,
    }

    public struct KeyDownEventArgs
    {
        public Key Key;
    }

    public class Input
    {
        readonly UI ui;

        internal Input(UI ui) { this.ui = ui; }

        public event Action<KeyDownEventArgs> KeyDown;

        public void SubscribeToKeyDown(Action<KeyDownEventArgs> handler) => KeyDown += handler;

        /// <summary>A key press as the platform would deliver it (the Android back key arrives as Escape).</summary>
        public void InjectKeyDown(Key key) => Application.Guarded(() => KeyDown?.Invoke(new KeyDownEventArgs { Key = key }));

        /// <summary>Finger down at screen pixel (x, y).</summary>
        public void InjectTouchBegin(int x, int y) => Application.Guarded(() => ui.TouchBegin(new IntVector2(x, y)));

        /// <summary>Finger moved to (x, y).</summary>
        public void InjectTouchMove(int x, int y) => Application.Guarded(() => ui.TouchMove(new IntVector2(x, y)));

        /// <summary>Finger lifted at (x, y).</summary>
        public void InjectTouchEnd(int x, int y) => Application.Guarded(() => ui.TouchEnd(new IntVector2(x, y)));
    }

    public static class Time
    {
        /// <summary>Milliseconds of a monotonic system clock.</summary>
        public static uint SystemTime => (uint)Environment.TickCount64;
    }
}
