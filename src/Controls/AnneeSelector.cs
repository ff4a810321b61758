using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GallaTor.Extensions;
using GallaTor.TimeDateHelpers;
using GallaTor.UI.Specialized;

namespace GallaTor.Winforms.KryptonToolkit.Controls {
    /// <summary>
    /// Sélecteur d'année
    /// </summary>
    [Designer(typeof (Design.AnneeSelectorDesigner)), DefaultEvent("AnneeChanged")]
    public sealed partial class AnneeSelector : KryptonUserControl {
        /// <summary>
        /// Ordre de tri des années
        /// </summary>
        private ListSortDirection _anneesSortDirection = ListSortDirection.Descending;
        /// <summary>
        /// Collection d'années
        /// </summary>
        private ReadOnlyAnneeCollection _colAnnees;
        /// <summary>
        /// Année actuelle
        /// </summary>
        private Annee _currentAnnee;
        /// <summary>
        /// Liste enabled
        /// </summary>
        private bool _listeEnabled = true;
        /// <summary>
        /// Drapeau d'opération graphique
        /// </summary>
        private bool _painting;
        /// <summary>
        /// Affichage du titre
        /// </summary>
        private bool _showLabel = true;
        /// <summary>
        /// Titre
        /// </summary>
        private string _titre = "Année";
        /// <summary>
        /// Drapeau d'opération de redimensionnement
        /// </summary>
        private bool _resizing;

        /// <summary>
        /// Evènement associé au changement d'année
        /// </summary>
        [Description("Evènement associé au changement d'année"), Category("Données"), Browsable(true)]
        public event EventHandler AnneeChanged;

        /// <summary>
        /// Evènement associé à la fin de l'initialisation de la liste des années
        /// </summary>
        [Description("Evènement associé à la fin de l'initialisation de la liste des années"), Category("Données"), Browsable(true)]
        public event EventHandler AnneesListInitialized;

        /// <summary>
        /// Constructeur
        /// </summary>
        public AnneeSelector() {
            InitializeComponent();
            // The height is matched to the combo before MajControl runs, so the first resize
            // starts from the combo's size.
            Height = cmbAnnee.Height;
            base.Enabled = true;
            MajControl();
            OnResize(new EventArgs());
        }

