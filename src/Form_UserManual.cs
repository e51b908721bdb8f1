/*
 * Shows a multiline, read-only text box filled from UserManual.txt in the application base folder,
 * with a Close button. The constructor first builds the controls, then Initialize loads the file
 * into them. A missing file is reported inside the text box instead of in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CardPrinterTest
{
    /// <summary>
    /// Shows the user manual, UserManual.txt beside the program, read-only.
    /// </summary>
    public class Form_UserManual : Form
    {
        private IContainer components;
        private TextBox textBox_Manual;
        private Button button_Close;

        public Form_UserManual()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it writes to textBox_Manual, which exists
            // only after that call.
            Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox_Manual = new TextBox();
            this.button_Close = new Button();
            this.SuspendLayout();
            // 
            // textBox_Manual
            // 
            this.textBox_Manual.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.textBox_Manual.Location = new Point(12, 12);
            this.textBox_Manual.Multiline = true;
            this.textBox_Manual.Name = "textBox_Manual";
            this.textBox_Manual.ReadOnly = true;
            this.textBox_Manual.ScrollBars = ScrollBars.Vertical;
            this.textBox_Manual.Size = new Size(560, 480);
            this.textBox_Manual.TabIndex = 1;
            // 
            // button_Close
            // 
            this.button_Close.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Close.Location = new Point(480, 504);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(92, 37);
            this.button_Close.TabIndex = 0;
            this.button_Close.Text = "닫기";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // Form_UserManual
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 553);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.textBox_Manual);
            this.MaximizeBox = false;
            this.Name = "Form_UserManual";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form_UserManual";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Initialize()
        {
            // The program's folder, also when the form runs inside another process.
            String strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserManual.txt");

            if (!File.Exists(strPath))
            {
                // For example, a missing manual shows "No Exist File : " followed by the full path
                // that was tried, so the user sees where it was looked for.
                textBox_Manual.Text = String.Format("No Exist File : {0}", strPath);
                return;
            }

            // Assigning Lines keeps each line of the file as one line in the box; ReadAllLines
            // picks the encoding from a byte order mark and uses UTF-8 otherwise.
            textBox_Manual.Lines = File.ReadAllLines(strPath);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
