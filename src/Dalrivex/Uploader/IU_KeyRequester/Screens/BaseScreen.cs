using System.Windows.Forms;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Model;

namespace Dalrivex.Uploader.IU_KeyRequester.Screens
{
    /// <summary>
    /// Base class for screens. Implances methods which should be implemented in each derived class.
    /// </summary>
    public partial class BaseScreen : UserControl
    {
        /// <summary>
        /// Pointer to parent form (KeyRequester form).
        /// </summary>
        protected UI_KeyRequesterForm _parentForm;

        /// <summary>
        /// Constructor used only for forms designer.
        /// </summary>
        public BaseScreen()
        {
            
        }

        /// <summary>
        /// Constructor using to initialize base screen class.
        /// </summary>
        /// <param name="parentForm"></param>
        protected BaseScreen(UI_KeyRequesterForm parentForm)
        {
            // Runs the base control's scaling setup before the derived constructor runs its own
            // InitializeComponent.
            InitializeComponent();
            // Derived screens use this to switch screens, close the window or set the accept
            // button. With the designer constructor it stays null.
            _parentForm = parentForm;
        }

        /// <summary>
        /// Using for delivery parameters to screens.
        /// </summary>
        /// <param name="p">Parameters to the screen.</param>
        public virtual void SetParams(object[] p)
        {

        }

        /// <summary>
        /// Nedded if particular screen need additional initializing.
        /// </summary>
        public virtual void Initialize()
        {
            
        }
    }
}
