// Stand-in for the phone and its launcher (no Android device here): it starts the activity
// marked MainLauncher, prints the screen as indented text and taps what shows a text, as a
// finger would. `back` is the back button, `rotate` turns the phone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content.Res;
using Syncfusion.SfChart.XForms;
using Syncfusion.SfMaps.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Phone
{
    public class Phone
    {
        sealed class Line
        {
            public int Depth;
            public string Text;
            public string Key;
            public Action Tap;
        }

        readonly List<AlertArguments> _alerts = new List<AlertArguments>();
        List<Line> _lines = new List<Line>();

        public Phone()
        {
            // The culture is fixed to French, whatever the host uses, so every number and chart
            // value printed is formatted the French way.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("fr-FR");
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => _alerts.Add(alert));
        }

        /// <summary>A phone of 1080 x 1920 pixels at 420 dpi, held upright.</summary>
        public string Start()
        {
            SetScreen(1080, 1920);
            ActivityThread.Launch(Assembly.Load("BrasaTra.Droid"));
            return Screen();
        }

        public string Rotate()
        {
            var metrics = Resources.System.DisplayMetrics;
            SetScreen(metrics.HeightPixels, metrics.WidthPixels);
            // Only the pixel sizes swap: the Configuration handed to the top activity holds no
            // orientation, unlike Android's.
            ActivityThread.Top.OnConfigurationChanged(Resources.System.Configuration);
            return Screen();
        }

        public string Back()
        {
            // Pops the Forms navigation directly; a real back button reaches the activity first,
            // and the running activities are never finished here.
            Application.Current.MainPage.Navigation.PopAsync();
            return Screen();
        }

        /// <summary>Taps the first visible element showing that text (or its id); "A>B" taps the first B shown after A.</summary>
        public string Tap(string text)
        {
            var parts = text.Split('>');
            var from = parts.Length > 1 ? Find(parts[0], 0) : 0;
            var index = from < 0 ? -1 : Find(parts[parts.Length - 1], from);
            var shape = index < 0 ? FindShape(text) : null;
            if (index >= 0 && _lines[index].Tap != null)
            {
                _lines[index].Tap();
            }
            else if (shape != null)
            {
                shape();
            }
            else
            {
                Console.Error.WriteLine(index < 0 ? "Rien ne montre « " + text + " » à l'écran." : "« " + text + " » ne réagit pas au toucher.");
            }
            return Screen();
        }

        public string Screen()
        {
            var page = CurrentPage;
            Platform.Render(page);
            _lines = new List<Line>();
            if (!string.IsNullOrEmpty(page.Title))
            {
                _lines.Add(new Line { Text = "== " + page.Title + " ==" });
            }
            Print(page, 0, null);
            var text = string.Join(Environment.NewLine, _lines.Select(l => new string(' ', 2 * l.Depth) + l.Text));
            foreach (var alert in _alerts.ToList())
            {
                text += Environment.NewLine + "!! " + alert.Title + " : " + alert.Message + " [" + alert.Cancel + "]";
                // Each alert is answered false, as its cancel button would be, as soon as it is
                // printed; a real phone waits for a tap.
                alert.SetResult(false);
                _alerts.Remove(alert);
            }
            return text;
        }

        public static Page CurrentPage
        {
            get
            {
                var main = Application.Current.MainPage;
                return (main as NavigationPage)?.CurrentPage ?? main;
            }
        }

        static void SetScreen(int width, int height)
        {
            Resources.System.DisplayMetrics.WidthPixels = width;
            Resources.System.DisplayMetrics.HeightPixels = height;
            Resources.System.DisplayMetrics.Density = 2.625f;
        }

        int Find(string text, int from)
        {
            var index = _lines.FindIndex(from, l => l.Key == text);
            return index >= 0 ? index : _lines.FindIndex(from, l => l.Key != null && l.Key.Contains(text));
        }

        Action FindShape(string name)
        {
            foreach (var layer in Elements(CurrentPage).OfType<ShapeFileLayer>())
            {
                foreach (var item in layer.ItemsSource ?? new object[0])
                {
                    if (Equals(Value(item, layer.ShapeIDPath), name))
                    {
                        return () => layer.SelectShape(item);
                    }
                }
            }
            return null;
        }

        static IEnumerable<Element> Elements(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            yield return element;
            foreach (var child in element.LogicalChildren.SelectMany(Elements))
            {
                yield return child;
            }
        }

        void Add(int depth, string text, string key, Action tap)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                _lines.Add(new Line { Depth = depth, Text = text.Trim(), Key = key?.Trim(), Tap = tap });
            }
        }

        void Print(Element element, int depth, Action tap)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            {
                var recognizers = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                tap = () => recognizers.ForEach(r => r.SendTapped(view));
                if (!Elements(view).OfType<Label>().Any(l => !string.IsNullOrEmpty(LabelText(l))))
                {
                    var id = view.StyleId ?? Elements(view).OfType<Image>().Select(i => i.Source?.ToString()).FirstOrDefault(s => s != null);
                    if (id != null)
                    {
                        var parts = id.Split('.');
                        id = parts.Length > 1 ? parts[parts.Length - 2] : id;
                        Add(depth, "[" + id + "]", id, tap);
                    }
                    return;
                }
            }
            switch (element)
            {
                case Label label:
                    Add(depth, LabelText(label), LabelText(label), tap);
                    return;
                case Button button:
                    Add(depth, "[" + button.Text?.Trim() + "]", button.Text, button.SendClicked);
                    return;
                case ListView list:
                    PrintRows(list, depth);
                    return;
                case SfChart chart:
                    foreach (var series in chart.Series)
                    {
                        var index = 0;
                        foreach (var item in series.ItemsSource ?? new object[0])
                        {
                            var point = index++;
                            var x = Convert.ToString(Value(item, series.XBindingPath), CultureInfo.CurrentCulture);
                            Add(depth, x + " : " + Convert.ToString(Value(item, series.YBindingPath), CultureInfo.CurrentCulture), x, () => chart.SelectDataPoint(series, point));
                        }
                    }
                    return;
                case StackLayout stack when stack.Orientation == StackOrientation.Horizontal && stack.Children.Where(c => c.IsVisible).All(c => c is Label):
                    var labels = stack.Children.Where(c => c.IsVisible).Select(c => LabelText((Label)c)).Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
                    Add(depth, string.Join(" ", labels), labels.FirstOrDefault(), tap);
                    return;
            }
            var children = element is Grid grid
                ? element.LogicalChildren.OrderBy(c => Grid.GetRow(c)).ThenBy(c => Grid.GetColumn(c))
                : element.LogicalChildren;
            var inner = element.GetType().Namespace.StartsWith("BrasaTra") ? depth + 1 : depth;
            foreach (var child in children.ToList())
            {
                Print(child, inner, tap);
            }
        }

        void PrintRows(ListView list, int depth)
        {
            var index = 0;
            foreach (var item in list.ItemsSource ?? new object[0])
            {
                var row = index++;
                // A fresh cell is made from the template for every item at each print, and none is
                // kept; a real ListView creates and recycles cells only for the rows on screen.
                var cell = (ViewCell)list.ItemTemplate.CreateContent();
                cell.Parent = list;
                cell.BindingContext = item;
                Platform.Render(cell);
                Print(cell.View, depth + 1, () => list.NotifyRowTapped(row));
            }
        }

        static string LabelText(Label label)
        {
            return label.FormattedText?.ToString() ?? label.Text;
        }

        static object Value(object item, string path)
        {
            return item?.GetType().GetProperty(path)?.GetValue(item);
        }

        public static int Main(string[] args)
        {
            var phone = new Phone();
            Console.WriteLine(phone.Start());
            foreach (var arg in args)
            {
                Console.WriteLine();
                Console.WriteLine("> " + arg);
                Console.WriteLine(arg == "back" ? phone.Back() : arg == "rotate" ? phone.Rotate() : phone.Tap(arg));
            }
            return 0;
        }
    }
}
