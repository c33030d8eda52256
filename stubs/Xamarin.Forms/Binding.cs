// Stand-in for Xamarin.Forms: BindableObject/BindableProperty, Element (parent, logical children) and SetBinding applied from the BindingContext.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    public sealed class BindableProperty
    {
        internal BindableProperty(string propertyName, Type returnType, object defaultValue)
        {
            PropertyName = propertyName;
            ReturnType = returnType;
            DefaultValue = defaultValue;
        }

        public string PropertyName { get; }
        public Type ReturnType { get; }
        internal object DefaultValue { get; }
    }

    public class BindableObject
    {
        readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object>();
        readonly Dictionary<BindableProperty, string> bindings = new Dictionary<BindableProperty, string>();
        object context;
        bool contextSetHere;

        // Set here, or inherited from the parent element when not set here.
        public object BindingContext
        {
            get => context;
            set { contextSetHere = true; ApplyContext(value); }
        }

        public object GetValue(BindableProperty property) => values.TryGetValue(property, out var v) ? v : property.DefaultValue;

        /// <summary>
        /// Stores the value and raises no change notification, unlike Xamarin.Forms, whose SetValue
        /// raises PropertyChanging and PropertyChanged.
        /// </summary>
        public void SetValue(BindableProperty property, object value) => values[property] = value;

        // Binds the property to `path` (dotted property names) of the BindingContext, now and whenever the context changes.
        public void SetBinding(BindableProperty targetProperty, string path)
        {
            // Bindings run one way and are reapplied only when the BindingContext changes, not
            // when a source property reports a change as in Xamarin.Forms.
            bindings[targetProperty] = path;
            Apply(targetProperty, path);
        }

        protected virtual void OnBindingContextChanged() { }

        internal void InheritContext(object parentContext)
        {
            if (!contextSetHere && !ReferenceEquals(context, parentContext)) ApplyContext(parentContext);
        }

        void ApplyContext(object value)
        {
            context = value;
            foreach (var binding in bindings) Apply(binding.Key, binding.Value);
            OnBindingContextChanged();
        }

        void Apply(BindableProperty property, string path)
        {
            object value = context;
            foreach (var name in path.Split('.'))
            {
                if (value == null) break;
                var member = value.GetType().GetProperty(name);
                if (member == null) return; // path not found: the target keeps its value
                value = member.GetValue(value);
            }
            if (value == null) value = property.DefaultValue;
            else if (!property.ReturnType.IsInstanceOfType(value))
                value = Convert.ChangeType(value, property.ReturnType, CultureInfo.InvariantCulture);
            SetValue(property, value);
        }
    }

    public class Element : BindableObject
    {
        Element parent;

        public Element Parent
        {
            get => parent;
            set
            {
                parent = value;
                if (value?.BindingContext != null) InheritContext(value.BindingContext);
            }
        }

        // The elements this one holds (layout children, page content, pushed pages, cells).
        public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element>();

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var child in LogicalChildren) child.InheritContext(BindingContext);
        }
    }
}
