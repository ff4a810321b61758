namespace GallaTor.Winforms.KryptonToolkit.Controls {
    using System.Reflection;

    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CB_Winforms_Krypton_Controls {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CB_Winforms_Krypton_Controls() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GallaTor.Winforms.KryptonToolkit.Controls.CB.Winforms.Krypton.Controls", typeof(CB_Winforms_Krypton_Controls).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à 
        ///L&apos;année spécifiée {0} doit être comprise entre le 30 décembre {0} et le 3 janvier de l&apos;année 9999.
        /// </summary>
        internal static string AnneeSelector_FillAnnees_ArgumentOutOfRangeException {
            get {
                return ResourceManager.GetString("AnneeSelector_FillAnnees_ArgumentOutOfRangeException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à début.
        /// </summary>
        internal static string AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Debut {
            get {
                return ResourceManager.GetString("AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Debut", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à début superieur à fin.
        /// </summary>
        internal static string AnneeSelector_FillAnnees_ArgumentOutOfRangeException_DebutSuperieurFin {
            get {
                return ResourceManager.GetString("AnneeSelector_FillAnnees_ArgumentOutOfRangeException_DebutSuperieurFin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à fin.
        /// </summary>
        internal static string AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Fin {
            get {
                return ResourceManager.GetString("AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Fin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9999.
        /// </summary>
        internal static string AnneeSelector_OnPaint_SampleText {
            get {
                return ResourceManager.GetString("AnneeSelector_OnPaint_SampleText", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers texte csv (*.csv)|*.csv.
        /// </summary>
        internal static string DataGridView_CreateCommands_VersFichierTexteCsv {
            get {
                return ResourceManager.GetString("DataGridView_CreateCommands_VersFichierTexteCsv", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter les données....
        /// </summary>
        internal static string DataGridView_CreateMenuContextuel_ExporterLesDonnees {
            get {
                return ResourceManager.GetString("DataGridView_CreateMenuContextuel_ExporterLesDonnees", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter les données....
        /// </summary>
        internal static string DataGridView_CreateTopLeftMenu_ExporterLesDonnees {
            get {
                return ResourceManager.GetString("DataGridView_CreateTopLeftMenu_ExporterLesDonnees", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à 
        ///Veuillez consulter le contenu du fichier suivant: {0}.
        /// </summary>
        internal static string DataGridView_ExportFichierCsv_ExportTermine_Message {
            get {
                return ResourceManager.GetString("DataGridView_ExportFichierCsv_ExportTermine_Message", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exportation terminée.
        /// </summary>
        internal static string DataGridView_ExportFichierCsv_ExportTermine_Titel {
            get {
                return ResourceManager.GetString("DataGridView_ExportFichierCsv_ExportTermine_Titel", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faux.
        /// </summary>
        internal static string DataGridView_ExportFichierCsv_Faux {
            get {
                return ResourceManager.GetString("DataGridView_ExportFichierCsv_Faux", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous consulter le fichier?.
        /// </summary>
        internal static string DataGridView_ExportFichierCsv_InfoMessage {
            get {
                return ResourceManager.GetString("DataGridView_ExportFichierCsv_InfoMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation de l&apos;opération.
        /// </summary>
        internal static string DataGridView_ExportFichierCsv_Titel {
            get {
                return ResourceManager.GetString("DataGridView_ExportFichierCsv_Titel", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vrai.
        /// </summary>
        internal static string DataGridView_ExportFichierCsv_Vrai {
            get {
                return ResourceManager.GetString("DataGridView_ExportFichierCsv_Vrai", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seuls les Cellules de type TextBox sont gérées dans la fonction d&apos;autocompletion des colonnes..
        /// </summary>
        internal static string DataGridView_GenerateColumns_InvalidOperationException {
            get {
                return ResourceManager.GetString("DataGridView_GenerateColumns_InvalidOperationException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accéder au menu....
        /// </summary>
        internal static string DataGridView_MajTopLeftHeaderCell_AccederAuMenu {
            get {
                return ResourceManager.GetString("DataGridView_MajTopLeftHeaderCell_AccederAuMenu", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La cellule n&apos;est pas éditée ou la grille d&apos;envoi n&apos;a pas abouti..
        /// </summary>
        internal static string DataGridViewDecimalTextBoxCell_DetachEditingControl_CellIsDetachedOrItsGridHasNoEditingControl {
            get {
                return ResourceManager.GetString("DataGridViewDecimalTextBoxCell_DetachEditingControl_CellIsDetachedOrItsGridHasNo" +
                        "EditingControl", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de cellule doit dériver de DataGridViewDecimalTextBoxCell..
        /// </summary>
        internal static string DataGridViewDecimalTextBoxColumn_CellTemplate_InvalidCastException {
            get {
                return ResourceManager.GetString("DataGridViewDecimalTextBoxColumn_CellTemplate_InvalidCastException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La colonne doit contenir un modèle de cellule DataGridViewDecimalTextBoxCell..
        /// </summary>
        internal static string DataGridViewDecimalTextBoxColumn_InvalidOperationException {
            get {
                return ResourceManager.GetString("DataGridViewDecimalTextBoxColumn_InvalidOperationException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de décimales est supérieur à {0}.
        /// </summary>
        internal static string DecimalTextBox_OnValidating_NbDecNotOver {
            get {
                return ResourceManager.GetString("DecimalTextBox_OnValidating_NbDecNotOver", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre saisi est inférieur à {0}.
        /// </summary>
        internal static string DecimalTextBox_OnValidating_NbNotBelow {
            get {
                return ResourceManager.GetString("DecimalTextBox_OnValidating_NbNotBelow", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre saisi est supérieur à {0}.
        /// </summary>
        internal static string DecimalTextBox_OnValidating_NbNotOver {
            get {
                return ResourceManager.GetString("DecimalTextBox_OnValidating_NbNotOver", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre saisi n&apos;est pas valide.
        /// </summary>
        internal static string DecimalTextBox_OnValidating_NbNotValid {
            get {
                return ResourceManager.GetString("DecimalTextBox_OnValidating_NbNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur de minimum doit être inférieure à la valeur maximum..
        /// </summary>
        internal static string LabeledComboBox_LockComboSize_ArgumentException {
            get {
                return ResourceManager.GetString("LabeledComboBox_LockComboSize_ArgumentException", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une icône de type Icône semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon NoIcon {
            get {
                object obj = ResourceManager.GetObject("NoIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Recherche une icône de type Icône semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon OK {
            get {
                object obj = ResourceManager.GetObject("OK", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Open_Context {
            get {
                object obj = ResourceManager.GetObject("Open_Context", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Recherche une icône de type Icône semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon RedCross {
            get {
                object obj = ResourceManager.GetObject("RedCross", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Recherche une icône de type Icône semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
