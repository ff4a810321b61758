using System.Globalization;

namespace GallaTor.TimeDateHelpers;

/// <summary>
/// Année civile. Deux années sont égales lorsque leurs numéros le sont.
/// </summary>
public sealed class Annee : IEquatable<Annee>
{
    private Annee(int anneeNumber, string notation4Chiffres)
    {
        AnneeNumber = anneeNumber;
        Notation4Chiffres = notation4Chiffres;
    }

    /// <summary>
    /// Année de la date donnée.
    /// </summary>
    /// <param name="date">Date.</param>
    public Annee(DateTime date)
        : this(date.Year)
    {
    }

    private Annee(int anneeNumber)
        : this(anneeNumber, anneeNumber.ToString("0000", CultureInfo.InvariantCulture))
    {
    }

    /// <summary>
    /// Elément spécial représentant toutes les années (numéro 0).
    /// </summary>
    public static Annee SpecialAllAnnees { get; } = new(0, "Toutes");

    /// <summary>
    /// Numéro de l'année.
    /// </summary>
    public int AnneeNumber { get; }

    /// <summary>
    /// Année écrite sur quatre chiffres.
    /// </summary>
    public string Notation4Chiffres { get; }

    /// <summary>
    /// Années de <paramref name="debut"/> à l'année en cours.
    /// </summary>
    /// <param name="debut">Première année.</param>
    /// <returns>Années dans l'ordre croissant.</returns>
    public static ReadOnlyAnneeCollection GetAnnees(int debut) => GetAnnees(debut, DateTime.Now.Year);

    /// <summary>
    /// Années de <paramref name="debut"/> à <paramref name="fin"/> incluses.
    /// </summary>
    /// <param name="debut">Première année.</param>
    /// <param name="fin">Dernière année.</param>
    /// <returns>Années dans l'ordre croissant.</returns>
    public static ReadOnlyAnneeCollection GetAnnees(int debut, int fin) =>
        new(Enumerable.Range(debut, Math.Max(fin - debut + 1, 0)).Select(annee => new Annee(annee)).ToList());

    public static bool operator ==(Annee? left, Annee? right) => left?.AnneeNumber == right?.AnneeNumber;

    public static bool operator !=(Annee? left, Annee? right) => !(left == right);

    /// <inheritdoc/>
    public bool Equals(Annee? other) => other is not null && other.AnneeNumber == AnneeNumber;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => Equals(obj as Annee);

    /// <inheritdoc/>
    public override int GetHashCode() => AnneeNumber;

    /// <inheritdoc/>
    public override string ToString() => Notation4Chiffres;
}
