/*
 * Checks the converters that turn CSV labels into enums. Each converter is built fresh and called
 * on the text alone, with null for the other two arguments, and its result is compared with the
 * expected value or error.
 */
using System;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Utilities;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The rules that turn the CSV labels into the enums the screens use.</summary>
    public class ConvertisseurTests
    {
        /// <summary>
        /// Regions are read from numeric codes, with the leading zero kept as in "04", from full
        /// names with accents and apostrophes, from names padded with spaces, and from the national
        /// total, which maps to Tout.
        /// </summary>
        [Theory]
        [InlineData("84", RegionEnum.ARA)]
        [InlineData("04", RegionEnum.Reunion)]
        [InlineData("Provence-Alpes-Côte d'Azur", RegionEnum.PACA)]
        [InlineData(" Île-de-France ", RegionEnum.IDF)]
        [InlineData("Total France", RegionEnum.Tout)]
        public void RegionConverter_lit_codes_et_noms(string texte, RegionEnum attendu)
        {
            Assert.Equal(attendu, new RegionConverter().ConvertFromString(texte, null, null));
        }

        [Fact]
        public void RegionConverter_refuse_un_nom_inconnu()
        {
            // Assert.Throws only passes for exactly Exception, not a subclass, and the message
            // must carry this French wording.
            var erreur = Assert.Throws<Exception>(() => new RegionConverter().ConvertFromString("Atlantide", null, null));
            Assert.Contains("région n'est pas valide", erreur.Message);
        }

        /// <summary>
        /// A trailing space is tolerated. An unknown label falls back to de0a4 rather than throwing
        /// as an unknown region does.
        /// </summary>
        [Theory]
        [InlineData("0 à 4 ans", ClasseAgeEnum.de0a4)]
        [InlineData("40 à 64 ans ", ClasseAgeEnum.de40a64)]
        [InlineData("80 ans et plus", ClasseAgeEnum.de80etplus)]
        [InlineData("inconnue", ClasseAgeEnum.de0a4)]
        public void ClasseAgeConverter_lit_les_classes(string texte, ClasseAgeEnum attendu)
        {
            Assert.Equal(attendu, new ClasseAgeConverter().ConvertFromString(texte, null, null));
        }

        /// <summary>
        /// An empty cell reads as NonRenseigne.
        /// </summary>
        [Theory]
        [InlineData("Décès", ParcoursEnum.Deces)]
        [InlineData("", ParcoursEnum.NonRenseigne)]
        public void ParcoursConverter_lit_les_parcours(string texte, ParcoursEnum attendu)
        {
            Assert.Equal(attendu, new ParcoursConverter().ConvertFromString(texte, null, null));
        }

        /// <summary>
        /// Percentages and fractions land on the same scale: "0.5" counts as 50 % and gives IK_50,
        /// while "110%" is out of range and gives null.
        /// </summary>
        [Theory]
        [InlineData("10%", IK.IK_10)]
        [InlineData("0.5", IK.IK_50)]
        [InlineData("1", IK.IK_100)]
        [InlineData("110%", null)]
        public void KarnofskyConverter_lit_pourcentages_et_fractions(string texte, IK? attendu)
        {
            // The cast to IK? lets a null result be compared with the null case.
            Assert.Equal(attendu, (IK?)new KarnofskyConverter().ConvertFromString(texte, null, null));
        }
    }
}
