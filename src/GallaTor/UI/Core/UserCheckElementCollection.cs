using System.Collections.ObjectModel;

namespace GallaTor.UI.Core;

/// <summary>
/// Collection des options proposées au choix de l'utilisateur.
/// </summary>
public class UserCheckElementCollection : Collection<UserCheckElement>
{
}
