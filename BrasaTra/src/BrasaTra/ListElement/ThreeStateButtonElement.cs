/*
 * Backs a three-way selector: each choice has a SwitchImage and a label, and Status says which
 * choice is active. When it is built with a parent, the element listens to its own
 * PropertyChanged. On each Status change it copies the UniteCompte of the chosen SwitchImage to
 * that parent, but only if the parent is exactly an AccordionViewModel. Picking a choice in the
 * view therefore changes the accordion's UniteCompte.
 */
namespace BrasaTra.ListElement
{
    using BrasaTra.ViewModel;
    using Xamarin.Forms;

    public class ThreeStateButtonElement : ViewModelBase
    {
        #region Attributes

        private SwitchImage _image1;
        private SwitchImage _image2;
        private SwitchImage _image3;


        private string _labelImage1;
        private string _labelImage2;
        private string _labelImage3;


        private SwitchImageStatus _status;

        /// <summary>
        /// Typed as ViewModelBase, but the Status handler only acts when its runtime type is
        /// AccordionViewModel.
        /// </summary>
        private ViewModelBase _parent;
        #endregion

        #region Properties

        public SwitchImage Image1
        {
            get { return this._image1; }
            set { this._image1 = value; OnPropertyChanged("Image1"); }
        }

        public SwitchImage Image2
        {
            get { return this._image2; }
            set { this._image2 = value; OnPropertyChanged("Image2"); }
        }

        public SwitchImage Image3
        {
            get { return this._image3; }
            set { this._image3 = value; OnPropertyChanged("Image3"); }
        }


        public string LabelImage1
        {
            get { return this._labelImage1; }
            set { this._labelImage1 = value; OnPropertyChanged("LabelImage1"); }
        }

        public string LabelImage2
        {
            get { return this._labelImage2; }
            set { this._labelImage2 = value; OnPropertyChanged("LabelImage2"); }
        }

        public string LabelImage3
        {
            get { return this._labelImage3; }
            set { this._labelImage3 = value; OnPropertyChanged("LabelImage3"); }
        }


        public SwitchImageStatus Status
        {
            get { return this._status; }
            set { this._status = value; OnPropertyChanged("Status"); }
        }

        public ViewModelBase Parent
        {
            get { return this._parent; }
            set { this._parent = value; OnPropertyChanged("Parent"); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates empty SwitchImages so Image1 to Image3 start non-null, but does not subscribe to
        /// Status changes, so Status has no effect on any parent here.
        /// </summary>
        public ThreeStateButtonElement()
        {
            this.Image1 = new SwitchImage();
            this.Image2 = new SwitchImage();
            this.Image3 = new SwitchImage();
        }

        public ThreeStateButtonElement(ViewModelBase _parent)
        {
            this.Image1 = new SwitchImage();
            this.Image2 = new SwitchImage();
            this.Image3 = new SwitchImage();

            this.Parent = _parent;
            // Subscribing to its own event is what turns a Status assignment into an update of the
            // parent; the setter raises the event on every assignment, even when the value is
            // unchanged.
            this.PropertyChanged += ThreeStateButtonElement_PropertyChanged;
        }

        private void ThreeStateButtonElement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case "Status":
                    // GetType() equality excludes subclasses of AccordionViewModel as well as a
                    // null parent.
                    if (this.Parent != null && this.Parent.GetType() == typeof(ViewModel.Composant.AccordionViewModel))
                    {
                        // Example: Status = Image2 sets the parent's UniteCompte to
                        // Image2.UniteCompte; any other SwitchImageStatus value leaves the parent
                        // unchanged.
                        switch (this.Status)
                        {
                            case (SwitchImageStatus.Image1):
                                (this.Parent as ViewModel.Composant.AccordionViewModel).UniteCompte = this.Image1.UniteCompte;
                                break;

                            case (SwitchImageStatus.Image2):
                                (this.Parent as ViewModel.Composant.AccordionViewModel).UniteCompte = this.Image2.UniteCompte;
                                break;

                            case (SwitchImageStatus.Image3):
                                (this.Parent as ViewModel.Composant.AccordionViewModel).UniteCompte = this.Image3.UniteCompte;
                                break;
                        }
                    }
                    break;

            }
        }
        #endregion


    }
}
