// Stand-in for Xamarin.Forms.Platform.Android (no Android workload here): Forms.Init, the
// application activity, the renderers and the platform that hands each element it shows to the
// renderer registered for its type (ExportRenderer). Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Xamarin.Forms.Platform.Android.Platform.RegisterRenderers();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        /// <summary>
        /// Only the new element is carried; the Xamarin.Forms arguments also hold the old one.
        /// </summary>
        public ElementChangedEventArgs(TElement newElement)
        {
            NewElement = newElement;
        }

        public TElement NewElement { get; private set; }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }
        void SetElement(VisualElement element);
    }

    public abstract class ViewRenderer<TView, TNativeView> : IVisualElementRenderer where TView : View
    {
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            Element = (TView)element;
            OnElementChanged(new ElementChangedEventArgs<TView>(Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
        }
    }

    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                // Unlike the Xamarin.Forms renderer, nothing of the Label (text, font, colour)
                // reaches the TextView here; the view is only created, once.
                SetNativeControl(new TextView(Forms.Context));
            }
        }
    }

    public class FormsApplicationActivity : Activity
    {
        protected void LoadApplication(Application application)
        {
            // Only sets Application.Current; Xamarin.Forms also builds and shows the native views
            // of the main page here.
            Application.Current = application;
        }
    }

    /// <summary>Gives each element shown its registered renderer, once.</summary>
    public static class Platform
    {
        static readonly Dictionary<Type, Type> Renderers = new Dictionary<Type, Type>();
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> Created = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        internal static void RegisterRenderers()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var attribute in assembly.GetCustomAttributes<ExportRendererAttribute>())
                {
                    Renderers[attribute.HandlerType] = attribute.TargetType;
                }
            }
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element)
        {
            return Created.TryGetValue(element, out var renderer) ? renderer : null;
        }

        /// <summary>Shows the element and all it holds: each gets the renderer of its type, if one is registered.</summary>
        public static void Render(Element element)
        {
            if (element is VisualElement visual && GetRenderer(visual) == null)
            {
                for (var type = visual.GetType(); type != null; type = type.BaseType)
                {
                    if (Renderers.TryGetValue(type, out var rendererType))
                    {
                        var renderer = (IVisualElementRenderer)Activator.CreateInstance(rendererType);
                        Created.Add(visual, renderer);
                        renderer.SetElement(visual);
                        break;
                    }
                }
            }
            foreach (var child in element.LogicalChildren.ToList())
            {
                Render(child);
            }
        }
    }
}
