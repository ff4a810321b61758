namespace GallaTor.Windows.Formatters;

/// <summary>
/// Méthodes d'extension de mise en forme des nombres décimaux.
/// </summary>
public static class DecimalFormatters
{
    /// <summary>
    /// Retire les zéros non significatifs de la partie décimale (12,500 devient 12,5).
    /// </summary>
    /// <param name="value">Nombre à réduire.</param>
    /// <returns>Le même nombre, sans zéro final après la virgule.</returns>
    public static decimal TrimUnnecessaryZeros(this decimal value) =>
        value / 1.000000000000000000000000000000000m;

    /// <summary>
    /// Donne le nombre de décimales significatives (12,50 en a une).
    /// </summary>
    /// <param name="value">Nombre à examiner.</param>
    /// <returns>Le nombre de chiffres significatifs après la virgule.</returns>
    public static int NombreDecimales(this decimal value) =>
        (decimal.GetBits(value.TrimUnnecessaryZeros())[3] >> 16) & 0xFF;
}