        /// <summary>
        /// Année sélectionnée
        /// </summary>
        [Browsable(false), Category("Données"), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Annee Annee {
            get { return _currentAnnee; }
            set {
                // A null value is ignored and leaves the selection as it is.
                if (value == null) return;
                cmbAnnee.SelectedValue = value.AnneeNumber;
                // The combo's own ValueChanged may already have updated the current year. The
                // comparison in OnAnneeChanged keeps this from raising the event twice.
                OnAnneeChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Ordre de tri des années
        /// </summary>
        [Category("Données"), Browsable(true), DefaultValue(typeof (ListSortDirection), "Descending"), Bindable(true)]
        public ListSortDirection AnneesSortDirection {
            get { return _anneesSortDirection; }
            set {
                _anneesSortDirection = value;
                // Changing the order reloads the current collection, which resets the
                // preselection. Before any fill, this loads an empty list.
                LoadAnnees(_colAnnees);
            }
        }

        /// <summary>
        /// Apparence des bords du contrôle
        /// </summary>
        [Category("Apparence"), Bindable(true), Browsable(true)]
        public new Padding Padding {
            get { return cmbAnnee.Padding; }
            set { cmbAnnee.Padding = value; }
        }

        /// <summary>
        /// Style d'affichage du texte de l'élément
        /// </summary>
        [Category("Apparence"), Bindable(true), Browsable(true), DefaultValue(typeof (Krypton.Toolkit.PaletteRelativeAlign), "Center")]
        public Krypton.Toolkit.PaletteRelativeAlign TextAlignement {
            get { return cmbAnnee.TextAlignement; }
            set { cmbAnnee.TextAlignement = value; }
        }

        /// <summary>
        /// Style d'affichage du font de l'élément
        /// </summary>
        [Category("Apparence"), Bindable(true), Browsable(true), DefaultValue(typeof (BackStyleType), "Form")]
        public new BackStyleType BackStyleType {
            get { return base.BackStyleType; }
            set {
                base.BackStyleType = value;
                MajControl();
            }
        }

        /// <summary>
        /// Utiliser ListeEnabled à la place de Enabled.
        /// </summary>
        [Obsolete("Utiliser ListeEnabled à la place de Enabled.")]
        public new bool Enabled {
            // This is kept only for compatibility. ListeEnabled is the property pushed to the
            // inner combo.
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Activation du contrôle
        /// </summary>
        [Category("Apparence"), Bindable(true), Browsable(true), DefaultValue(true)]
        public bool ListeEnabled {
            get { return _listeEnabled; }
            set {
                _listeEnabled = value;
                MajControl();
            }
        }

        /// <summary>
        /// Taille max
        /// </summary>
        [Bindable(false), Browsable(false)]
        public new Size MaximumSize {
            // This is read-only and hidden because OnResize always clears any maximum size.
            get { return base.MaximumSize; }
        }

        /// <summary>
        /// Taille min
        /// </summary>
        [Bindable(false), Browsable(false)]
        public new Size MinimumSize {
            // This is read-only and hidden because OnResize always clears any minimum size.
            get { return base.MinimumSize; }
        }

        /// <summary>
        /// Affichage du titre
        /// </summary>
        [Category("Apparence"), Bindable(true), Browsable(true), DefaultValue(true)]
        public bool ShowLabel {
            get { return _showLabel; }
            set {
                _showLabel = value;
                MajControl();
            }
        }

        /// <summary>
        /// Titre
        /// </summary>
        [Category("Apparence"), Bindable(true), Browsable(true), DefaultValue(typeof (string), "Année")]
        public string Titre {
            get { return _titre; }
            set {
                _titre = value;
                MajControl();
            }
        }

        /// <summary>
        /// Vider le contenu
        /// </summary>
        public void ClearAnnees() {
            // This reloads with null, which empties both the list and the stored collection.
            LoadAnnees(null);
        }

        /// <summary>
        /// Remplir
        /// </summary>
        /// <param name="anneeDebut">Année de début</param>
        public void FillAnnees(int anneeDebut) {
            FillAnnees(anneeDebut, false);
        }

        /// <summary>
        /// Remplir
        /// </summary>
        /// <param name="anneeDebut">Année de début</param>
        /// <param name="withSpecialAllAnnee">Ajout de l'élément spécial toutes les années</param>
        public void FillAnnees(int anneeDebut, bool withSpecialAllAnnee) {
            // The start year must lie between 100 and the current year. This overload always ends
            // at the year given by Annee.GetAnnees for a single start year.
            if (anneeDebut < 100 | anneeDebut > DateTime.Now.Year) {
                throw new ArgumentOutOfRangeException(CB_Winforms_Krypton_Controls.AnneeSelector_FillAnnees_ArgumentOutOfRangeException.ToFormatInvariant(DateTime.Now.Year));
            }

            var annees = Annee.GetAnnees(anneeDebut).ToList();
            if (withSpecialAllAnnee) {
                // The "all years" entry is appended here. Its place in the list comes from the
                // sort in LoadAnnees.
                annees.Add(Annee.SpecialAllAnnees);
            }
            LoadAnnees(annees);
        }

        /// <summary>
        /// Remplir
        /// </summary>
        /// <param name="anneeDebut">Année de début</param>
        /// <param name="anneeFin">Année de fin</param>
        public void FillAnnees(int anneeDebut, int anneeFin) {
            FillAnnees(anneeDebut, anneeFin, false);
        }

        /// <summary>
        /// Remplir
        /// </summary>
        /// <param name="anneeDebut">Année de début</param>
        /// <param name="anneeFin">Année de fin</param>
        /// <param name="withSpecialAllAnnee">Ajout de l'élément spécial toutes les années</param>
        public void FillAnnees(int anneeDebut, int anneeFin, bool withSpecialAllAnnee) {
            // The order of the bounds is checked before their range. For example, 2025 to 2020
            // fails on the order check even though both years are valid.
            if (anneeDebut > anneeFin) {
                throw new ArgumentOutOfRangeException(CB_Winforms_Krypton_Controls.AnneeSelector_FillAnnees_ArgumentOutOfRangeException_DebutSuperieurFin);
            }
            // Both bounds must lie between 100 and 9999.
            if (anneeDebut < 100 | anneeDebut > 9999) {
                throw new ArgumentOutOfRangeException(CB_Winforms_Krypton_Controls.AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Debut);
            }
            if (anneeFin < 100 | anneeFin > 9999) {
                throw new ArgumentOutOfRangeException(CB_Winforms_Krypton_Controls.AnneeSelector_FillAnnees_ArgumentOutOfRangeException_Fin);
            }

            var annees = Annee.GetAnnees(anneeDebut, anneeFin).ToList();
            if (withSpecialAllAnnee) {
                annees.Add(Annee.SpecialAllAnnees);
            }
            LoadAnnees(annees);
        }

        /// <summary>
        /// Remplir
        /// </summary>
        /// <param name="annees">Collection d'années</param>
        public void FillAnnees(IEnumerable<Annee> annees) {
            // An empty sequence is accepted and gives an empty list. Only null is rejected.
            ArgumentNullException.ThrowIfNull(annees);

            LoadAnnees(annees);
        }

        public new void Focus() {
            cmbAnnee.Focus();
        }

        /// <summary>
        /// Sélection du premier élément de la liste
        /// </summary>
        public void SelectFirstItem() {
            cmbAnnee.SelectFirstItem();
        }

        #region Fonctions dérivées

        /// <summary>
        /// Evènement associé au tracé du contrôle
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnPaint(PaintEventArgs e) {
            // Paint and resize each trigger the other, so both flags stop re-entry. Without them,
            // the resize called below would repaint and recurse.
            if (_painting || _resizing) {
                return;
            }

            _painting = true;
            base.OnPaint(e);
            // The combo width is set from the measured sample text, which is the widest year. The
            // extra 25 pixels leave room for the drop-down button. For example, a text 40 pixels
            // wide locks the combo at 65 pixels, both minimum and maximum.
            var size = e?.Graphics.MeasureString(CB_Winforms_Krypton_Controls.AnneeSelector_OnPaint_SampleText, Font);

            if (size != null) {
                var w = (int) size.Value.Width + 25;
                cmbAnnee.LockComboSize(w, w);
            }

            // This re-fits the control to the newly locked combo width. It is skipped while a
            // resize is under way.
            if (!_resizing) {
                OnResize(new EventArgs());
            }

            _painting = false;
        }

        /// <summary>
        /// Evènement associé au redimensionnement
        /// </summary>
        /// <param name="e">Parameters</param>
        protected override void OnResize(EventArgs e) {
            // Setting Width below raises OnResize again. This guard makes that nested call return
            // at once.
            if (_resizing) return;

            // Size limits inherited from the base class are cleared so they can never block the
            // forced size below.
            if (base.MinimumSize != Size.Empty) {
                base.MinimumSize = Size.Empty;
            }

            if (base.MaximumSize != Size.Empty) {
                base.MaximumSize = Size.Empty;
            }

            // The control's height always follows the combo height.
            if (Height != cmbAnnee.Height) {
                Height = cmbAnnee.Height;
            }

            // The width always follows the combo's minimum width. The flag is set only around the
            // assignment, so the nested resize is ignored.
            if (cmbAnnee.MinimumWidth != Width) {
                _resizing = true;
                Width = cmbAnnee.MinimumWidth;
                _resizing = false;
            }
            base.OnResize(e);
        }

        #endregion

        #region Evènements des objets internes

        /// <summary>
        /// Initialisation de la liste des années effectuée
        /// </summary>
        /// <param name="sender">Objet expéditeur</param>
        /// <param name="e">Arguments</param>
        private void CmbAnnee_ItemsListInitialized(object sender, EventArgs e) {
            OnAnneesListInitialized(new EventArgs());
        }

        /// <summary>
        /// Changement d'année liée au datasource
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void CmbAnnee_ValueChanged(object sender, EventArgs e) {
            OnAnneeChanged(new EventArgs());
        }

        #endregion

        #region Fonctions de travail

        /// <summary>
        /// Mise à jour des contrôles
        /// </summary>
        private void MajControl() {
            // This copies every stored setting onto the inner combo, then re-fits the size,
            // because label and title change the combo's dimensions.
            cmbAnnee.ShowLabel = _showLabel;
            cmbAnnee.Titre = _titre;
            cmbAnnee.ListeEnabled = _listeEnabled;
            cmbAnnee.BackStyleType = BackStyleType;
            OnResize(new EventArgs());
        }

        /// <summary>
        /// Chargement des années
        /// </summary>
        /// <param name="annees">Collection d'années</param>
        private void LoadAnnees(IEnumerable<Annee> annees) {
            // A null collection leaves the list empty. The stored collection is empty too, never
            // null, so a later re-sort can reload it.
            if (annees == null) {
                _colAnnees = new ReadOnlyAnneeCollection();
                cmbAnnee.Initialize(new IntegerComboItemCollection());
            } else {
                // The list is always sorted here by year number, whatever order the caller gave.
                // The "all years" entry is sorted with the rest by its own number.
                _colAnnees = _anneesSortDirection == ListSortDirection.Ascending ? new ReadOnlyAnneeCollection(annees.OrderBy(an => an.AnneeNumber).ToList()) : new ReadOnlyAnneeCollection(annees.OrderByDescending(an => an.AnneeNumber).ToList());
                var items = new IntegerComboItemCollection();
                foreach (var annee in _colAnnees) {
                    items.Add(annee.AnneeNumber, annee.Notation4Chiffres, annee);
                }

                var current = new Annee(DateTime.Now);
                // Preselection order: the "all years" entry comes first when it is present.
                // Otherwise the current year is chosen if it is in the list. Otherwise the combo
                // keeps its default selection.
                if (_colAnnees.Contains(Annee.SpecialAllAnnees)) {
                    cmbAnnee.Initialize(items, Annee.SpecialAllAnnees.AnneeNumber);
                } else if (_colAnnees.Contains(current)) {
                    cmbAnnee.Initialize(items, current.AnneeNumber);
                } else {
                    cmbAnnee.Initialize(items);
                }
            }
            // The child's settings and the control's size are reapplied after every reload.
            MajControl();
        }

        /// <summary>
        /// Evènement associé au changement d'année
        /// </summary>
        /// <param name="e">Argument</param>
        private void OnAnneeChanged(EventArgs e) {
            // AnneeChanged is raised only when the selected model differs from the one held
            // before. Re-selecting the same year therefore raises nothing.
            var backupCurrent = _currentAnnee;
            _currentAnnee = cmbAnnee.GiveSelectedModel<Annee>();
            if (backupCurrent != _currentAnnee) {
                AnneeChanged?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Evènement associé à la fin de l'initialisation de la liste des années
        /// </summary>
        /// <param name="e">Arguments</param>
        private void OnAnneesListInitialized(EventArgs e) {
            // AnneeChanged is raised before AnneesListInitialized, so handlers of the second event
            // run after those of the first.
            AnneeChanged?.Invoke(this, e);
            AnneesListInitialized?.Invoke(this, e);
        }

        #endregion
    }
}
