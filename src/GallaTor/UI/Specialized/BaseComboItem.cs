using GallaTor.UI.Core;

namespace GallaTor.UI.Specialized;

/// <summary>
/// Elément de liste déroulante : un identifiant, un libellé affiché et un modèle.
/// </summary>
/// <typeparam name="TId">Type de l'identifiant.</typeparam>
/// <param name="id">Identifiant (valeur) de l'élément.</param>
/// <param name="libelle">Libellé affiché.</param>
/// <param name="model">Modèle associé.</param>
public abstract class BaseComboItem<TId>(TId id, string libelle, object? model) : IComboBindableItem
{
    /// <summary>
    /// Identifiant (valeur) de l'élément.
    /// </summary>
    public TId Id { get; } = id;

    /// <summary>
    /// Libellé affiché.
    /// </summary>
    public string Libelle { get; } = libelle;

    /// <inheritdoc/>
    public object? Model { get; } = model;

    /// <inheritdoc/>
    public string DisplayMemberName => nameof(Libelle);

    /// <inheritdoc/>
    public string ValueMemberName => nameof(Id);

    /// <inheritdoc/>
    public Type ValueMemberType => typeof(TId);

    /// <inheritdoc/>
    public override string ToString() => Libelle;
}
