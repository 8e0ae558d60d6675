// Stand-in for Xamarin.Forms (not available here): the element tree, layouts, pages,
// navigation and the application. No measuring, no layout pass, no drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class Element : BindableObject
    {
        Element _parent;

        public Element Parent
        {
            get { return _parent; }
            set { _parent = value; OnPropertyChanged(); }
        }

        public string StyleId { get; set; }

        /// <summary>The children the element holds, in order (for the host that shows the screen).</summary>
        public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element>();

        protected internal void Adopt(Element child)
        {
            if (child == null)
            {
                return;
            }
            child.Parent = this;
            child.SetInheritedBindingContext(BindingContext);
        }

        protected override void OnBindingContextChanged()
        {
            foreach (var child in LogicalChildren.ToList())
            {
                child.SetInheritedBindingContext(BindingContext);
            }
            base.OnBindingContextChanged();
        }
    }

    /// <summary>A list of child elements that gives each added element its parent and binding context.</summary>
    public class ElementCollection<T> : IList<T> where T : Element
    {
        readonly Element _owner;
        readonly List<T> _items = new List<T>();

        public ElementCollection(Element owner)
        {
            _owner = owner;
        }

        public T this[int index]
        {
            get { return _items[index]; }
            set { RemoveAt(index); Insert(index, value); }
        }

        public int Count => _items.Count;
        public bool IsReadOnly => false;

        public void Add(T item)
        {
            Insert(_items.Count, item);
        }

        public void Insert(int index, T item)
        {
            if (_items.Contains(item))
            {
                return;
            }
            _items.Insert(index, item);
            _owner.Adopt(item);
        }

        public bool Remove(T item)
        {
            if (!_items.Remove(item))
            {
                return false;
            }
            item.Parent = null;
            return true;
        }

        public void RemoveAt(int index)
        {
            Remove(_items[index]);
        }

        public void Clear()
        {
            foreach (var item in _items.ToList())
            {
                Remove(item);
            }
        }

        public bool Contains(T item) => _items.Contains(item);
        public int IndexOf(T item) => _items.IndexOf(item);
        public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class VisualElement : Element
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create("IsVisible", typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create("IsEnabled", typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create("BackgroundColor", typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create("WidthRequest", typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create("HeightRequest", typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create("TranslationY", typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty StyleProperty = BindableProperty.Create("Style", typeof(Style), typeof(VisualElement));

        public bool IsVisible { get { return (bool)GetValue(IsVisibleProperty); } set { SetValue(IsVisibleProperty, value); } }
        public bool IsEnabled { get { return (bool)GetValue(IsEnabledProperty); } set { SetValue(IsEnabledProperty, value); } }
        public Color BackgroundColor { get { return (Color)GetValue(BackgroundColorProperty); } set { SetValue(BackgroundColorProperty, value); } }
        public double WidthRequest { get { return (double)GetValue(WidthRequestProperty); } set { SetValue(WidthRequestProperty, value); } }
        public double HeightRequest { get { return (double)GetValue(HeightRequestProperty); } set { SetValue(HeightRequestProperty, value); } }
        public double TranslationY { get { return (double)GetValue(TranslationYProperty); } set { SetValue(TranslationYProperty, value); } }
        public Style Style { get { return (Style)GetValue(StyleProperty); } set { SetValue(StyleProperty, value); } }

        /// <summary>No layout pass here: an element is never measured.</summary>
        public double Width => -1;
        public double Height => -1;

        public INavigation Navigation
        {
            get
            {
                for (Element e = this; e != null; e = e.Parent)
                {
                    if (e is NavigationPage navigationPage)
                    {
                        return navigationPage.Navigation;
                    }
                }
                return Application.Current?.MainPage?.Navigation;
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == StyleProperty.PropertyName && Style != null)
            {
                foreach (var setter in Style.Setters)
                {
                    // Style setters are written as plain local values, so they overwrite anything
                    // set before the style and are overwritten by anything set after. In
                    // Xamarin.Forms, local values take precedence over style values whatever the
                    // order.
                    SetValue(setter.Property, setter.Value);
                }
            }
        }
    }

    public class View : VisualElement
    {
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create("HorizontalOptions", typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create("VerticalOptions", typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty MarginProperty = BindableProperty.Create("Margin", typeof(Thickness), typeof(View));

        readonly GestureCollection _gestureRecognizers;

        public View()
        {
            _gestureRecognizers = new GestureCollection(this);
        }

        public LayoutOptions HorizontalOptions { get { return (LayoutOptions)GetValue(HorizontalOptionsProperty); } set { SetValue(HorizontalOptionsProperty, value); } }
        public LayoutOptions VerticalOptions { get { return (LayoutOptions)GetValue(VerticalOptionsProperty); } set { SetValue(VerticalOptionsProperty, value); } }
        public Thickness Margin { get { return (Thickness)GetValue(MarginProperty); } set { SetValue(MarginProperty, value); } }
        public IList<IGestureRecognizer> GestureRecognizers => _gestureRecognizers;

        protected override void OnBindingContextChanged()
        {
            foreach (var recognizer in _gestureRecognizers.OfType<Element>())
            {
                recognizer.SetInheritedBindingContext(BindingContext);
            }
            base.OnBindingContextChanged();
        }

        sealed class GestureCollection : List<IGestureRecognizer>, IList<IGestureRecognizer>
        {
            readonly View _owner;

            public GestureCollection(View owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// Only an Add made through IList&lt;IGestureRecognizer&gt; sets Parent and the binding
            /// context. Insert goes straight to List and skips both, and removal never clears
            /// Parent. Xamarin.Forms sets Parent on every add and clears it on every removal.
            /// </summary>
            void ICollection<IGestureRecognizer>.Add(IGestureRecognizer item)
            {
                Add(item);
                if (item is Element element)
                {
                    element.Parent = _owner;
                    element.SetInheritedBindingContext(_owner.BindingContext);
                }
            }
        }
    }

    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create("Padding", typeof(Thickness), typeof(Layout));

        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
    }

    public abstract class Layout<T> : Layout where T : View
    {
        readonly ElementCollection<T> _children;

        protected Layout()
        {
            _children = new ElementCollection<T>(this);
        }

        public IList<T> Children => _children;

        public override IEnumerable<Element> LogicalChildren => _children;
    }

    public enum StackOrientation { Vertical, Horizontal }

    public class StackLayout : Layout<View>
    {
        public StackOrientation Orientation { get; set; }
    }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.Create("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.Create("Column", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.Create("RowSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.Create("ColumnSpan", typeof(int), typeof(Grid), 1);

        public Grid()
        {
            Children = new GridList(base.Children);
            RowDefinitions = new List<RowDefinition>();
            ColumnDefinitions = new List<ColumnDefinition>();
        }

        public new IGridList<View> Children { get; private set; }
        public List<RowDefinition> RowDefinitions { get; private set; }
        public List<ColumnDefinition> ColumnDefinitions { get; private set; }
        public double RowSpacing { get; set; }

        public static int GetRow(BindableObject view) => (int)view.GetValue(RowProperty);
        public static int GetColumn(BindableObject view) => (int)view.GetValue(ColumnProperty);

        public interface IGridList<TView> : IList<TView> where TView : View
        {
            void Add(TView view, int left, int top);
            void Add(TView view, int left, int right, int top, int bottom);
        }

        sealed class GridList : IGridList<View>
        {
            readonly IList<View> _items;

            public GridList(IList<View> items)
            {
                _items = items;
            }

            public void Add(View view, int left, int top)
            {
                // A cell of one row and one column: for example, Add(view, 2, 1) stores Column 2,
                // Row 1, ColumnSpan 1 and RowSpan 1.
                Add(view, left, left + 1, top, top + 1);
            }

            public void Add(View view, int left, int right, int top, int bottom)
            {
                // No range check: a negative left or top, or a right or bottom not above it, is
                // stored as given. Xamarin.Forms throws ArgumentOutOfRangeException for these.
                view.SetValue(ColumnProperty, left);
                view.SetValue(RowProperty, top);
                view.SetValue(ColumnSpanProperty, right - left);
                view.SetValue(RowSpanProperty, bottom - top);
                _items.Add(view);
            }

            public View this[int index] { get { return _items[index]; } set { _items[index] = value; } }
            public int Count => _items.Count;
            public bool IsReadOnly => false;
            public void Add(View item) => _items.Add(item);
            public void Clear() => _items.Clear();
            public bool Contains(View item) => _items.Contains(item);
            public void CopyTo(View[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
            public IEnumerator<View> GetEnumerator() => _items.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
            public int IndexOf(View item) => _items.IndexOf(item);
            public void Insert(int index, View item) => _items.Insert(index, item);
            public bool Remove(View item) => _items.Remove(item);
            public void RemoveAt(int index) => _items.RemoveAt(index);
        }
    }

    public class ContentView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create("Content", typeof(View), typeof(ContentView));

        public View Content
        {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); Adopt(value); }
        }

        public override IEnumerable<Element> LogicalChildren => Content == null ? Enumerable.Empty<Element>() : new Element[] { Content };
    }

    public class Frame : ContentView
    {
        public Color OutlineColor { get; set; }
        public bool HasShadow { get; set; }
    }

    public class ScrollView : Layout
    {
        View _content;

        public View Content
        {
            get { return _content; }
            set { _content = value; Adopt(value); }
        }

        public override IEnumerable<Element> LogicalChildren => _content == null ? Enumerable.Empty<Element>() : new Element[] { _content };
    }

    public class Page : VisualElement
    {
        public const string AlertSignalName = "Xamarin.SendAlert";

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(Page));

        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }

        /// <summary>Sends the alert to the platform, which shows it and sets the answer.</summary>
        public Task DisplayAlert(string title, string message, string cancel)
        {
            var args = new AlertArguments(title, message, cancel);
            MessagingCenter.Send(this, AlertSignalName, args);
            return args.Result.Task;
        }
    }

    public sealed class AlertArguments
    {
        public AlertArguments(string title, string message, string cancel)
        {
            Title = title;
            Message = message;
            Cancel = cancel;
            Result = new TaskCompletionSource<bool>();
        }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public string Cancel { get; private set; }
        public TaskCompletionSource<bool> Result { get; private set; }

        public void SetResult(bool result)
        {
            Result.TrySetResult(result);
        }
    }

    public class ContentPage : Page
    {
        View _content;

        public View Content
        {
            get { return _content; }
            set { _content = value; Adopt(value); }
        }

        public override IEnumerable<Element> LogicalChildren => _content == null ? Enumerable.Empty<Element>() : new Element[] { _content };
    }

    public interface INavigation
    {
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task<Page> PopAsync();
    }

    public class NavigationPage : Page, INavigation
    {
        readonly List<Page> _stack = new List<Page>();

        public NavigationPage(Page root)
        {
            PushAsync(root);
        }

        public new INavigation Navigation => this;
        public Page CurrentPage => _stack.LastOrDefault();
        public override IEnumerable<Element> LogicalChildren => _stack;

        public Task PushAsync(Page page)
        {
            // A page that is already on the stack or already has a parent is pushed anyway.
            // Xamarin.Forms throws InvalidOperationException for a page that already has a parent.
            _stack.Add(page);
            Adopt(page);
            OnPropertyChanged(nameof(CurrentPage));
            return Task.CompletedTask;
        }

        public Task PushAsync(Page page, bool animated)
        {
            return PushAsync(page);
        }

        public Task<Page> PopAsync()
        {
            if (_stack.Count < 2)
            {
                return Task.FromResult<Page>(null);
            }
            var page = _stack[_stack.Count - 1];
            _stack.RemoveAt(_stack.Count - 1);
            page.Parent = null;
            OnPropertyChanged(nameof(CurrentPage));
            return Task.FromResult(page);
        }
    }

    public class Application : Element
    {
        Page _mainPage;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; set; }

        public Page MainPage
        {
            get { return _mainPage; }
            set { _mainPage = value; Adopt(value); OnPropertyChanged(); }
        }

        public override IEnumerable<Element> LogicalChildren => _mainPage == null ? Enumerable.Empty<Element>() : new Element[] { _mainPage };
    }

    /// <summary>Messages between senders and subscribers, by message name.</summary>
    public static class MessagingCenter
    {
        sealed class Subscription
        {
            public WeakReference Subscriber;
            public string Message;
            public Type SenderType;
            public Type ArgsType;
            public Action<object, object> Callback;
        }

        static readonly List<Subscription> Subscriptions = new List<Subscription>();

        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            Deliver(typeof(TSender), null, sender, message, null);
        }

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            Deliver(typeof(TSender), typeof(TArgs), sender, message, args);
        }

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback) where TSender : class
        {
            Subscriptions.Add(new Subscription { Subscriber = new WeakReference(subscriber), Message = message, SenderType = typeof(TSender), ArgsType = typeof(TArgs), Callback = (s, a) => callback((TSender)s, (TArgs)a) });
        }

        static void Deliver(Type senderType, Type argsType, object sender, string message, object args)
        {
            Subscriptions.RemoveAll(s => !s.Subscriber.IsAlive);
            foreach (var subscription in Subscriptions.ToList())
            {
                // A subscription's sender type only has to be assignable from the sent type, so a
                // Page subscription also hears Send calls typed as ContentPage. Xamarin.Forms
                // matches the sender type exactly.
                if (subscription.Message == message && subscription.ArgsType == argsType && subscription.SenderType.IsAssignableFrom(senderType))
                {
                    subscription.Callback(sender, args);
                }
            }
        }
    }
}
