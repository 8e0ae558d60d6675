// Stand-in for Xamarin.Forms (not available here): bindable properties, binding context and
// bindings, as the app's code relies on them. No measuring, no layout pass, no drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public sealed class BindableProperty
    {
        public string PropertyName { get; private set; }
        public Type ReturnType { get; private set; }
        public object DefaultValue { get; private set; }
        public BindingMode DefaultBindingMode { get; private set; }

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null, BindingMode defaultBindingMode = BindingMode.OneWay)
        {
            if (defaultValue == null && returnType.IsValueType)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }
            return new BindableProperty
            {
                PropertyName = propertyName,
                ReturnType = returnType,
                DefaultValue = defaultValue,
                DefaultBindingMode = defaultBindingMode == BindingMode.Default ? BindingMode.OneWay : defaultBindingMode
            };
        }

        public static BindableProperty Create<TDeclarer, TPropertyType>(Expression<Func<TDeclarer, TPropertyType>> getter, TPropertyType defaultValue, BindingMode defaultBindingMode = BindingMode.OneWay) where TDeclarer : BindableObject
        {
            return Create(((MemberExpression)getter.Body).Member.Name, typeof(TPropertyType), typeof(TDeclarer), defaultValue, defaultBindingMode);
        }

        internal static object Coerce(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type == typeof(string))
            {
                return System.Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target) && !target.IsEnum)
            {
                return System.Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            // A value that cannot be converted comes back as it is and is then stored anyway;
            // Xamarin.Forms instead logs a warning and leaves the property unchanged.
            return value;
        }
    }

    public abstract class BindingBase
    {
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
    }

    public sealed class Binding : BindingBase
    {
        public Binding()
        {
        }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }
    }

    /// <summary>Keeps a target property in step with a source path, following INotifyPropertyChanged at each step.</summary>
    internal sealed class BindingExpression
    {
        readonly BindableObject _target;
        readonly BindableProperty _property;
        readonly Binding _binding;
        readonly List<Action> _unsubscribe = new List<Action>();
        object _root;
        object _leafObject;
        PropertyInfo _leafProperty;

        public BindingExpression(BindableObject target, BindableProperty property, Binding binding)
        {
            _target = target;
            _property = property;
            _binding = binding;
        }

        BindingMode Mode => _binding.Mode == BindingMode.Default ? _property.DefaultBindingMode : _binding.Mode;

        public void Apply(object context)
        {
            _root = _binding.Source ?? context;
            Evaluate();
        }

        public void Unapply()
        {
            foreach (var action in _unsubscribe)
            {
                action();
            }
            _unsubscribe.Clear();
        }

        void Evaluate()
        {
            Unapply();
            _leafObject = null;
            _leafProperty = null;
            if (_root == null)
            {
                return;
            }
            // Paths are split on dots only: unlike Xamarin.Forms, indexers such as Items[0] are
            // not understood, and such a part finds no property.
            var parts = string.IsNullOrEmpty(_binding.Path) || _binding.Path == "."
                ? new string[0]
                : _binding.Path.Split('.');
            object current = _root;
            foreach (var part in parts)
            {
                if (current == null)
                {
                    _target.SetValueCore(_property, _property.DefaultValue, true);
                    return;
                }
                if (current is INotifyPropertyChanged notifier)
                {
                    var name = part;
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                        {
                            Evaluate();
                        }
                    };
                    // A strong handler, unlike the weak proxy of Xamarin.Forms, so the source
                    // keeps this expression and its target alive until Unapply runs.
                    notifier.PropertyChanged += handler;
                    _unsubscribe.Add(() => notifier.PropertyChanged -= handler);
                }
                _leafObject = current;
                _leafProperty = FindProperty(current.GetType(), part);
                current = _leafProperty?.GetValue(current);
            }
            // With OneWayToSource nothing is written at all when the binding applies;
            // Xamarin.Forms pushes the target's current value to the source at that point.
            if (Mode == BindingMode.OneWayToSource)
            {
                return;
            }
            object value = current;
            if (_binding.Converter != null)
            {
                value = _binding.Converter.Convert(value, _property.ReturnType, _binding.ConverterParameter, CultureInfo.CurrentCulture);
            }
            if (_binding.StringFormat != null && value != null)
            {
                value = string.Format(CultureInfo.CurrentCulture, _binding.StringFormat, value);
            }
            _target.SetValueCore(_property, BindableProperty.Coerce(value, _property.ReturnType), true);
        }

        public void WriteBack(object value)
        {
            if ((Mode != BindingMode.TwoWay && Mode != BindingMode.OneWayToSource) || _leafProperty == null || !_leafProperty.CanWrite)
            {
                return;
            }
            if (_binding.Converter != null)
            {
                value = _binding.Converter.ConvertBack(value, _leafProperty.PropertyType, _binding.ConverterParameter, CultureInfo.CurrentCulture);
            }
            _leafProperty.SetValue(_leafObject, BindableProperty.Coerce(value, _leafProperty.PropertyType));
        }

        static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property;
                }
            }
            return null;
        }
    }

    public abstract class BindableObject : INotifyPropertyChanged
    {
        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create("BindingContext", typeof(object), typeof(BindableObject));

        readonly Dictionary<BindableProperty, object> _values = new Dictionary<BindableProperty, object>();
        readonly Dictionary<BindableProperty, BindingExpression> _bindings = new Dictionary<BindableProperty, BindingExpression>();
        object _inheritedContext;
        bool _contextIsSet;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get { return GetValue(BindingContextProperty); }
            set { SetValue(BindingContextProperty, value); }
        }

        public object GetValue(BindableProperty property)
        {
            return _values.TryGetValue(property, out var value) ? value : property.DefaultValue;
        }

        public void SetValue(BindableProperty property, object value)
        {
            if (property == BindingContextProperty)
            {
                _contextIsSet = true;
            }
            SetValueCore(property, value, false);
        }

        internal void SetValueCore(BindableProperty property, object value, bool fromBinding)
        {
            value = BindableProperty.Coerce(value, property.ReturnType);
            if (_values.ContainsKey(property) && Equals(_values[property], value))
            {
                return;
            }
            if (!_values.ContainsKey(property) && value == null && property.DefaultValue == null)
            {
                _values[property] = null;
                return;
            }
            _values[property] = value;
            if (property == BindingContextProperty)
            {
                foreach (var binding in _bindings.Where(b => b.Key != BindingContextProperty).ToList())
                {
                    binding.Value.Apply(value);
                }
                OnBindingContextChanged();
            }
            OnPropertyChanged(property.PropertyName);
            if (!fromBinding && _bindings.TryGetValue(property, out var expression))
            {
                expression.WriteBack(value);
            }
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            RemoveBinding(targetProperty);
            // Only Binding is accepted: other BindingBase kinds, which Xamarin.Forms supports,
            // fail this cast with an InvalidCastException.
            var expression = new BindingExpression(this, targetProperty, (Binding)binding);
            _bindings[targetProperty] = expression;
            if (targetProperty == BindingContextProperty)
            {
                _contextIsSet = true;
                expression.Apply(_inheritedContext);
            }
            else
            {
                expression.Apply(BindingContext);
            }
        }

        public void SetBinding(BindableProperty targetProperty, string path)
        {
            SetBinding(targetProperty, new Binding(path));
        }

        public void RemoveBinding(BindableProperty property)
        {
            if (_bindings.TryGetValue(property, out var expression))
            {
                expression.Unapply();
                _bindings.Remove(property);
            }
        }

        /// <summary>The context handed down by the parent: it applies unless the element has its own.</summary>
        internal void SetInheritedBindingContext(object context)
        {
            _inheritedContext = context;
            if (_bindings.TryGetValue(BindingContextProperty, out var expression))
            {
                expression.Apply(context);
            }
            else if (!_contextIsSet)
            {
                SetValueCore(BindingContextProperty, context, true);
            }
        }

        protected virtual void OnBindingContextChanged()
        {
            BindingContextChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
