using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace GallaTor.UI.Core;


/// <summary>
///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes de caractères localisées.
/// </summary>
// Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
// à l'aide d'un outil, tel que ResGen ou Visual Studio.
// Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
// avec l'option /str ou régénérez votre projet VS.
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal class CB_UI_Core
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal CB_UI_Core()
    {
    }

    /// <summary>
    ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan is null)
            {
                ResourceManager temp = new("GallaTor.UI.Core.CB.UI.Core", typeof(CB_UI_Core).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    /// <summary>
    ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
    ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    internal static string KryptonMessageBox_OnMessage_InvalidOperationException_TypeMessage => ResourceManager.GetString("KryptonMessageBox_OnMessage_InvalidOperationException_TypeMessage", resourceCulture);
}
