namespace GallaTor.Objets.Editions;

/// <summary>
/// Mode de traitement d'un état : une impression unique ou l'impression de plusieurs parties.
/// </summary>
public enum ModeTraitementEtat
{
    /// <summary>
    /// L'état est imprimé ou prévisualisé en une seule fois.
    /// </summary>
    Simple,

    /// <summary>
    /// Chaque partie de l'état (<see cref="BaseEtatMulti"/>) est imprimée séparément.
    /// </summary>
    Multiple,
}
