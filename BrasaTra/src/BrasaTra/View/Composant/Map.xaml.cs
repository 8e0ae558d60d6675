/*
 * Displays a map of regions with a row of image tiles for the overseas areas and France, and
 * passes the chosen region to the bound view model. Selecting a shape on the map clears every
 * tile. Tapping a tile clears the map selection and toggles the tiles. Both paths end in
 * vm.UpdateInformation, so the binding context must be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using BrasaTra.Utilities;
using Syncfusion.SfMaps.XForms;
using BrasaTra.Helper;

using BrasaTra.ViewModel.Composant;

namespace BrasaTra.View.Composant
{
	public partial class Map : StackLayout
	{
		public Label NomRegion;
		public string nomRegion;
		public string tauxBrut;
		public string tauxStandardise;
		public string nbSejours;

		MapViewModel vm;
		RegionData reg;

		List<DomTomControl> _listImg;
		public Map(){
			try {
				InitializeComponent ();
				BindingContextChanged += MapComponent_BindingContextChanged;
	            layer.ShapeSelected += ItemSelected;
				InitDomTom ();
			} catch (Exception err) {
				ErrorLogger.ErrorLogg (err);
			}
		}

		private void InitDomTom()
		{
			_listImg = new List<DomTomControl>();
			// One recognizer is shared by all tiles; Gest_Tapped tells them apart through sender.
			var gestRecognizer = new TapGestureRecognizer();
			gestRecognizer.Tapped += Gest_Tapped;

			var reunion = new DomTomControl ();
			reunion.DefaultImage.Source = ImageSource.FromResource ("BrasaTra.Image.Map.Reunion.png");
            reunion.SelectedImage.Source = ImageSource.FromResource("BrasaTra.Image.Map.Reunion_Selected.png");
            // StyleId doubles as the text searched for in region names when this tile is tapped.
            reunion.StyleId = "Réunion";


			var martinique = new DomTomControl ();
            martinique.DefaultImage.Source = ImageSource.FromResource("BrasaTra.Image.Map.Martinique.png");
			martinique.SelectedImage.Source = ImageSource.FromResource ("BrasaTra.Image.Map.Martinique_Selected.png");
            martinique.StyleId = "Martinique";

			var guadeloupe = new DomTomControl ();
			guadeloupe.DefaultImage.Source = ImageSource.FromResource("BrasaTra.Image.Map.Guadeloupe.png");
			guadeloupe.SelectedImage.Source = ImageSource.FromResource ("BrasaTra.Image.Map.Guadeloupe_Selected.png");
            guadeloupe.StyleId = "Guadeloupe";


			var guyane = new DomTomControl ();
            guyane.DefaultImage.Source = ImageSource.FromResource("BrasaTra.Image.Map.Guyane.png");
			guyane.SelectedImage.Source = ImageSource.FromResource ("BrasaTra.Image.Map.Guyane_Selected.png");
            guyane.StyleId = "Guyane";


			var France = new DomTomControl ();
            France.DefaultImage.Source = ImageSource.FromResource("BrasaTra.Image.Map.France.png");
			France.SelectedImage.Source = ImageSource.FromResource ("BrasaTra.Image.Map.France_Selected.png");
            France.StyleId = "France";


			_listImg.Add (reunion);
			_listImg.Add (martinique);
			_listImg.Add (guadeloupe);
			_listImg.Add (guyane);
			_listImg.Add (France);

			// The bound of 5 matches the five tiles added above; each goes to column i of row 0 in
			// the DomTom grid.
			for (int i = 0; i < 5; i++) {
				_listImg [i].GestureRecognizers.Add (gestRecognizer);
				DomTom.Children.Add (_listImg[i], i, 0);
			}

		}

		//*************************Item selectionné
		public void ItemSelected(Object selectedItem)
		{
			// Non-RegionData selections still clear the tiles but send nothing to the view model.
			reg = selectedItem as RegionData;
			foreach (var im in _listImg) {
				im.SelectedImage.IsVisible = false;
				im.DefaultImage.IsVisible = true;
				im.IsSelected = false;
			}
			if (reg != null) {
				vm.UpdateInformation (reg);
			}
		}

		//*************************Chargement des data
		void MapComponent_BindingContextChanged (object sender, EventArgs e)
		{
			if (BindingContext == null) {
				return;
			}
			vm = BindingContext as MapViewModel; 
			// The first map layer and its shape settings get the view model explicitly as their
			// binding context.
			mapFrance.Layers [0].BindingContext = vm;
			mapFrance.Layers [0].ShapeSettings.BindingContext = vm;

		}
		
		//*************************Gestion de l'affichage des infomations suite à la sélection d'image
		private void Gest_Tapped(object sender, EventArgs e){
			try{

				// Exceptions from clearing the map selection are ignored, so tile handling always
				// goes on.
				mapFrance.ClearSelection();
			}catch(Exception){
				
			}


			RegionData regionSelected;
			DomTomControl img = sender as DomTomControl;

			//gestion de la sélection des images 
			foreach (DomTomControl t in _listImg) {
				// A tile already selected is turned off by a second tap, so tapping acts as a
				// toggle; every other tile is reset.
				if (t == img && !t.IsSelected) {
					t.SelectedImage.IsVisible = true;
					t.DefaultImage.IsVisible = false;
					t.IsSelected = true;
				} else {
					t.SelectedImage.IsVisible = false;
					t.DefaultImage.IsVisible = true;
					t.IsSelected = false;
				}
			}
			//gestion de la désélectionner d'une image
			//définition de la zone sélectionner
            var r = _listImg.Where(ea => ea.IsSelected).FirstOrDefault();
            // Example: tapping Martinique once selects it and looks up a name containing
            // Martinique; tapping it again leaves no tile selected and falls back to the region
            // containing Total, as does any tap on France.
            if (r != null && img.StyleId != "France") {
                regionSelected = vm.ItemSource.Where(r1 => r1.NomRegion.Contains(img.StyleId)).FirstOrDefault();
			}
			else
			{
				regionSelected = vm.ItemSource.Where(r1 => r1.NomRegion.Contains("Total")).FirstOrDefault();
			}
			if (regionSelected != null) {
				vm.UpdateInformation (regionSelected);
			}

		}
	}
}
