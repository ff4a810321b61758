/*
 * Lists the Krypton palette configurations; values are numbered explicitly from 0 to 15, so stored
 * or cast integers keep mapping to the same member.
 */
namespace GallaTor.Winforms.KryptonToolkit;

public enum KryptonConfigurationMode
{
    KryptonDefaultMode = 0,
    ProfessionalSystem = 1,
    ProfessionalOffice2003 = 2,
    Office2007Blue = 3,
    Office2007Silver = 4,
    Office2007Black = 5,
    Office2010Blue = 6,
    Office2010Silver = 7,
    Office2010Black = 8,
    SparkleBlue = 9,
    SparkleOrange = 10,
    SparklePurple = 11,
    Microsoft365Blue = 12,
    Microsoft365Silver = 13,
    Microsoft365Black = 14,
    Microsoft365White = 15
}
