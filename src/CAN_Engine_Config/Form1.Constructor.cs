/*
 * Builds the form's designer-made controls, disposes the form if that setup throws, and provides a
 * helper that disposes the components container when one exists.
 */
using System.Windows.Forms;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                // Reached only when InitializeComponent threw; the exception still propagates
                // after the form is disposed.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
    }
}
