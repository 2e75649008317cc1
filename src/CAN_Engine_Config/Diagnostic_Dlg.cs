/*
 * Builds a fixed-size dialog whose one bold label lists the unit's diagnostic reply as text, one
 * reading per line, and whose button closes it. The constructor must call InitializeComponent
 * before setting the label text, because the label only exists afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CAN_Engine_Config
{
    /// <summary>
    /// Shows the unit's diagnostic reply: the same seven bytes that TestDiagnosticsShow draws on
    /// the main form, as text.
    /// </summary>
    public class Diagnostic_Dlg : Form
    {
        private Button Ok_Button;
        private Label Result_Label;

        public Diagnostic_Dlg(byte LastCommStatus, byte LastOBDCommStatus, byte LastErrors, byte Ignition_State, byte GPS_Ignition, byte Analog_Ignition_High, byte Analog_Ignition_Low)
        {
            InitializeComponent();

            // Bits 0 to 3 of LastCommStatus and bits 0 and 1 of LastOBDCommStatus each read On or
            // Off, and any nonzero LastErrors reads Yes. Ignition_State 0 is off, 1 is on, and any
            // other value is unknown. The analog reading joins two bytes big-endian: High 1 and
            // Low 44 give 256 + 44 = 300.
            Result_Label.Text =
                "CAN Bus Communication : " + On_Off((LastCommStatus & 1) > 0) + Environment.NewLine +
                "J1708 Communication : " + On_Off((LastCommStatus & 2) > 0) + Environment.NewLine +
                "OBD Communication : " + On_Off((LastCommStatus & 4) > 0) + Environment.NewLine +
                "Minus Detection : " + On_Off((LastCommStatus & 8) > 0) + Environment.NewLine +
                "OBD CAN Bus : " + On_Off((LastOBDCommStatus & 1) > 0) + Environment.NewLine +
                "OBD K-Line : " + On_Off((LastOBDCommStatus & 2) > 0) + Environment.NewLine +
                "Errors : " + (LastErrors > 0 ? "Yes" : "No") + Environment.NewLine +
                (Ignition_State == 0 ? "Ignition Is Off" : (Ignition_State == 1 ? "Ignition Is On" : "Ignition Is Unknown(Wait For Debounce Time..)")) + Environment.NewLine +
                (GPS_Ignition == 0 ? "Gps Ign Is Off" : "Gps Ign Is On") + Environment.NewLine +
                "Analog Ignition : " + Convert.ToString(Analog_Ignition_High << 8 | Analog_Ignition_Low);
        }

        private static string On_Off(bool On)
        {
            return On ? "On" : "Off";
        }

        private void InitializeComponent()
        {
            this.Ok_Button = new Button();
            this.Result_Label = new Label();
            this.SuspendLayout();
            this.Ok_Button.BackColor = Color.DodgerBlue;
            this.Ok_Button.DialogResult = DialogResult.Cancel;
            this.Ok_Button.Location = new Point(111, 200);
            this.Ok_Button.Name = "Ok_Button";
            this.Ok_Button.Size = new Size(121, 33);
            this.Ok_Button.Text = "OK";
            this.Ok_Button.UseVisualStyleBackColor = false;
            this.Ok_Button.Click += new EventHandler(Ok_Button_Click);
            this.Result_Label.AutoSize = true;
            this.Result_Label.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.Result_Label.ForeColor = Color.Blue;
            this.Result_Label.Location = new Point(19, 15);
            this.Result_Label.Name = "Result_Label";
            this.BackColor = Color.Silver;
            base.ClientSize = new Size(0x14e, 245);
            base.Controls.Add(this.Result_Label);
            base.Controls.Add(this.Ok_Button);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Diagnostic_Dlg";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "Diagnostic";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void Ok_Button_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
