// Stand-in for UrhoSharp: the Urho.Gui element tree (UIElement, Sprite, Text, BorderImage, Button, ScrollView,
// ListView), its events, and UI with Urho's hit test and touch handling (hover, press/release, drag, touch scroll).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Urho.Gui
{
    public enum HorizontalAlignment { Left, Center, Right }
    public enum VerticalAlignment { Top, Center, Bottom }

    public struct HoverBeginEventArgs { public UIElement Element; public int X, Y; }
    public struct HoverEndEventArgs { public UIElement Element; }
    public struct DragBeginEventArgs { public UIElement Element; public int X, Y; }
    public struct DragMoveEventArgs { public UIElement Element; public int X, Y, DX, DY; }
    public struct PressedEventArgs { public UIElement Element; }
    public struct ReleasedEventArgs { public UIElement Element; }

    public class Font
    {
        internal Font(string name) { Name = name; }
        public string Name { get; }
    }

    public class UIElement
    {
        readonly List<UIElement> children = new List<UIElement>();
        IntVector2 position, size;
        public bool ClipChildren; // read by the Android host when it prints the screen

        public Context Context => Application.SharedContext;
        public string Name { get; set; } = "";
        public UIElement Parent { get; private set; }
        public IReadOnlyList<UIElement> Children => children;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; }
        public float Opacity { get; set; } = 1f;
        public Color ColorAttr { get; set; } = Color.White;
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool IsDeleted { get; private set; }

        public event Action<HoverBeginEventArgs> HoverBegin;
        public event Action<HoverEndEventArgs> HoverEnd;
        public event Action<DragBeginEventArgs> DragBegin;
        public event Action<DragMoveEventArgs> DragMove;

        public void SubscribeToHoverBegin(Action<HoverBeginEventArgs> handler) => HoverBegin += handler;
        public void SubscribeToHoverEnd(Action<HoverEndEventArgs> handler) => HoverEnd += handler;
        public void SubscribeToDragBegin(Action<DragBeginEventArgs> handler) => DragBegin += handler;
        public void SubscribeToDragMove(Action<DragMoveEventArgs> handler) => DragMove += handler;

        public void SetColor(Color color) => ColorAttr = color;

        public IntVector2 Position { get => position; set => SetPosition(value.X, value.Y); }
        public void SetPosition(int x, int y) => position = new IntVector2(x, y);

        public IntVector2 Size { get => size; set => SetSize(value.X, value.Y); }
        public int Width { get => size.X; set => SetSize(value, size.Y); }
        public int Height { get => size.Y; set => SetSize(size.X, value); }

        public void SetSize(int width, int height)
        {
            var validated = ValidateSize(new IntVector2(Math.Max(0, width), Math.Max(0, height)));
            if (validated == size)
                return;
            size = validated;
            OnResize();
        }

        internal virtual IntVector2 ValidateSize(IntVector2 newSize) => newSize;
        internal virtual void OnResize() { }

        /// <summary>Top-left corner on the screen: parent's corner + position, shifted by the alignment in the parent.</summary>
        public IntVector2 ScreenPosition => GetScreenPosition();

        internal virtual IntVector2 GetScreenPosition()
        {
            if (Parent == null)
                return position;
            var p = Parent.ScreenPosition + position;
            return new IntVector2(p.X + Align((int)HorizontalAlignment, Parent.Width, Width), p.Y + Align((int)VerticalAlignment, Parent.Height, Height));
        }

        static int Align(int mode, int parentSize, int ownSize) => mode == 1 ? parentSize / 2 - ownSize / 2 : mode == 2 ? parentSize - ownSize : 0;

        internal bool IsInside(IntVector2 screen)
        {
            var p = ScreenPosition;
            return screen.X >= p.X && screen.Y >= p.Y && screen.X < p.X + Width && screen.Y < p.Y + Height;
        }

        public void AddChild(UIElement element)
        {
            if (element == null || element == this)
                return;
            element.Parent?.children.Remove(element);
            children.Add(element);
            element.Parent = this;
        }

        /// <summary>Removes the child; as in the app's Urho, a removed element is deleted with its subtree.</summary>
        public void RemoveChild(UIElement element, uint index = 0)
        {
            // The index argument is ignored and the search always starts at the first child,
            // whereas Urho's RemoveChild looks for the element from that index on.
            if (element == null || !children.Remove(element))
                return;
            element.Parent = null;
            element.Delete();
        }

        public void RemoveAllChildren()
        {
            var removed = children.ToArray();
            children.Clear();
            foreach (var child in removed)
            {
                child.Parent = null;
                child.Delete();
            }
        }

        public void Remove() => Parent?.RemoveChild(this);

        void Delete()
        {
            if (IsDeleted)
                return;
            foreach (var child in children.ToArray())
                child.Delete();
            IsDeleted = true;
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }

        public virtual void OnKey(int key, int buttons, int qualifiers) { }

        internal virtual void OnClickBegin() { }
        internal virtual void OnClickEnd() { }
        internal virtual void CancelPress() { }

        internal void SendHoverBegin(IntVector2 p) => HoverBegin?.Invoke(new HoverBeginEventArgs { Element = this, X = p.X, Y = p.Y });
        internal void SendHoverEnd() => HoverEnd?.Invoke(new HoverEndEventArgs { Element = this });
        internal void SendDragBegin(IntVector2 p) => DragBegin?.Invoke(new DragBeginEventArgs { Element = this, X = p.X, Y = p.Y });
        internal void SendDragMove(IntVector2 p, IntVector2 d) => DragMove?.Invoke(new DragMoveEventArgs { Element = this, X = p.X, Y = p.Y, DX = d.X, DY = d.Y });
    }

    public class Sprite : UIElement
    {
        public Texture Texture { get; set; }
        public BlendMode BlendMode { get; set; }
        public float Rotation { get; set; }
        public IntVector2 HotSpot { get; set; }

        public void SetHotSpot(int x, int y) => HotSpot = new IntVector2(x, y);

        // A sprite is placed by its hot spot (rotation is not taken into account for hit tests).
        internal override IntVector2 GetScreenPosition() => (Parent?.ScreenPosition ?? new IntVector2()) + Position - HotSpot;
    }

    public class BorderImage : UIElement
    {
        public Texture Texture { get; set; }
        public IntRect ImageRect { get; set; }
        public IntRect Border { get; set; }
        public BlendMode BlendMode { get; set; }
    }

    public class Button : BorderImage
    {
        bool pressed;

        public Button() { Enabled = true; }

        public event Action<PressedEventArgs> Pressed;
        public event Action<ReleasedEventArgs> Released;

        public void SubscribeToReleased(Action<ReleasedEventArgs> handler) => Released += handler;

        internal override void OnClickBegin()
        {
            pressed = true;
            Pressed?.Invoke(new PressedEventArgs { Element = this });
        }

        internal override void OnClickEnd()
        {
            if (!pressed)
                return;
            pressed = false;
            Released?.Invoke(new ReleasedEventArgs { Element = this });
        }

        internal override void CancelPress() => pressed = false;
    }

    /// <summary>Text whose size follows its text: a glyph is 0.55 x font size wide, a row 1.2 x font size high.</summary>
    public class Text : UIElement
    {
        string value = "";
        bool wordwrap;
        int minWidth, fixedHeight = -1, wrappedWidth;
        int[] rowWidths = new int[0];

        public Text() { }
        /// <summary>
        /// The context argument is ignored in this stub, while UrhoSharp creates the native element
        /// in the given context; every element here shares one Context.
        /// </summary>
        public Text(Context context) { }

        public string Value { get => value; set { this.value = (value ?? "").Split('\0')[0]; UpdateText(); } } // as Urho: the native string ends at a NUL
        public Font Font { get; private set; }
        public float FontSize { get; private set; } = 12;
        public HorizontalAlignment TextAlignment { get; set; }
        public bool Wordwrap { get => wordwrap; set { wordwrap = value; UpdateText(); } }

        public bool SetFont(Font font, float size = 12)
        {
            if (font == null)
                return false; // as Urho: a null font is refused
            Font = font;
            FontSize = Math.Max(1, size);
            UpdateText();
            return font != null;
        }

        void UpdateText()
        {
            if (Font == null)
                return; // as Urho: no font, nothing to lay out
            float glyph = 0.55f * FontSize;
            int rowHeight = (int)(1.2f * FontSize + 0.5f);
            var rows = new List<string>();
            foreach (var paragraph in value.Split('\n'))
            {
                if (!wordwrap) { rows.Add(paragraph); continue; }
                int max = Math.Max(1, (int)(Width / glyph));
                string row = "";
                foreach (var w in paragraph.Split(' '))
                {
                    var word = w;
                    if (row.Length > 0 && row.Length + 1 + word.Length <= max) { row += " " + word; continue; }
                    if (row.Length > 0) rows.Add(row);
                    for (; word.Length > max; word = word.Substring(max))
                        rows.Add(word.Substring(0, max));
                    row = word;
                }
                rows.Add(row);
            }
            if (rows.Count > 1 && rows[rows.Count - 1].Length == 0)
                rows.RemoveAt(rows.Count - 1); // a trailing newline adds no row
            rowWidths = rows.Select(r => (int)(r.Length * glyph + 0.5f)).ToArray();
            int width = rowWidths.Max();
            fixedHeight = rows.Count * rowHeight;
            minWidth = wordwrap ? 0 : width;
            wrappedWidth = Width;
            SetSize(wordwrap ? Width : width, fixedHeight);
        }

        /// <summary>Width of the laid-out row (0 past the last row), as Urho's Text::GetRowWidth.</summary>
        public int GetRowWidth(uint index) => index < rowWidths.Length ? rowWidths[index] : 0;

        internal override IntVector2 ValidateSize(IntVector2 newSize) =>
            fixedHeight < 0 ? newSize : new IntVector2(Math.Max(newSize.X, minWidth), fixedHeight);

        internal override void OnResize()
        {
            if (wordwrap && Width != wrappedWidth)
                UpdateText();
        }
    }

    public class ScrollView : UIElement
    {
        UIElement content;

        public ScrollView()
        {
            Enabled = true;
            ClipChildren = true;
            // Only the scroll panel is created here, while Urho's ScrollView also creates
            // horizontal and vertical scroll bars as its children.
            ScrollPanel = new BorderImage { Enabled = true, ClipChildren = true };
            AddChild(ScrollPanel);
        }

        public BorderImage ScrollPanel { get; }
        /// <summary>
        /// Only stored: this stub never disables children during touch scrolling, which Urho's
        /// ScrollView does when this is set.
        /// </summary>
        public bool AutoDisableChildren { get; set; }

        public UIElement ContentElement
        {
            get => content;
            set
            {
                if (value == content)
                    return;
                ScrollPanel.RemoveChild(content);
                content = value;
                ScrollPanel.AddChild(value);
            }
        }

        internal override void OnResize() => ScrollPanel.SetSize(Width, Height);

        // Touch scrolling: the content follows the finger, kept within the view.
        internal void ScrollBy(IntVector2 delta)
        {
            if (content == null)
                return;
            int x = Math.Clamp(-content.Position.X - delta.X, 0, Math.Max(0, content.Width - ScrollPanel.Width));
            int y = Math.Clamp(-content.Position.Y - delta.Y, 0, Math.Max(0, content.Height - ScrollPanel.Height));
            content.SetPosition(-x, -y);
        }
    }

    public class ListView : ScrollView
    {
        public ListView() { ContentElement = new UIElement(); }

        /// <summary>
        /// Multiselect and SelectOnClickEnd are only stored: this stub keeps no selection and sends
        /// no selection events, unlike Urho's ListView, which selects items when they are clicked.
        /// </summary>
        public bool Multiselect { get; set; }
        public bool SelectOnClickEnd { get; set; }

        public void AddItem(UIElement item)
        {
            item.Enabled = true; // as Urho: items take input so they can be clicked
            ContentElement.AddChild(item);
        }

        public void RemoveAllItems() => ContentElement.RemoveAllChildren();
    }

    public class UI
    {
        const int DragBeginDistance = 5;
        const long DragBeginInterval = 500;

        /// <summary>
        /// Only one touch is tracked, so a new TouchBegin replaces the previous state, while Urho's
        /// UI keeps separate drag state for each touch ID.
        /// </summary>
        bool touching;
        IntVector2 touchPos, dragBeginPos;
        UIElement touchedElement, dragElement, hovered;
        bool dragPending;
        long dragBeginTime;

        internal UI() { Root = new UIElement(); }

        public UIElement Root { get; }

        /// <summary>Topmost visible element under the screen point (only enabled ones unless enabledOnly is false), or null.</summary>
        public UIElement GetElementAt(int x, int y, bool enabledOnly = true)
        {
            UIElement result = null;
            Find(Root, new IntVector2(x, y), enabledOnly, ref result);
            return result;
        }

        // Urho's search: children in order (later ones on top); children outside their parent count unless it clips.
        static void Find(UIElement current, IntVector2 p, bool enabledOnly, ref UIElement result)
        {
            foreach (var element in current.Children)
            {
                if (!element.Visible)
                    continue;
                if (element.IsInside(p))
                {
                    if (element.Enabled || !enabledOnly)
                        result = element;
                    Find(element, p, enabledOnly, ref result);
                }
                else if (!element.ClipChildren)
                    Find(element, p, enabledOnly, ref result);
            }
        }

        static bool Alive(UIElement e) => e != null && !e.IsDeleted;

        internal void TouchBegin(IntVector2 p)
        {
            touching = true;
            touchPos = p;
            touchedElement = GetElementAt(p.X, p.Y, false);
            dragElement = GetElementAt(p.X, p.Y);
            if (dragElement != null)
            {
                dragPending = true;
                dragBeginPos = p;
                dragBeginTime = Environment.TickCount64;
                dragElement.OnClickBegin();
            }
            UpdateHover();
        }

        internal void TouchMove(IntVector2 p)
        {
            if (!touching || p == touchPos)
                return;
            var delta = p - touchPos;
            touchPos = p;
            if (Alive(dragElement) && dragElement.Enabled && dragElement.Visible)
            {
                if (dragPending && (Math.Abs(p.X - dragBeginPos.X) >= DragBeginDistance || Math.Abs(p.Y - dragBeginPos.Y) >= DragBeginDistance))
                    BeginDrag();
                if (!dragPending)
                    dragElement.SendDragMove(p, delta);
            }
            else
                dragElement = null;
            for (var e = touchedElement; Alive(e); e = e.Parent)
                (e as ScrollView)?.ScrollBy(delta);
            UpdateHover();
        }

        internal void TouchEnd(IntVector2 p)
        {
            if (!touching)
                return;
            TouchMove(p);
            if (Alive(dragElement))
            {
                var element = GetElementAt(p.X, p.Y);
                if (element == dragElement)
                    element.OnClickEnd();
                if (Alive(dragElement))
                    dragElement.CancelPress();
            }
            touching = false;
            dragElement = touchedElement = null;
            UpdateHover();
        }

        // Per frame: a held touch starts dragging after the interval; hovers follow what is under the finger.
        internal void UpdateTouch()
        {
            if (touching && Alive(dragElement) && dragPending && Environment.TickCount64 - dragBeginTime >= DragBeginInterval)
                BeginDrag();
            UpdateHover();
        }

        void BeginDrag()
        {
            dragPending = false;
            dragElement.SendDragBegin(dragBeginPos);
        }

        // While a touch holds an element, only that element can be hovered; an element no longer hovered gets HoverEnd.
        void UpdateHover()
        {
            if (!Alive(dragElement))
                dragElement = null;
            UIElement now = null;
            if (touching)
            {
                var element = GetElementAt(touchPos.X, touchPos.Y);
                if (element != null && (dragElement == null || element == dragElement))
                    now = element;
            }
            var old = hovered;
            hovered = now;
            if (now != null && now != old)
                now.SendHoverBegin(touchPos);
            if (Alive(old) && old != now)
                old.SendHoverEnd();
        }
    }
}
