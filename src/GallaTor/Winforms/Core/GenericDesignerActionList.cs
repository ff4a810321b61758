using System.ComponentModel;

namespace GallaTor.Winforms.Core;

/// <summary>
/// Liste d'actions du concepteur (balise active) dont le composant est typé.
/// </summary>
/// <typeparam name="T">Type du composant.</typeparam>
public class GenericDesignerActionList<T> : DesignerActionList
    where T : IComponent
{
    /// <summary>
    /// Construction de la liste d'actions du composant.
    /// </summary>
    /// <param name="component">Composant associé à la liste.</param>
    public GenericDesignerActionList(T component)
        : base(component)
    {
    }

    /// <summary>
    /// Composant associé à la liste.
    /// </summary>
    public new T Component => (T)base.Component;
}
