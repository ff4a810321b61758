using System.Globalization;

namespace GallaTor.Extensions;

/// <summary>
/// Méthodes d'extension de mise en forme des chaînes.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Remplace les éléments de format de la chaîne selon la culture courante.
    /// </summary>
    /// <param name="format">Chaîne de format composite.</param>
    /// <param name="args">Valeurs à mettre en forme.</param>
    /// <returns>La chaîne mise en forme.</returns>
    public static string ToFormat(this string format, params object?[] args) =>
        string.Format(CultureInfo.CurrentCulture, format, args);

    /// <summary>
    /// Remplace les éléments de format de la chaîne selon la culture invariante.
    /// </summary>
    /// <param name="format">Chaîne de format composite.</param>
    /// <param name="args">Valeurs à mettre en forme.</param>
    /// <returns>La chaîne mise en forme.</returns>
    public static string ToFormatInvariant(this string format, params object?[] args) =>
        string.Format(CultureInfo.InvariantCulture, format, args);
}
