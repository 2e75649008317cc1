/*
 * A minimal form: InitializeComponent creates a component container and sets size, title, padding
 * and scaling. Dispose releases that container through DisposeComponents before the base form, and
 * the constructor disposes the form if initialization throws.
 */
namespace CAN_Engine_Config {
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class MyForm : Form {
        private IContainer components;

        public MyForm() {
            bool Initialized = false;
            try {
                this.InitializeComponent();
                Initialized = true;
            }
            finally {
                // Initialized is set only after InitializeComponent returns, so this dispose runs
                // only when initialization threw partway.
                if (!Initialized) {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents() {
            IContainer container = this.components;
            // components is null when InitializeComponent threw before creating it.
            if (container != null) {
                container.Dispose();
            }
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.Size = new Size(300, 300);
            this.Text = "MyForm";
            this.Padding = new Padding(0);
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    // The finally ensures base disposal runs even if disposing the container
                    // throws.
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}
