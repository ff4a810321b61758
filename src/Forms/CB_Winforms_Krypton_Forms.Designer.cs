namespace GallaTor.Winforms.KryptonToolkit.Forms {
using System.ComponentModel;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Resources.Tools;
using System.Runtime.CompilerServices;
    
    
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    #pragma warning disable 1591
    internal class CB_Winforms_Krypton_Forms {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal CB_Winforms_Krypton_Forms() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms", typeof(CB_Winforms_Krypton_Forms).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static global::System.Drawing.Icon Ajout {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Ajout", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static string BaseForm_Banner_Default_Text {
            get {
                return ResourceManager.GetString("BaseForm_Banner_Default_Text", resourceCulture);
            }
        }
        internal static string BaseForm_Banner_Default_Title {
            get {
                return ResourceManager.GetString("BaseForm_Banner_Default_Title", resourceCulture);
            }
        }
        internal static string BaseForm_Status_FormName {
            get {
                return ResourceManager.GetString("BaseForm_Status_FormName", resourceCulture);
            }
        }
        internal static string BasePrintEtat_Form_Load_NoPrinter_Message {
            get {
                return ResourceManager.GetString("BasePrintEtat_Form_Load_NoPrinter_Message", resourceCulture);
            }
        }
        internal static string BasePrintEtat_Form_Load_NoPrinter_Title {
            get {
                return ResourceManager.GetString("BasePrintEtat_Form_Load_NoPrinter_Title", resourceCulture);
            }
        }
        internal static global::System.Drawing.Icon Cadenas {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Cadenas", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Cancel {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static string ChoosePrinterDialog_Form_Load_NoPrinter_Message {
            get {
                return ResourceManager.GetString("ChoosePrinterDialog_Form_Load_NoPrinter_Message", resourceCulture);
            }
        }
        internal static string ChoosePrinterDialog_Form_Load_NoPrinter_Title {
            get {
                return ResourceManager.GetString("ChoosePrinterDialog_Form_Load_NoPrinter_Title", resourceCulture);
            }
        }
        internal static global::System.Drawing.Icon CroixRouge {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("CroixRouge", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon DangerJaune {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("DangerJaune", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon DangerRouge {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("DangerRouge", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Disquette {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Disquette", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap FileBroken {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("FileBroken", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Icon Import {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Import", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Imprime {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Imprime", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Information {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Information", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Loupe {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Loupe", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap Ok {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Ok", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Icon Ouvrir {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Ouvrir", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Processing {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Processing", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon Sablier {
            get {
                object obj = global::GallaTor.Winforms.KryptonToolkit.Forms.CB_Winforms_Krypton_Forms.ResourceManager.GetObject("Sablier", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
    #pragma warning restore 1591
}
