namespace GallaTor.Objets.Editions;

/// <summary>
/// État composé de plusieurs parties, chacune imprimée séparément.
/// </summary>
public abstract class BaseEtatMulti : BaseEtat
{
    /// <summary>
    /// Obtient le nombre de parties de l'état.
    /// </summary>
    protected abstract int NombreParties { get; }

    /// <summary>
    /// Obtient l'index (à partir de 0) de la partie en cours d'impression.
    /// </summary>
    protected int PartieCourante { get; private set; }

    /// <summary>
    /// Imprime chacune des parties de l'état.
    /// </summary>
    public void ImprimerMultiples()
    {
        for (PartieCourante = 0; PartieCourante < NombreParties; PartieCourante++)
        {
            Imprimer();
        }
    }
}
