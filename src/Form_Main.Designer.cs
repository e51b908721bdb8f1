namespace CardPrinterTest
{
    partial class Form_Main
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox_Trace;
        private System.Windows.Forms.Button button_CardFeedTest;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_FlipOverTest;
        private System.Windows.Forms.Button button_TphLife;
        private System.Windows.Forms.Button button_PrinterStatus;
        private System.Windows.Forms.Button button_OpenIni_New;
        private System.Windows.Forms.Button button_CardPassReset;
        private System.Windows.Forms.Button button_RibbonReset;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_LoopCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButton_Printing_Spool;
        private System.Windows.Forms.RadioButton radioButton_Printing_Api;
        private System.Windows.Forms.Button button_Printing_Res1;
        private System.Windows.Forms.Button button_Printing_Select;
        private System.Windows.Forms.Button button_Printing_Res6;
        private System.Windows.Forms.Button button_Printing_Res5;
        private System.Windows.Forms.Button button_Printing_Res4;
        private System.Windows.Forms.Button button_Printing_Res3;
        private System.Windows.Forms.Button button_Printing_Res2;
        private System.Windows.Forms.Label label_LoopCount;
        private System.Windows.Forms.Button button_OpenIni_Old;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_KioskUIType;
        private System.Windows.Forms.ListView listView_ProgramVersionInfo;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListView listView_ProgramSync;
        private System.Windows.Forms.Button button_ProgramSync;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ListView listView_PrinterStatus;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button button_PhoneBook;
        private System.Windows.Forms.Button button_LoopStop;
        private System.Windows.Forms.Button button_UserManual;
        private System.Windows.Forms.Button button_FWDownload;
        private System.Windows.Forms.Button button_Parameter;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.textBox_Trace = new System.Windows.Forms.TextBox();
            this.button_CardFeedTest = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_RibbonReset = new System.Windows.Forms.Button();
            this.button_TphLife = new System.Windows.Forms.Button();
            this.button_CardPassReset = new System.Windows.Forms.Button();
            this.button_OpenIni_Old = new System.Windows.Forms.Button();
            this.button_PrinterStatus = new System.Windows.Forms.Button();
            this.button_OpenIni_New = new System.Windows.Forms.Button();
            this.button_FlipOverTest = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_LoopStop = new System.Windows.Forms.Button();
            this.textBox_LoopCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_LoopCount = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_Printing_Select = new System.Windows.Forms.Button();
            this.button_Printing_Res6 = new System.Windows.Forms.Button();
            this.button_Printing_Res5 = new System.Windows.Forms.Button();
            this.button_Printing_Res4 = new System.Windows.Forms.Button();
            this.button_Printing_Res3 = new System.Windows.Forms.Button();
            this.button_Printing_Res2 = new System.Windows.Forms.Button();
            this.button_Printing_Res1 = new System.Windows.Forms.Button();
            this.radioButton_Printing_Spool = new System.Windows.Forms.RadioButton();
            this.radioButton_Printing_Api = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.listView_ProgramVersionInfo = new System.Windows.Forms.ListView();
            this.label_KioskUIType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button_ProgramSync = new System.Windows.Forms.Button();
            this.listView_ProgramSync = new System.Windows.Forms.ListView();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.listView_PrinterStatus = new System.Windows.Forms.ListView();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button_PhoneBook = new System.Windows.Forms.Button();
            this.button_UserManual = new System.Windows.Forms.Button();
            this.button_FWDownload = new System.Windows.Forms.Button();
            this.button_Parameter = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Trace
            // 
            this.textBox_Trace.Location = new System.Drawing.Point(14, 48);
            this.textBox_Trace.Multiline = true;
            this.textBox_Trace.Name = "textBox_Trace";
            this.textBox_Trace.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Trace.Size = new System.Drawing.Size(619, 152);
            this.textBox_Trace.TabIndex = 1;
            // 
            // button_CardFeedTest
            // 
            this.button_CardFeedTest.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_CardFeedTest.Location = new System.Drawing.Point(14, 20);
            this.button_CardFeedTest.Name = "button_CardFeedTest";
            this.button_CardFeedTest.Size = new System.Drawing.Size(154, 33);
            this.button_CardFeedTest.TabIndex = 0;
            this.button_CardFeedTest.Text = "CARD FEED TEST";
            this.button_CardFeedTest.UseVisualStyleBackColor = true;
            this.button_CardFeedTest.Click += new System.EventHandler(this.button_CardFeedTest_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_RibbonReset);
            this.groupBox1.Controls.Add(this.button_TphLife);
            this.groupBox1.Controls.Add(this.button_CardPassReset);
            this.groupBox1.Location = new System.Drawing.Point(12, 456);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 136);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "4. 포토티켓 프린터 기능 점검";
            // 
            // button_RibbonReset
            // 
            this.button_RibbonReset.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_RibbonReset.Location = new System.Drawing.Point(14, 20);
            this.button_RibbonReset.Name = "button_RibbonReset";
            this.button_RibbonReset.Size = new System.Drawing.Size(154, 33);
            this.button_RibbonReset.TabIndex = 0;
            this.button_RibbonReset.Text = "RIBBON RESET";
            this.button_RibbonReset.UseVisualStyleBackColor = true;
            this.button_RibbonReset.Click += new System.EventHandler(this.button_RibbonReset_Click);
            // 
            // button_TphLife
            // 
            this.button_TphLife.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_TphLife.Location = new System.Drawing.Point(14, 92);
            this.button_TphLife.Name = "button_TphLife";
            this.button_TphLife.Size = new System.Drawing.Size(154, 33);
            this.button_TphLife.TabIndex = 2;
            this.button_TphLife.Text = "TPH LIFE";
            this.button_TphLife.UseVisualStyleBackColor = true;
            this.button_TphLife.Click += new System.EventHandler(this.button_TphLife_Click);
            // 
            // button_CardPassReset
            // 
            this.button_CardPassReset.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_CardPassReset.Location = new System.Drawing.Point(209, 20);
            this.button_CardPassReset.Name = "button_CardPassReset";
            this.button_CardPassReset.Size = new System.Drawing.Size(154, 33);
            this.button_CardPassReset.TabIndex = 1;
            this.button_CardPassReset.Text = "CARD PASS RESET";
            this.button_CardPassReset.UseVisualStyleBackColor = true;
            this.button_CardPassReset.Click += new System.EventHandler(this.button_CardPassReset_Click);
            // 
            // button_OpenIni_Old
            // 
            this.button_OpenIni_Old.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_OpenIni_Old.Location = new System.Drawing.Point(215, 20);
            this.button_OpenIni_Old.Name = "button_OpenIni_Old";
            this.button_OpenIni_Old.Size = new System.Drawing.Size(154, 33);
            this.button_OpenIni_Old.TabIndex = 1;
            this.button_OpenIni_Old.Text = "OPEN INI (구UI)";
            this.button_OpenIni_Old.UseVisualStyleBackColor = true;
            this.button_OpenIni_Old.Click += new System.EventHandler(this.button_OpenIni_Old_Click);
            // 
            // button_PrinterStatus
            // 
            this.button_PrinterStatus.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_PrinterStatus.Location = new System.Drawing.Point(599, 112);
            this.button_PrinterStatus.Name = "button_PrinterStatus";
            this.button_PrinterStatus.Size = new System.Drawing.Size(154, 33);
            this.button_PrinterStatus.TabIndex = 1;
            this.button_PrinterStatus.Text = "PRINTER STATUS";
            this.button_PrinterStatus.UseVisualStyleBackColor = true;
            this.button_PrinterStatus.Click += new System.EventHandler(this.button_PrinterStatus_Click);
            // 
            // button_OpenIni_New
            // 
            this.button_OpenIni_New.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_OpenIni_New.Location = new System.Drawing.Point(14, 20);
            this.button_OpenIni_New.Name = "button_OpenIni_New";
            this.button_OpenIni_New.Size = new System.Drawing.Size(154, 33);
            this.button_OpenIni_New.TabIndex = 0;
            this.button_OpenIni_New.Text = "OPEN INI (신UI)";
            this.button_OpenIni_New.UseVisualStyleBackColor = true;
            this.button_OpenIni_New.Click += new System.EventHandler(this.button_OpenIni_New_Click);
            // 
            // button_FlipOverTest
            // 
            this.button_FlipOverTest.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_FlipOverTest.Location = new System.Drawing.Point(215, 20);
            this.button_FlipOverTest.Name = "button_FlipOverTest";
            this.button_FlipOverTest.Size = new System.Drawing.Size(154, 33);
            this.button_FlipOverTest.TabIndex = 1;
            this.button_FlipOverTest.Text = "FLIPOVER TEST";
            this.button_FlipOverTest.UseVisualStyleBackColor = true;
            this.button_FlipOverTest.Click += new System.EventHandler(this.button_FlipOverTest_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_LoopStop);
            this.groupBox2.Controls.Add(this.textBox_Trace);
            this.groupBox2.Controls.Add(this.textBox_LoopCount);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label_LoopCount);
            this.groupBox2.Location = new System.Drawing.Point(12, 750);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(648, 211);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "8. 반복 설정 및 출력 메시지";
            // 
            // button_LoopStop
            // 
            this.button_LoopStop.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_LoopStop.Location = new System.Drawing.Point(541, 12);
            this.button_LoopStop.Name = "button_LoopStop";
            this.button_LoopStop.Size = new System.Drawing.Size(92, 30);
            this.button_LoopStop.TabIndex = 9;
            this.button_LoopStop.Text = "STOP";
            this.button_LoopStop.UseVisualStyleBackColor = true;
            this.button_LoopStop.Click += new System.EventHandler(this.button_LoopStop_Click);
            // 
            // textBox_LoopCount
            // 
            this.textBox_LoopCount.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBox_LoopCount.Location = new System.Drawing.Point(426, 12);
            this.textBox_LoopCount.Multiline = true;
            this.textBox_LoopCount.Name = "textBox_LoopCount";
            this.textBox_LoopCount.Size = new System.Drawing.Size(100, 30);
            this.textBox_LoopCount.TabIndex = 0;
            this.textBox_LoopCount.Text = "1";
            this.textBox_LoopCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_LoopCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_LoopCount_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(254, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "LOOP COUNT";
            // 
            // label_LoopCount
            // 
            this.label_LoopCount.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_LoopCount.Location = new System.Drawing.Point(364, 17);
            this.label_LoopCount.Name = "label_LoopCount";
            this.label_LoopCount.Size = new System.Drawing.Size(57, 23);
            this.label_LoopCount.TabIndex = 3;
            this.label_LoopCount.Text = "0 /";
            this.label_LoopCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_CardFeedTest);
            this.groupBox3.Controls.Add(this.button_FlipOverTest);
            this.groupBox3.Location = new System.Drawing.Point(396, 456);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(384, 66);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "5. 포토티켓 프린터 기능 점검 (반복 가능)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_Printing_Select);
            this.groupBox4.Controls.Add(this.button_Printing_Res6);
            this.groupBox4.Controls.Add(this.button_Printing_Res5);
            this.groupBox4.Controls.Add(this.button_Printing_Res4);
            this.groupBox4.Controls.Add(this.button_Printing_Res3);
            this.groupBox4.Controls.Add(this.button_Printing_Res2);
            this.groupBox4.Controls.Add(this.button_Printing_Res1);
            this.groupBox4.Controls.Add(this.radioButton_Printing_Spool);
            this.groupBox4.Controls.Add(this.radioButton_Printing_Api);
            this.groupBox4.Location = new System.Drawing.Point(12, 598);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(768, 146);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "7. 포토티켓 프린터 인쇄 점검 (반복 가능)";
            // 
            // button_Printing_Select
            // 
            this.button_Printing_Select.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_Printing_Select.Location = new System.Drawing.Point(678, 20);
            this.button_Printing_Select.Name = "button_Printing_Select";
            this.button_Printing_Select.Size = new System.Drawing.Size(75, 115);
            this.button_Printing_Select.TabIndex = 8;
            this.button_Printing_Select.Text = "SELECT IMAGE";
            this.button_Printing_Select.UseVisualStyleBackColor = true;
            this.button_Printing_Select.Click += new System.EventHandler(this.button_Printing_Select_Click);
            // 
            // button_Printing_Res6
            // 
            this.button_Printing_Res6.Image = ((System.Drawing.Image)(resources.GetObject("button_Printing_Res6.Image")));
            this.button_Printing_Res6.Location = new System.Drawing.Point(588, 20);
            this.button_Printing_Res6.Name = "button_Printing_Res6";
            this.button_Printing_Res6.Size = new System.Drawing.Size(75, 115);
            this.button_Printing_Res6.TabIndex = 7;
            this.button_Printing_Res6.UseVisualStyleBackColor = true;
            this.button_Printing_Res6.Click += new System.EventHandler(this.button_Printing_Res6_Click);
            // 
            // button_Printing_Res5
            // 
            this.button_Printing_Res5.Image = ((System.Drawing.Image)(resources.GetObject("button_Printing_Res5.Image")));
            this.button_Printing_Res5.Location = new System.Drawing.Point(495, 20);
            this.button_Printing_Res5.Name = "button_Printing_Res5";
            this.button_Printing_Res5.Size = new System.Drawing.Size(75, 115);
            this.button_Printing_Res5.TabIndex = 6;
            this.button_Printing_Res5.UseVisualStyleBackColor = true;
            this.button_Printing_Res5.Click += new System.EventHandler(this.button_Printing_Res5_Click);
            // 
            // button_Printing_Res4
            // 
            this.button_Printing_Res4.Image = ((System.Drawing.Image)(resources.GetObject("button_Printing_Res4.Image")));
            this.button_Printing_Res4.Location = new System.Drawing.Point(405, 20);
            this.button_Printing_Res4.Name = "button_Printing_Res4";
            this.button_Printing_Res4.Size = new System.Drawing.Size(75, 115);
            this.button_Printing_Res4.TabIndex = 5;
            this.button_Printing_Res4.UseVisualStyleBackColor = true;
            this.button_Printing_Res4.Click += new System.EventHandler(this.button_Printing_Res4_Click);
            // 
            // button_Printing_Res3
            // 
            this.button_Printing_Res3.Image = ((System.Drawing.Image)(resources.GetObject("button_Printing_Res3.Image")));
            this.button_Printing_Res3.Location = new System.Drawing.Point(318, 20);
            this.button_Printing_Res3.Name = "button_Printing_Res3";
            this.button_Printing_Res3.Size = new System.Drawing.Size(75, 115);
            this.button_Printing_Res3.TabIndex = 4;
            this.button_Printing_Res3.UseVisualStyleBackColor = true;
            this.button_Printing_Res3.Click += new System.EventHandler(this.button_Printing_Res3_Click);
            // 
            // button_Printing_Res2
            // 
            this.button_Printing_Res2.Image = ((System.Drawing.Image)(resources.GetObject("button_Printing_Res2.Image")));
            this.button_Printing_Res2.Location = new System.Drawing.Point(228, 20);
            this.button_Printing_Res2.Name = "button_Printing_Res2";
            this.button_Printing_Res2.Size = new System.Drawing.Size(75, 115);
            this.button_Printing_Res2.TabIndex = 3;
            this.button_Printing_Res2.UseVisualStyleBackColor = true;
            this.button_Printing_Res2.Click += new System.EventHandler(this.button_Printing_Res2_Click);
            // 
            // button_Printing_Res1
            // 
            this.button_Printing_Res1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Printing_Res1.Image = ((System.Drawing.Image)(resources.GetObject("button_Printing_Res1.Image")));
            this.button_Printing_Res1.Location = new System.Drawing.Point(138, 21);
            this.button_Printing_Res1.Name = "button_Printing_Res1";
            this.button_Printing_Res1.Size = new System.Drawing.Size(75, 115);
            this.button_Printing_Res1.TabIndex = 2;
            this.button_Printing_Res1.UseVisualStyleBackColor = true;
            this.button_Printing_Res1.Click += new System.EventHandler(this.button_Printing_Res1_Click);
            // 
            // radioButton_Printing_Spool
            // 
            this.radioButton_Printing_Spool.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_Printing_Spool.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radioButton_Printing_Spool.Location = new System.Drawing.Point(14, 86);
            this.radioButton_Printing_Spool.Name = "radioButton_Printing_Spool";
            this.radioButton_Printing_Spool.Size = new System.Drawing.Size(114, 50);
            this.radioButton_Printing_Spool.TabIndex = 1;
            this.radioButton_Printing_Spool.Text = "DRIVER (구UI)";
            this.radioButton_Printing_Spool.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_Printing_Spool.UseVisualStyleBackColor = true;
            // 
            // radioButton_Printing_Api
            // 
            this.radioButton_Printing_Api.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_Printing_Api.Checked = true;
            this.radioButton_Printing_Api.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radioButton_Printing_Api.Location = new System.Drawing.Point(14, 20);
            this.radioButton_Printing_Api.Name = "radioButton_Printing_Api";
            this.radioButton_Printing_Api.Size = new System.Drawing.Size(114, 51);
            this.radioButton_Printing_Api.TabIndex = 0;
            this.radioButton_Printing_Api.TabStop = true;
            this.radioButton_Printing_Api.Text = "API (신UI)";
            this.radioButton_Printing_Api.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_Printing_Api.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.listView_ProgramVersionInfo);
            this.groupBox5.Controls.Add(this.label_KioskUIType);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Location = new System.Drawing.Point(12, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(768, 158);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "1. 포토티켓 프린터 프로그램 버전 정보";
            // 
            // listView_ProgramVersionInfo
            // 
            this.listView_ProgramVersionInfo.GridLines = true;
            this.listView_ProgramVersionInfo.Location = new System.Drawing.Point(14, 51);
            this.listView_ProgramVersionInfo.Name = "listView_ProgramVersionInfo";
            this.listView_ProgramVersionInfo.Size = new System.Drawing.Size(739, 93);
            this.listView_ProgramVersionInfo.TabIndex = 2;
            this.listView_ProgramVersionInfo.UseCompatibleStateImageBehavior = false;
            this.listView_ProgramVersionInfo.View = System.Windows.Forms.View.Details;
            // 
            // label_KioskUIType
            // 
            this.label_KioskUIType.AutoSize = true;
            this.label_KioskUIType.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_KioskUIType.Location = new System.Drawing.Point(70, 26);
            this.label_KioskUIType.Name = "label_KioskUIType";
            this.label_KioskUIType.Size = new System.Drawing.Size(80, 13);
            this.label_KioskUIType.TabIndex = 1;
            this.label_KioskUIType.Text = "UNKNOWN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "UI 구분 :";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button_ProgramSync);
            this.groupBox6.Controls.Add(this.listView_ProgramSync);
            this.groupBox6.Location = new System.Drawing.Point(12, 176);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(768, 110);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "2. 포토티켓 프린터 프로그램 동기화";
            // 
            // button_ProgramSync
            // 
            this.button_ProgramSync.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_ProgramSync.Location = new System.Drawing.Point(599, 64);
            this.button_ProgramSync.Name = "button_ProgramSync";
            this.button_ProgramSync.Size = new System.Drawing.Size(154, 33);
            this.button_ProgramSync.TabIndex = 1;
            this.button_ProgramSync.Text = "프로그램 동기화";
            this.button_ProgramSync.UseVisualStyleBackColor = true;
            this.button_ProgramSync.Click += new System.EventHandler(this.button_ProgramSync_Click);
            // 
            // listView_ProgramSync
            // 
            this.listView_ProgramSync.GridLines = true;
            this.listView_ProgramSync.Location = new System.Drawing.Point(14, 20);
            this.listView_ProgramSync.Name = "listView_ProgramSync";
            this.listView_ProgramSync.Size = new System.Drawing.Size(568, 77);
            this.listView_ProgramSync.TabIndex = 0;
            this.listView_ProgramSync.UseCompatibleStateImageBehavior = false;
            this.listView_ProgramSync.View = System.Windows.Forms.View.Details;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.listView_PrinterStatus);
            this.groupBox7.Controls.Add(this.button_PrinterStatus);
            this.groupBox7.Location = new System.Drawing.Point(12, 292);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(768, 158);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "3. 포토티켓 프린터 상태 점검";
            // 
            // listView_PrinterStatus
            // 
            this.listView_PrinterStatus.GridLines = true;
            this.listView_PrinterStatus.Location = new System.Drawing.Point(14, 20);
            this.listView_PrinterStatus.Name = "listView_PrinterStatus";
            this.listView_PrinterStatus.Size = new System.Drawing.Size(568, 125);
            this.listView_PrinterStatus.TabIndex = 0;
            this.listView_PrinterStatus.UseCompatibleStateImageBehavior = false;
            this.listView_PrinterStatus.View = System.Windows.Forms.View.Details;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button_OpenIni_Old);
            this.groupBox8.Controls.Add(this.button_OpenIni_New);
            this.groupBox8.Location = new System.Drawing.Point(396, 528);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(384, 64);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "6. 포토티켓 프린터 인쇄 좌표 설정";
            // 
            // button_PhoneBook
            // 
            this.button_PhoneBook.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_PhoneBook.Location = new System.Drawing.Point(682, 922);
            this.button_PhoneBook.Name = "button_PhoneBook";
            this.button_PhoneBook.Size = new System.Drawing.Size(98, 39);
            this.button_PhoneBook.TabIndex = 8;
            this.button_PhoneBook.Text = "☎ 연락처";
            this.button_PhoneBook.UseVisualStyleBackColor = true;
            this.button_PhoneBook.Click += new System.EventHandler(this.button_PhoneBook_Click);
            // 
            // button_UserManual
            // 
            this.button_UserManual.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_UserManual.Location = new System.Drawing.Point(682, 868);
            this.button_UserManual.Name = "button_UserManual";
            this.button_UserManual.Size = new System.Drawing.Size(98, 39);
            this.button_UserManual.TabIndex = 9;
            this.button_UserManual.Text = "매뉴얼";
            this.button_UserManual.UseVisualStyleBackColor = true;
            this.button_UserManual.Click += new System.EventHandler(this.button_UserManual_Click);
            // 
            // button_FWDownload
            // 
            this.button_FWDownload.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_FWDownload.Location = new System.Drawing.Point(682, 813);
            this.button_FWDownload.Name = "button_FWDownload";
            this.button_FWDownload.Size = new System.Drawing.Size(98, 39);
            this.button_FWDownload.TabIndex = 10;
            this.button_FWDownload.Text = "   펌웨어     업데이트";
            this.button_FWDownload.UseVisualStyleBackColor = true;
            this.button_FWDownload.Click += new System.EventHandler(this.button_FWDownload_Click);
            // 
            // button_Parameter
            // 
            this.button_Parameter.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button_Parameter.Location = new System.Drawing.Point(682, 758);
            this.button_Parameter.Name = "button_Parameter";
            this.button_Parameter.Size = new System.Drawing.Size(98, 39);
            this.button_Parameter.TabIndex = 11;
            this.button_Parameter.Text = "파라미터";
            this.button_Parameter.UseVisualStyleBackColor = true;
            this.button_Parameter.Click += new System.EventHandler(this.button_Parameter_Click);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 967);
            this.Controls.Add(this.button_Parameter);
            this.Controls.Add(this.button_FWDownload);
            this.Controls.Add(this.button_UserManual);
            this.Controls.Add(this.button_PhoneBook);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CardPrinterTest";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
