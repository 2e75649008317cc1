/*
 * Shows the VIN string passed to the constructor in a borderless dialog with no control box, which
 * closes only through its OK button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CAN_Engine_Config
{
    public class VINDlg : Form
    {
        private Button Ok_Button;
        private Label Result_Label;
        private Label label2;
        private System.ComponentModel.Container components;

        public VINDlg(string VINNum)
        {
            InitializeComponent();
            // Replaces the placeholder text; the label auto-sizes to the given string.
            Result_Label.Text = VINNum;
        }

        private void InitializeComponent()
        {
            this.Ok_Button = new Button();
            this.Result_Label = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.Ok_Button.BackColor = Color.DodgerBlue;
            this.Ok_Button.DialogResult = DialogResult.Cancel;
            this.Ok_Button.Location = new Point(111, 71);
            this.Ok_Button.Name = "Ok_Button";
            this.Ok_Button.Size = new Size(121, 33);
            this.Ok_Button.TabIndex = 5;
            this.Ok_Button.Text = "OK";
            this.Ok_Button.UseVisualStyleBackColor = false;
            this.Ok_Button.Click += new EventHandler(Ok_Button_Click);
            this.Result_Label.AutoSize = true;
            this.Result_Label.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.Result_Label.ForeColor = Color.Blue;
            this.Result_Label.Location = new Point(0x4f, 0x23);
            this.Result_Label.Name = "Result_Label";
            this.Result_Label.Size = new Size(0xc3, 20);
            this.Result_Label.TabIndex = 6;
            this.Result_Label.Text = "0123456789ABCDEFG";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.label2.ForeColor = Color.Blue;
            this.label2.Location = new Point(0x13, 0x23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x36, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "VIN : ";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            base.ClientSize = new Size(0x14e, 0x74);
            base.ControlBox = false;
            base.Controls.Add(this.label2);
            base.Controls.Add(this.Result_Label);
            base.Controls.Add(this.Ok_Button);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "VINDlg";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(VINDlg_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void Ok_Button_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void VINDlg_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
