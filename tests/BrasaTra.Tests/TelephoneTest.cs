using System;
using System.IO;
using BrasaTra.ListElement;
using BrasaTra.ViewModel.Composant;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrasaTra.Tests
{
    /// <summary>
    /// Drives the app as a user would: a fresh start of the phone, then taps. The view-models are
    /// the app's singletons, shared by the tests: each test opens what it needs. Nothing may
    /// reach standard error.
    /// </summary>
    public abstract class TelephoneTest : IDisposable
    {
        /// <summary>
        /// Console.SetError and the shared singletons are global, hence the serial test runs. The
        /// real stderr is kept so Dispose can put it back.
        /// </summary>
        readonly TextWriter _stderr = Console.Error;
        readonly StringWriter _erreurs = new StringWriter();
        protected readonly Phone.Phone Telephone = new Phone.Phone();
        protected string Ecran;

        protected TelephoneTest()
        {
            // Errors are captured before Start, so start-up errors also fail at the first Toucher.
            Console.SetError(_erreurs);
            Ecran = Telephone.Start();
        }

        protected string Toucher(params string[] textes)
        {
            foreach (var texte in textes)
            {
                Ecran = texte == "back" ? Telephone.Back() : Telephone.Tap(texte);
            }
            // Errors are checked after the whole sequence of taps. Output during Affiche or Ouvrir
            // surfaces only at the next Toucher.
            Assert.Equal("", _erreurs.ToString());
            return Ecran;
        }

        /// <summary>Opens the accordion unless it is open already.</summary>
        protected void Ouvrir(AccordionViewModel accordeon)
        {
            // The header is tapped only when the accordion is closed. The assert then checks that
            // the tap opened it.
            Ecran = accordeon.IsContentVisible ? Telephone.Screen() : Toucher(accordeon.HeaderTitle);
            Assert.True(accordeon.IsContentVisible);
        }

        /// <summary>Puts a two-state toggle back on its first unit, by a tap on its label.</summary>
        protected void Remettre(ToggleButtonElement bouton)
        {
            // Status true means the first unit (patients). A tap on LabelOff must bring the toggle
            // back to it.
            Ecran = bouton.Status ? Telephone.Screen() : Toucher(bouton.LabelOff);
            Assert.True(bouton.Status);
        }

        protected void Affiche(params string[] textes)
        {
            foreach (var texte in textes)
            {
                Assert.Contains(texte, Ecran);
            }
        }

        public void Dispose()
        {
            Console.SetError(_stderr);
        }
    }
}
