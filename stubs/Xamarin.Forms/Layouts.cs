// Stand-in for Xamarin.Forms: Layout, StackLayout, RelativeLayout and its Constraints, laid out when the layout gets its size.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xamarin.Forms
{
    public enum StackOrientation { Vertical, Horizontal }

    public sealed class Constraint
    {
        readonly Func<RelativeLayout, double> measure;

        Constraint(Func<RelativeLayout, double> measure) { this.measure = measure; }

        public static Constraint Constant(double size) => new Constraint(_ => size);

        public static Constraint RelativeToParent(Func<RelativeLayout, double> measure) => new Constraint(measure);

        internal double Compute(RelativeLayout parent) => measure(parent);
    }

    public interface IRelativeList<T> : IList<T> where T : View
    {
        void Add(T view, Constraint xConstraint, Constraint yConstraint, Constraint widthConstraint, Constraint heightConstraint);
    }

    sealed class ElementCollection<T> : Collection<T>, IRelativeList<T> where T : View
    {
        readonly VisualElement owner;

        public ElementCollection(VisualElement owner) { this.owner = owner; }

        public void Add(T view, Constraint xConstraint, Constraint yConstraint, Constraint widthConstraint, Constraint heightConstraint)
        {
            view.Constraints = new[] { xConstraint, yConstraint, widthConstraint, heightConstraint };
            Add(view);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.Relayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            owner.Relayout();
        }
    }

    public abstract class Layout : View
    {
        /// <summary>
        /// In this stub, setting Padding does not lay the children out again, while in
        /// Xamarin.Forms a change of Padding invalidates the layout.
        /// </summary>
        public Thickness Padding { get; set; }

        internal override void UpdateChildrenLayout() =>
            LayoutChildren(Padding.Left, Padding.Top, Width - Padding.Left - Padding.Right, Height - Padding.Top - Padding.Bottom);

        protected abstract void LayoutChildren(double x, double y, double width, double height);

        internal Size AddPadding(Size size) =>
            new Size(size.Width + Padding.Left + Padding.Right, size.Height + Padding.Top + Padding.Bottom);
    }

    public abstract class Layout<T> : Layout where T : View
    {
        readonly ElementCollection<T> children;

        protected Layout() { children = new ElementCollection<T>(this); }

        public IList<T> Children => children;

        public override IEnumerable<Element> LogicalChildren => children;
    }

    public class StackLayout : Layout<View>
    {
        /// <summary>
        /// This spacing is fixed here, while in Xamarin.Forms Spacing is a settable property that
        /// defaults to 6.
        /// </summary>
        const double Spacing = 6;

        public StackOrientation Orientation { get; set; }

        bool Vertical => Orientation == StackOrientation.Vertical;

        // Children follow each other along the stack at their requested length; those that expand share what is left.
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            double length = Vertical ? height : width, cross = Vertical ? width : height;
            var sizes = Children.Select(c => Request(c, width, height)).ToList();
            int expanding = Children.Count(c => Along(c).Expands);
            double left = length - sizes.Sum(s => s.Width) - Spacing * Math.Max(0, Children.Count - 1);
            double share = expanding > 0 ? Math.Max(0, left) / expanding : 0;
            double position = 0;
            for (int i = 0; i < Children.Count; i++)
            {
                var child = Children[i];
                double along = sizes[i].Width + (Along(child).Expands ? share : 0);
                double across = Across(child).Centered ? Math.Min(sizes[i].Height, cross) : cross;
                double offset = (cross - across) / 2;
                child.Layout(Vertical ? new Rectangle(x + offset, y + position, across, along)
                                      : new Rectangle(x + position, y + offset, along, across));
                position += along + Spacing;
            }
        }

        protected override Size OnMeasure(double widthConstraint, double heightConstraint)
        {
            var sizes = Children.Select(c => Request(c, widthConstraint, heightConstraint)).ToList();
            double along = sizes.Sum(s => s.Width) + Spacing * Math.Max(0, sizes.Count - 1);
            double across = sizes.Select(s => s.Height).DefaultIfEmpty(0).Max();
            return AddPadding(Vertical ? new Size(across, along) : new Size(along, across));
        }

        LayoutOptions Along(View child) => Vertical ? child.VerticalOptions : child.HorizontalOptions;
        LayoutOptions Across(View child) => Vertical ? child.HorizontalOptions : child.VerticalOptions;

        // The child's request as (length along the stack, length across it).
        Size Request(View child, double width, double height)
        {
            var size = child.Measure(width, height);
            return Vertical ? new Size(size.Height, size.Width) : size;
        }
    }

    public class RelativeLayout : Layout<View>
    {
        public new IRelativeList<View> Children => (IRelativeList<View>)base.Children;

        // Each child where its constraints put it; no x/y constraint means 0, no width/height constraint its requested size.
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var child in base.Children)
            {
                var r = Place(child);
                child.Layout(new Rectangle(x + r.X, y + r.Y, r.Width, r.Height));
            }
        }

        protected override Size OnMeasure(double widthConstraint, double heightConstraint)
        {
            var places = base.Children.Select(Place).ToList();
            return AddPadding(new Size(places.Select(r => r.X + Math.Max(0, r.Width)).DefaultIfEmpty(0).Max(),
                                       places.Select(r => r.Y + Math.Max(0, r.Height)).DefaultIfEmpty(0).Max()));
        }

        Rectangle Place(View child)
        {
            var c = child.Constraints ?? new Constraint[4];
            var request = c[2] == null || c[3] == null ? child.Measure(Width, Height) : default;
            return new Rectangle(c[0]?.Compute(this) ?? 0, c[1]?.Compute(this) ?? 0,
                                 c[2]?.Compute(this) ?? request.Width, c[3]?.Compute(this) ?? request.Height);
        }
    }
}
