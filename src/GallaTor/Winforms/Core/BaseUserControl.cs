using System.ComponentModel;

namespace GallaTor.Winforms.Core;

/// <summary>
/// Base des contrôles utilisateur : initialisation par le concepteur (<see cref="ISupportInitialize"/>)
/// et détection du mode conception.
/// </summary>
public class BaseUserControl : UserControl, ISupportInitialize
{
    /// <summary>
    /// Indique si le contrôle est hébergé par le concepteur.
    /// </summary>
    protected bool IsDesignerHosted => DesignModeHelper.EvaluateControlDesignMode(this);

    /// <summary>
    /// Début de l'initialisation par le code du concepteur.
    /// </summary>
    public void BeginInit()
    {
        // Rien à préparer : seule la fin de l'initialisation est signalée aux classes dérivées.
    }

    /// <summary>
    /// Fin de l'initialisation par le code du concepteur : appelle <see cref="OnEndInit"/>.
    /// </summary>
    public void EndInit()
    {
        OnEndInit();
    }

    /// <summary>
    /// Appelée à la fin de l'initialisation, une fois toutes les propriétés du concepteur appliquées.
    /// </summary>
    protected virtual void OnEndInit()
    {
    }
}
