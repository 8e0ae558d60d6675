/*
 * Holds the bindable state of a collapsible section header: title, subtitle, colours, arrow image,
 * icons and an information command. The section type passed to a constructor picks a colour theme.
 * Every change of IsContentVisible goes through the overridden OnPropertyChanged into
 * SetAccordionColors, which swaps the header and label colours and the arrow image. Setting
 * Subtitle likewise recomputes SubtitleIsVisible, so the view only needs to bind to these
 * properties.
 */
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.ViewModel.Base;
using System.Windows.Input;
using BrasaTra.Utilities;
using Xamarin.Forms;



namespace BrasaTra.ViewModel.Composant
{
    public class AccordionViewModel : ViewModelBase
    {
        #region Parameters
        bool _isContentVisible;

        /// <summary>
        /// Unlike the other properties, this setter raises no change notification, so a view bound
        /// earlier does not see a command that is replaced later.
        /// </summary>
        public ICommand InformationCommand
        {
            get { return _InformationCommand; }
            set { _InformationCommand = value; }
        }

        Color _headerColor;

        Color _headerLabelColor;

        ImageSource _imagesource;

        string _headerTitle;

        ICommand _InformationCommand;

        string _subtitle;

        bool _subtitleIsVisible;

        /// <summary>
        /// Section type code, set only by the constructors; SetAccordionColors switches on it and
        /// matches exact, case-sensitive values such as "MCO" or "TOUS".
        /// </summary>
        string _type;

        /// <summary>
        /// Defaults to Sejour until a caller sets UniteCompte.
        /// </summary>
        UniteCompteEnum _uniteCompte = UniteCompteEnum.Sejour;

        /// <summary>
        /// The unit-of-count icon starts visible.
        /// </summary>
        bool _isUCIconVisible = true;

      
       
        private ViewModelBase parent;

        

        ImageSource _ucIcon;

        bool _hasInformation;



        #endregion

        #region Properties

       
        public string Subtitle
        {
            get { return _subtitle; }
            set { _subtitle = value; OnPropertyChanged("Subtitle"); }
        }
        public bool SubtitleIsVisible
        {
            get { return _subtitleIsVisible; }
            set { _subtitleIsVisible = value; OnPropertyChanged("SubtitleIsVisible"); }
        }
        public bool IsContentVisible
        {
            get { return _isContentVisible; }
            set
            {

                _isContentVisible = value;
                OnPropertyChanged("IsContentVisible");

            }
        }

        public Color HeaderColor
        {
            get { return _headerColor; }
            set { _headerColor = value; OnPropertyChanged("HeaderColor"); }
        }

        public Color HeaderLabelColor
        {
            get { return _headerLabelColor; }
            set { _headerLabelColor = value; OnPropertyChanged("HeaderLabelColor"); }
        }

        public ImageSource ImageSource
        {
            get { return _imagesource; }
            set { _imagesource = value; OnPropertyChanged("ImageSource"); }
        }
        public ViewModelBase Parent
        {
            get { return parent; }
            set { parent = value; OnPropertyChanged("Parent"); }
        }

        public string HeaderTitle
        {
            get { return _headerTitle; }
            set { _headerTitle = value; OnPropertyChanged("HeaderTitle"); }
        }

        public UniteCompteEnum UniteCompte
        {
            get { return _uniteCompte; }
            set { _uniteCompte = value; OnPropertyChanged("UniteCompte"); }
        }

        public ImageSource UCIcon
        {
            get { return _ucIcon; }
            set { _ucIcon = value; OnPropertyChanged("UCIcon"); }
        }

        public bool HasInformation
        {
            get { return _hasInformation; }
            set { _hasInformation = value; OnPropertyChanged("HasInformation"); }
        }

        public bool IsUCIconVisible
        {
            get { return _isUCIconVisible; }
            set { _isUCIconVisible = value; OnPropertyChanged("IsUCIconVisible"); }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// _type is assigned before IsContentVisible because setting IsContentVisible already runs
        /// SetAccordionColors through the override, and that method reads _type. The section
        /// therefore starts collapsed with the theme colours applied.
        /// </summary>
        public AccordionViewModel(string type)
        {
            _type = type;
            IsContentVisible = false;
            SetAccordionColors();
        }

        /// <summary>
        /// Same as the other constructor, and also keeps a reference to the owning view model in
        /// Parent.
        /// </summary>
        public AccordionViewModel(ViewModelBase parent, string type)
        {
            _type = type;
            this.Parent = parent;
            IsContentVisible = false;
            SetAccordionColors();
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Notifies the base first, then derives dependent state. Toggling IsContentVisible
        /// recomputes the colours. Setting Subtitle makes SubtitleIsVisible true only for a
        /// non-null, non-empty string. The SubtitleIsVisible assignment re-enters this method, but
        /// that name matches neither branch, so there is no loop.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {

            base.OnPropertyChanged(propertyName);

            if (propertyName == "IsContentVisible")
                SetAccordionColors();
            else
                if (propertyName == "Subtitle")
                SubtitleIsVisible = !string.IsNullOrEmpty(Subtitle);
           
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Picks a theme colour and a coloured up arrow from _type, then applies them according to
        /// IsContentVisible. Example: for "SSR" when collapsed, the header is VertSSR with white
        /// text and a white down arrow. When expanded, the header turns white, the text VertSSR and
        /// the arrow the green up arrow.
        /// </summary>
        private void SetAccordionColors()
        {

            Color headerColor;
            ImageSource colorArrow;
            switch (_type)
            {
                case "HAD":
                    headerColor = ColorsUtilities.GetColor(ColorTheme.Aubergine);
                    colorArrow = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.aubergine-up-arrow.png");
                    break;
                case "MCO":
                    headerColor = ColorsUtilities.GetColor(ColorTheme.OrangeMCO);
                    colorArrow = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.orange-up-arrow.png");
                    break;
                case "SSR":
                    headerColor = ColorsUtilities.GetColor(ColorTheme.VertSSR);
                    colorArrow = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.vert-up-arrow.png");
                    break;
                case "PSY":
                    headerColor = ColorsUtilities.GetColor(ColorTheme.TurquoisePSY);
                    colorArrow = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.turquoise-up-arrow.png");
                    break;
               // TOUS gets a light grey header but reuses the turquoise arrow.
               case "TOUS":
                    headerColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    colorArrow = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.turquoise-up-arrow.png");
                    break;
                // Any other value, null included, falls back to the same look as HAD.
                default:
                    headerColor = ColorsUtilities.GetColor(ColorTheme.Aubergine);
                    colorArrow = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.aubergine-up-arrow.png");
                    break;
            }

            if (!IsContentVisible)
            {
                this.HeaderColor = headerColor;
                this.HeaderLabelColor = Color.White;
                this.ImageSource = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.blanc-down-arrow.png");
            }
            else
            {
                this.HeaderColor = Color.White;
                this.HeaderLabelColor = headerColor;
                this.ImageSource = colorArrow;
            }
        }
        #endregion
    }



}
