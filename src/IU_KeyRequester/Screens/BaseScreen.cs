/*
 * Common base for the screens: a user control that keeps a reference to the main form and offers
 * two virtual hooks, SetParams for receiving values and Initialize for preparing the screen. Both
 * hooks are empty here, so a subclass overrides only the ones it needs.
 */
namespace IU_KeyRequester.Screens {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public class BaseScreen : System.Windows.Forms.UserControl {
        
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Set only by the protected constructor and null otherwise. Subclasses use it to reach the
        /// form, for example to change its AcceptButton.
        /// </summary>
        protected Dalrivex.Uploader.IU_KeyRequester.UI_KeyRequesterForm _parentForm;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // BaseScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseScreen";
            this.ResumeLayout(false);
        }
        #endregion
        
        /// <summary>
        /// Leaves _parentForm null and does not call InitializeComponent.
        /// </summary>
        public BaseScreen() {
        }
        
        protected BaseScreen(Dalrivex.Uploader.IU_KeyRequester.UI_KeyRequesterForm parentForm) {
            this.InitializeComponent();
            this._parentForm = parentForm;
        }
        
        public virtual void SetParams(params object[] p) {
        }
        
        public virtual void Initialize() {
        }
    }
}
