using System.Collections.ObjectModel;

namespace GallaTor.TimeDateHelpers;

/// <summary>
/// Collection d'années en lecture seule.
/// </summary>
public class ReadOnlyAnneeCollection : ReadOnlyCollection<Annee>
{
    /// <summary>
    /// Collection vide.
    /// </summary>
    public ReadOnlyAnneeCollection()
        : base([])
    {
    }

    /// <summary>
    /// Collection sur la liste donnée.
    /// </summary>
    /// <param name="annees">Années.</param>
    public ReadOnlyAnneeCollection(IList<Annee> annees)
        : base(annees)
    {
    }
}
