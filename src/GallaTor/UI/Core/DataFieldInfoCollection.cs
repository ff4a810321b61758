using System.Collections.ObjectModel;

namespace GallaTor.UI.Core;

/// <summary>
/// Description d'un champ affiché dans une colonne de grille
/// </summary>
public class DataFieldInfo
{
    /// <summary>
    /// Obtient ou définit le type de colonne affichant le champ
    /// </summary>
    public FieldVisualType FieldVisualType { get; set; }

    /// <summary>
    /// Obtient ou définit la source de la liste déroulante (éléments exposant Id et Description)
    /// </summary>
    public object? ComboDataSource { get; set; }

    /// <summary>
    /// Obtient ou définit le nom de la propriété de données affichée
    /// </summary>
    public string DataMember { get; set; } = string.Empty;

    /// <summary>
    /// Obtient ou définit le titre de la colonne
    /// </summary>
    public string Titre { get; set; } = string.Empty;

    /// <summary>
    /// Obtient ou définit une valeur indiquant si la colonne est en lecture seule
    /// </summary>
    public bool ReadOnly { get; set; }

    /// <summary>
    /// Obtient ou définit une valeur indiquant si la colonne est figée
    /// </summary>
    public bool Frozen { get; set; }

    /// <summary>
    /// Obtient ou définit la largeur fixe de la colonne (négative : la colonne remplit l'espace restant)
    /// </summary>
    public int Width { get; set; } = -1;

    /// <summary>
    /// Obtient ou définit le mode de tri de la colonne
    /// </summary>
    public FieldSortMode SortMode { get; set; }

    /// <summary>
    /// Obtient ou définit le style de couleur des cellules
    /// </summary>
    public FieldColorStyle ColorStyle { get; set; }
}

/// <summary>
/// Collection des descriptions des champs affichés dans une grille, dans l'ordre des colonnes
/// </summary>
public class DataFieldInfoCollection : Collection<DataFieldInfo>
{
}
