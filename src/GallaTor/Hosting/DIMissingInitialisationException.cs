namespace GallaTor.Hosting;

/// <summary>
/// Exception levée lorsque le fournisseur de l'injection de dépendance n'a pas été fourni.
/// </summary>
public class DIMissingInitialisationException : InvalidOperationException
{
    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="DIMissingInitialisationException"/>.
    /// </summary>
    /// <param name="typeName">Nom du type initialisé sans fournisseur.</param>
    public DIMissingInitialisationException(string? typeName)
        : base($"Le fournisseur de services n'a pas été initialisé pour le type '{typeName}'.") =>
        TypeName = typeName;

    /// <summary>
    /// Obtient le nom du type initialisé sans fournisseur.
    /// </summary>
    public string? TypeName { get; }

    /// <summary>
    /// Lève l'exception lorsque <paramref name="value"/> est null.
    /// </summary>
    /// <param name="value">Valeur à vérifier.</param>
    /// <param name="typeName">Nom du type initialisé sans fournisseur.</param>
    public static void ThrowIfNull(object? value, string? typeName)
    {
        if (value is null)
        {
            throw new DIMissingInitialisationException(typeName);
        }
    }
}
