// Stand-in for Xamarin.Forms: VisualElement (layout, size, focus), View, Label, Button, Entry, Keyboard and the value types they use.
using System;
using System.Linq;

namespace Xamarin.Forms
{
    public struct Size
    {
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public struct LayoutOptions
    {
        LayoutOptions(bool centered, bool expands) { Centered = centered; Expands = expands; }
        internal bool Centered { get; }   // false: fills the space it gets
        public bool Expands { get; }       // takes a share of the space a StackLayout has left
        public static readonly LayoutOptions Center = new LayoutOptions(true, false);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(false, true);
    }

    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused) { VisualElement = visualElement; IsFocused = isFocused; }
        public VisualElement VisualElement { get; }
        public bool IsFocused { get; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue) { OldTextValue = oldTextValue; NewTextValue = newTextValue; }
        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class VisualElement : Element
    {
        static VisualElement focused; // one focused element at a time, as on the phone

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Width { get; private set; } = -1;
        public double Height { get; private set; } = -1;
        public Rectangle Bounds => new Rectangle(X, Y, Width, Height);
        public bool IsEnabled { get; set; } = true;
        public bool IsFocused { get; private set; }

        public event EventHandler SizeChanged;
        public event EventHandler<FocusEventArgs> Focused;
        public event EventHandler<FocusEventArgs> Unfocused;

        // Places the element (in its parent's coordinates); a new size goes through OnSizeAllocated, which lays out the children.
        public void Layout(Rectangle bounds)
        {
            bool resized = bounds.Width != Width || bounds.Height != Height;
            X = bounds.X; Y = bounds.Y; Width = bounds.Width; Height = bounds.Height;
            if (!resized) { UpdateChildrenLayout(); return; }
            OnSizeAllocated(Width, Height);
            SizeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSizeAllocated(double width, double height) => UpdateChildrenLayout();

        internal virtual void UpdateChildrenLayout() { }

        internal void Relayout() { if (Width >= 0) UpdateChildrenLayout(); }

        // The size the element asks for within the given space.
        public Size Measure(double widthConstraint, double heightConstraint) => OnMeasure(widthConstraint, heightConstraint);

        protected virtual Size OnMeasure(double widthConstraint, double heightConstraint) => new Size(0, 0);

        public bool Focus()
        {
            if (!IsEnabled) return false;
            if (IsFocused) return true;
            focused?.Unfocus();
            focused = this;
            IsFocused = true;
            Focused?.Invoke(this, new FocusEventArgs(this, true));
            return true;
        }

        public void Unfocus()
        {
            if (!IsFocused) return;
            IsFocused = false;
            if (focused == this) focused = null;
            Unfocused?.Invoke(this, new FocusEventArgs(this, false));
        }

        // Rough text extent: average glyph 0.55 em wide, lines 1.2 em high.
        internal static Size TextSize(string text, double fontSize)
        {
            var lines = (text ?? "").Split('\n');
            return new Size(lines.Max(l => l.Length) * fontSize * 0.55, lines.Length * fontSize * 1.2);
        }
    }

    public class View : VisualElement
    {
        internal Constraint[] Constraints; // set when added to a RelativeLayout
        public LayoutOptions HorizontalOptions { get; set; }
        public LayoutOptions VerticalOptions { get; set; }
    }

    public class Label : View
    {
        public static readonly BindableProperty TextProperty = new BindableProperty("Text", typeof(string), null);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public double FontSize { get; set; } = Device.GetNamedSize(NamedSize.Default, typeof(Label));

        /// <summary>
        /// The text is measured as unwrapped lines and widthConstraint is ignored, while a
        /// Xamarin.Forms Label word-wraps to the width it is given by default.
        /// </summary>
        protected override Size OnMeasure(double widthConstraint, double heightConstraint) => TextSize(Text, FontSize);
    }

    public class Button : View
    {
        public string Text { get; set; }

        public event EventHandler Clicked;

        // A tap on the button: Clicked when enabled.
        public void SendClicked()
        {
            if (IsEnabled) Clicked?.Invoke(this, EventArgs.Empty);
        }

        protected override Size OnMeasure(double widthConstraint, double heightConstraint)
        {
            var text = TextSize(Text, Device.GetNamedSize(NamedSize.Default, typeof(Button)));
            return new Size(text.Width + 32, text.Height + 24);
        }
    }

    public sealed class Keyboard
    {
        public static Keyboard Default { get; } = new Keyboard();
        public static Keyboard Numeric { get; } = new Keyboard();
    }

    public class Entry : View
    {
        string text;

        public Keyboard Keyboard { get; set; } = Keyboard.Default;

        public string Text
        {
            get => text;
            set
            {
                if (text == value) return;
                var old = text;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs(old, value));
            }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler Completed;

        // The user finished the entry (return key).
        public void SendCompleted()
        {
            if (IsEnabled) Completed?.Invoke(this, EventArgs.Empty);
        }

        protected override Size OnMeasure(double widthConstraint, double heightConstraint) =>
            new Size(widthConstraint, TextSize(text, Device.GetNamedSize(NamedSize.Default, typeof(Entry))).Height + 24);
    }
}
