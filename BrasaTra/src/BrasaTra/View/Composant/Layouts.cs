using System.Linq;
using BrasaTra.ViewModel.Base;
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    /// <summary>
    /// Briques communes des layouts écrits en C# (ce que faisait le XAML)
    /// </summary>
    internal static class Layouts
    {
        /// <summary>Lie le BindingContext de la vue au chemin donné, lu dans le contexte hérité</summary>
        internal static T BindContext<T>(this T view, string path) where T : BindableObject
        {
            // The view's context becomes the object at this path in its parent's context, so its
            // own bindings resolve against that object.
            view.SetBinding(BindableObject.BindingContextProperty, path);
            return view;
        }

        /// <summary>Texte lié au chemin donné</summary>
        internal static CustomLabel Text(string path, bool bold = false, string stringFormat = null)
        {
            var label = new CustomLabel { FontAttributes = bold ? FontAttributes.Bold : FontAttributes.None };
            // With a null stringFormat the bound value is shown as is.
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
            return label;
        }

        /// <summary>Accordéon lié au chemin de son AccordionViewModel, avec son contenu</summary>
        internal static Accordion Accordion(string path, params Xamarin.Forms.View[] content)
        {
            // The context is bound before the content is added, so the content inherits the
            // AccordionViewModel.
            var accordion = new Accordion().BindContext(path);
            foreach (var view in content)
            {
                accordion.AccordionContent.Children.Add(view);
            }
            return accordion;
        }

        /// <summary>Contenu d'un onglet : le chapo puis les accordéons</summary>
        internal static StackLayout TabContent(params Xamarin.Forms.View[] views)
        {
            var stack = new StackLayout();
            // The chapo is always first and reads ChapoVM from the tab's context.
            stack.Children.Add(new Chapo().BindContext("ChapoVM"));
            foreach (var view in views)
            {
                stack.Children.Add(view);
            }
            return stack;
        }

        /// <summary>Page d'un champ : son titre, la barre d'onglets liée à l'ActivitePageViewModel, puis l'onglet choisi</summary>
        internal static void TabPage(ContentPage page, StackLayout stackContent, params string[] tabs)
        {
            page.SetBinding(Page.TitleProperty, "TitrePage");
            var bar = new Grid();
            // Tab i goes in column i of row 0. A tab named "X" binds XIcon, XLabelStyle and
            // XTabStyle, and passes "X" to GoToPageCommand.
            for (int i = 0; i < tabs.Length; i++)
            {
                var icon = new Image();
                icon.SetBinding(Image.SourceProperty, tabs[i] + "Icon");
                var label = new CustomLabel { Text = tabs[i] };
                label.SetBinding(VisualElement.StyleProperty, tabs[i] + "LabelStyle");
                var tab = new StackLayout { Children = { icon, label } };
                tab.SetBinding(VisualElement.StyleProperty, tabs[i] + "TabStyle");
                var tap = new TapGestureRecognizer { CommandParameter = tabs[i] };
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "GoToPageCommand");
                tab.GestureRecognizers.Add(tap);
                bar.Children.Add(tab, i, 0);
            }
            page.Content = new StackLayout { Children = { bar, stackContent } };
        }

        /// <summary>Met le chapo de l'onglet à l'unité de l'accordéon ouvert, sinon à sa première valeur</summary>
        internal static void ShowChapo(object bindingContext)
        {
            var vm = bindingContext as TabPageViewModel;
            // Contexts of any other type are ignored.
            if (vm == null)
            {
                return;
            }
            var accordion = vm.ListAccordion.FirstOrDefault(a => a.IsContentVisible);
            // With no open accordion, the first key of ChapoValue is used; First throws if
            // ChapoValue is empty.
            vm.ChapoVM.UniteCompte = accordion == null ? vm.ChapoVM.ChapoValue.First().Key : accordion.UniteCompte;
        }

        /// <summary>Page de détail (MCO, SSR) : titre, description et liste des racines du LVM</summary>
        internal static void DetailPage(ContentPage page)
        {
            page.SetBinding(Page.TitleProperty, "Title");
            page.Content = new ScrollView
            {
                Content = new StackLayout { Children = { Text("Description"), new AlternativeListview().BindContext("LVM") } }
            };
        }
    }
}
