using GallaTor.Hosting;
using GallaTor.Winforms.Core;
using Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GallaTor.Winforms.KryptonToolkit.Forms
{
    /// <summary>
    /// Base pour les fenêtres utilisant une <see cref="System.IServiceProvider"/> pour l'injection de dépendance.
    /// </summary>
    /// <seealso cref="Form" />
    public class ExtendedKryptonForm : KryptonForm
    {
        #region Private Fields

        /// <summary>
        /// The service provider
        /// </summary>
        private readonly IServiceProvider _serviceProvider;

        /// <summary>
        /// Indicates if the enclosing form is in design mode.
        /// </summary>
        private readonly bool _isDesignerHosted;

        /// <summary>
        /// Guards against running AdditionnalDispose twice when Dispose is called more than once.
        /// </summary>
        private bool _disposed = false;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedKryptonForm"/> class.
        /// </summary>
        public ExtendedKryptonForm()
        {
            // Design mode is evaluated once at construction and cached; IsDesignerHosted is used
            // instead of DesignMode, which the class marks as unreliable.
            this._isDesignerHosted = DesignModeHelper.EvaluateControlDesignMode(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedKryptonForm"/> class.
        /// </summary>
        /// <param name="provider">The service provider.</param>
        protected ExtendedKryptonForm(IServiceProvider provider)
        {
            this._isDesignerHosted = DesignModeHelper.EvaluateControlDesignMode(this);

            // The provider may be null; HasDIServices lets derived forms check without triggering
            // the exception in Services.
            this._serviceProvider = provider;
        }

        #endregion Public Constructors

        #region Protected Properties
        /// <summary>
        /// Gets a value indicating whether the control is in design mode.
        /// </summary>
        /// <value><c>true</c> if this instance is designer hosted; otherwise, <c>false</c>.</value>
        protected bool IsDesignerHosted => _isDesignerHosted;

        /// <summary>
        /// Gets the application services provider.
        /// </summary>
        /// <value>The services.</value>
        protected IServiceProvider Services
        {
            get
            {
                // In the designer no provider is supplied, so the null check is skipped and null
                // is returned instead of throwing.
                if (!this.IsDesignerHosted)
                {
                    // Outside the designer a missing provider throws, naming the concrete form
                    // type to show which form was built without one.
                    DIMissingInitialisationException.ThrowIfNull(this._serviceProvider, this.GetType().FullName);
                }

                return this._serviceProvider;
            }
        }

        /// <summary>
        /// Indique si l'instance courante a accès au fournisseur d'injection de dépendance.
        /// </summary>
        /// <value><c>true</c> if this instance has di services; otherwise, <c>false</c>.</value>
        protected bool HasDIServices => this._serviceProvider is not null;

        #endregion Protected Properties

        /// <summary>
        /// Gets a value indicating whether the <see cref="Component"/> is currently in design mode.
        /// </summary>
        /// <value><c>true</c> si la composante courante est en mode conception sinon, <c>false</c>.</value>
        [Obsolete("Ne pas utiliser cette propriété car elle ne fonctionne pas à tous les coups, utilisez plutôt la propriété 'IsDesignerHosted'.")]
        protected bool DesignMode
        {
            get => base.DesignMode;
        }
        #region Methods

        /// <summary>
        /// Additionnal to the dispose method.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only
        /// unmanaged resources.
        /// </param>
        protected virtual void AdditionnalDispose(bool disposing)
        {
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c>
        /// to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Once disposed, neither the hook nor base.Dispose runs again.
            if (this._disposed)
            {
                return;
            }

            // Derived forms release their own resources here, before the base form tears down its
            // controls.
            this.AdditionnalDispose(disposing);

            this._disposed = true;

            base.Dispose(disposing);
        }

        #endregion Methods
    }
}
