/*
 * Builds a bound header row above a content stack that is shown only while IsContentVisible is
 * true.
 */
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class Accordion
    {
        StackLayout Header;
        Image InformationIcon;
        internal StackLayout AccordionContent;

        void InitializeComponent()
        {
            var ucIcon = new Image();
            ucIcon.SetBinding(Image.SourceProperty, "UCIcon");
            ucIcon.SetBinding(IsVisibleProperty, "IsUCIconVisible");
            var title = Layouts.Text("HeaderTitle", true);
            title.SetBinding(Label.TextColorProperty, "HeaderLabelColor");
            InformationIcon = new Image { Source = ImageSource.FromResource("BrasaTra.Image.Icons.information-button.png") };
            InformationIcon.SetBinding(IsVisibleProperty, "HasInformation");
            var arrow = new Image();
            arrow.SetBinding(Image.SourceProperty, "ImageSource");
            Header = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { ucIcon, title, InformationIcon, arrow } };
            Header.SetBinding(BackgroundColorProperty, "HeaderColor");

            var subtitle = Layouts.Text("Subtitle");
            subtitle.SetBinding(IsVisibleProperty, "SubtitleIsVisible");
            AccordionContent = new StackLayout { Children = { subtitle } };
            AccordionContent.SetBinding(IsVisibleProperty, "IsContentVisible");

            Children.Add(Header);
            Children.Add(AccordionContent);
        }
    }
}
