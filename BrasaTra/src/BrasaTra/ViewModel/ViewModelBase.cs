/*
 * Base class for view models that implements INotifyPropertyChanged and shares a page title and
 * three French information texts. Subclasses raise PropertyChanged in one of two ways. They can
 * pass a name, which is filled from the caller's member name when omitted. They can also pass a
 * lambda such as () => TitrePage, whose member name is read from the expression.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace BrasaTra.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        ///     Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property that has a new value.</param>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the event to a local keeps the null check and the call on the same delegate
            // list, even if a handler unsubscribes in between. With no subscribers, nothing is
            // raised.
            var handler = PropertyChanged;
            if (null != handler)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }
        /// <summary>
        ///     Raises the PropertyChanged event if needed.
        /// </summary>
        /// <typeparam name="T">The type of the property that changed.</typeparam>
        /// <param name="propertyExpression">An expression identifying the property that changed.</param>
        protected virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var handler = PropertyChanged;
            if (null != handler)
            {
                var e = new PropertyChangedEventArgs(GetPropertyName(propertyExpression));
                handler(this, e);
            }
        }
        /// <summary> Returns the name of the member identified by the expression. </summary>
        public virtual string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            // The lambda body must be a direct member access: () => TitrePage yields "TitrePage".
            // Any other body makes the cast null, and reading Member then throws
            // NullReferenceException.
            return (propertyExpression.Body as MemberExpression).Member.Name;
        }

        #region MEMBERS
        string _titrePage;
        /// <summary>
        /// Titre de la page
        /// </summary>
        public string TitrePage
        {
            get => _titrePage;
            set
            {
                // Raises PropertyChanged on every assignment, even when the value is unchanged.
                _titrePage = value;
                OnPropertyChanged(nameof(TitrePage));
            }
        }


        /// <summary>
        /// Help text for the exit mode, which separates a mutation inside the same establishment
        /// from a transfer to another one.
        /// </summary>
        public const string INFO_MODE_SORTIE = "Mutation :\n" +
                            "le patient va vers une autre unité médicale d’hospitalisation appartenant au même établissement " +
                            "(à la même entité juridique pour les établissements publics, à la même entité géographique pour les autres)\n\n" +
                            "Transfert :\nle patient va dans un autre établissement" +
                            " (au sens entité juridique pour les établissements publics et entité géographique pour les autres)";
        public const string INFO_MODE_ENTREE = "Mutation :\n" +
                            "le patient vient d’une autre unité médicale d’hospitalisation appartenant au même établissement" +
                            " (à la même entité juridique pour les établissements publics, à la même entité géographique pour les autres)\n\n" +
                            "Transfert :\nle patient vient d’un autre établissement" +
                            " (au sens entité juridique pour les établissements publics et entité géographique pour les autres)";
        /// <summary>
        /// Both {0} placeholders take the same single argument when the text is formatted, for
        /// example with string.Format.
        /// </summary>
        public const string INFO_TAUX_RECOURS = "Le taux de recours correspond au nombre {0} des patients de la région rapporté à la population de la région concernée. Il s'exprime en nombre {0} pour 1 000 habitants. Le taux de recours standardisé est obtenu par standardisation sur le sexe et l'âge de la population nationale.";
        #endregion
    }
}
