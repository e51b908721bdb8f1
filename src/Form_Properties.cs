/*
 * Reads or writes one printer parameter by number. Each click handler parses its text boxes, opens
 * device 0 into m_hHandle, makes one GetParameter or SetParameter call, and closes the handle.
 * myGetLastError reads its error text through that same field, so it is called while the handle is
 * still open. Bad input is caught before Open, so no printer call is made for it. A failed Open
 * returns before Close is reached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CardPrinterTest
{
    /// <summary>
    /// Reads and writes a printer parameter by its number. The calls are quick, so they run on the
    /// UI thread.
    /// </summary>
    public class Form_Properties : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox textBox_No;
        private TextBox textBox_Value;
        private Button button_Read;
        private Button button_Write;
        private Button button_Close;

        /// <summary>
        /// Set by Open in each click handler and read by myGetLastError; it is not cleared after
        /// Close, so it only means something between a handler's Open and Close.
        /// </summary>
        int m_hHandle;

        public Form_Properties()
        {
            InitializeComponent();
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox_No = new TextBox();
            this.textBox_Value = new TextBox();
            this.button_Read = new Button();
            this.button_Write = new Button();
            this.button_Close = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "파라미터 번호 :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "파라미터 값 :";
            // 
            // textBox_No
            // 
            this.textBox_No.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.textBox_No.Location = new Point(130, 14);
            this.textBox_No.Name = "textBox_No";
            this.textBox_No.Size = new Size(138, 22);
            this.textBox_No.TabIndex = 1;
            // 
            // textBox_Value
            // 
            this.textBox_Value.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.textBox_Value.Location = new Point(130, 46);
            this.textBox_Value.Name = "textBox_Value";
            this.textBox_Value.Size = new Size(138, 22);
            this.textBox_Value.TabIndex = 3;
            // 
            // button_Read
            // 
            this.button_Read.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Read.Location = new Point(30, 84);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new Size(103, 46);
            this.button_Read.TabIndex = 4;
            this.button_Read.Text = "읽기";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new EventHandler(this.button_Read_Click);
            // 
            // button_Write
            // 
            this.button_Write.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Write.Location = new Point(150, 84);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new Size(103, 46);
            this.button_Write.TabIndex = 5;
            this.button_Write.Text = "쓰기";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new EventHandler(this.button_Write_Click);
            // 
            // button_Close
            // 
            this.button_Close.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Close.Location = new Point(176, 146);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(92, 37);
            this.button_Close.TabIndex = 6;
            this.button_Close.Text = "닫기";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // Form_Properties
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(282, 197);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Write);
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.textBox_Value);
            this.Controls.Add(this.textBox_No);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "Form_Properties";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form_Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Same text as JOB_FWDownload.myGetLastError, read before Close.
        /// </summary>
        public string myGetLastError()
        {
            int ret = 0;
            // GetLastError writes at most 256 characters into this buffer, and the same size is
            // passed as the limit.
            StringBuilder strError = new StringBuilder(256);

            ret = API_SISS.GetLastError(m_hHandle, strError, 256);

            // X02 gives at least two uppercase hex digits: code 16 with the text "Printer not
            // connected" becomes "Error Code : 0x10 ( Printer not connected )".
            return string.Format("Error Code : 0x{0:X02} ( {1} )", ret, strError);
        }

        //==============================[Control Event]==============================//

        private void button_Read_Click(object sender, EventArgs e)
        {
            int nNo = 0;
            // Four bytes hold the one Int32 that BitConverter.ToInt32 decodes below.
            byte[] byParam = new byte[4];

            // TryParse fails on empty text or text such as "x", so no handle is opened for input
            // that isn't a number.
            if (!int.TryParse(textBox_No.Text, out nNo))
            {
                MessageBox.Show("Input Parameter Number");
                return;
            }

            // The box is cleared before any printer call, so a failed Open or GetParameter leaves
            // it empty rather than showing the previous value.
            textBox_Value.Text = "";

            if (API_SISS.Open(0, out m_hHandle) == (int)Return.Fail)
            {
                MessageBox.Show(myGetLastError(), "파라미터");
                return;
            }

            // The value comes back little-endian, the form SetParameter takes.
            if (API_SISS.GetParameter(m_hHandle, nNo, byParam, byParam.Length) == (int)Return.Fail)
                MessageBox.Show(myGetLastError(), "파라미터");
            else
                textBox_Value.Text = BitConverter.ToInt32(byParam, 0).ToString();

            // Reached after both a successful and a failed GetParameter, so the handle is closed
            // either way once the error text has been read.
            API_SISS.Close(m_hHandle);
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
            int nNo = 0;
            int nValue = 0;

            if (!int.TryParse(textBox_No.Text, out nNo))
            {
                MessageBox.Show("Input Parameter Number");
                return;
            }

            // Both fields are checked before Open, so a bad number or value makes no printer call
            // at all.
            if (!int.TryParse(textBox_Value.Text, out nValue))
            {
                MessageBox.Show("Input Parameter Value");
                return;
            }

            if (API_SISS.Open(0, out m_hHandle) == (int)Return.Fail)
            {
                MessageBox.Show(myGetLastError(), "파라미터");
                return;
            }

            // SetParameter takes the int itself, while GetParameter fills a byte buffer.
            if (API_SISS.SetParameter(m_hHandle, nNo, nValue) == (int)Return.Fail)
                MessageBox.Show(myGetLastError(), "파라미터");
            else
                MessageBox.Show("쓰기 성공", "파라미터");

            API_SISS.Close(m_hHandle);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
