using System.ComponentModel;

namespace GallaTor.Winforms.Core;

/// <summary>
/// Détermination du mode conception d'un contrôle.
/// </summary>
public static class DesignModeHelper
{
    /// <summary>
    /// Indique si le contrôle est hébergé par le concepteur : mode d'exécution du concepteur ou site en mode conception.
    /// </summary>
    /// <param name="control">Contrôle à évaluer.</param>
    /// <returns><c>true</c> si le contrôle est en mode conception, sinon <c>false</c>.</returns>
    public static bool EvaluateControlDesignMode(Control control)
    {
        if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
        {
            return true;
        }

        for (Control? current = control; current is not null; current = current.Parent)
        {
            if (current.Site?.DesignMode == true)
            {
                return true;
            }
        }

        return false;
    }
}
