namespace DeviceControlSample1
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtAddress1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtPort1 = new System.Windows.Forms.TextBox();
            this.BtnSamplePrint1 = new System.Windows.Forms.Button();
            this.BtnSamplePrint2 = new System.Windows.Forms.Button();
            this.BtnSamplePrint3 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtAddress2 = new System.Windows.Forms.TextBox();
            this.TxtPort2 = new System.Windows.Forms.TextBox();
            this.BtnSampleDisplay1 = new System.Windows.Forms.Button();
            this.BtnSampleDisplay2 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtAddress3 = new System.Windows.Forms.TextBox();
            this.TxtPort3 = new System.Windows.Forms.TextBox();
            this.BtnScannerConnect = new System.Windows.Forms.Button();
            this.BtnScannerDisconnect = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtStatus = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtScanData = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "I/F";
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(44, 21);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(71, 20);
            this.comboBoxType.TabIndex = 1;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new System.Drawing.Point(123, 19);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(88, 23);
            this.BtnSearch.TabIndex = 2;
            this.BtnSearch.Text = "Search Printer";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Printer Address";
            // 
            // TxtAddress1
            // 
            this.TxtAddress1.Location = new System.Drawing.Point(22, 82);
            this.TxtAddress1.Name = "TxtAddress1";
            this.TxtAddress1.Size = new System.Drawing.Size(129, 19);
            this.TxtAddress1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "Port";
            // 
            // TxtPort1
            // 
            this.TxtPort1.Location = new System.Drawing.Point(156, 82);
            this.TxtPort1.Name = "TxtPort1";
            this.TxtPort1.Size = new System.Drawing.Size(38, 19);
            this.TxtPort1.TabIndex = 6;
            // 
            // BtnSamplePrint1
            // 
            this.BtnSamplePrint1.Location = new System.Drawing.Point(22, 109);
            this.BtnSamplePrint1.Name = "BtnSamplePrint1";
            this.BtnSamplePrint1.Size = new System.Drawing.Size(88, 23);
            this.BtnSamplePrint1.TabIndex = 7;
            this.BtnSamplePrint1.Text = "Sample Print 1";
            this.BtnSamplePrint1.UseVisualStyleBackColor = true;
            this.BtnSamplePrint1.Click += new System.EventHandler(this.BtnSamplePrint1_Click);
            // 
            // BtnSamplePrint2
            // 
            this.BtnSamplePrint2.Location = new System.Drawing.Point(115, 109);
            this.BtnSamplePrint2.Name = "BtnSamplePrint2";
            this.BtnSamplePrint2.Size = new System.Drawing.Size(88, 23);
            this.BtnSamplePrint2.TabIndex = 8;
            this.BtnSamplePrint2.Text = "Sample Print 2";
            this.BtnSamplePrint2.UseVisualStyleBackColor = true;
            this.BtnSamplePrint2.Click += new System.EventHandler(this.BtnSamplePrint2_Click);
            // 
            // BtnSamplePrint3
            // 
            this.BtnSamplePrint3.Location = new System.Drawing.Point(208, 109);
            this.BtnSamplePrint3.Name = "BtnSamplePrint3";
            this.BtnSamplePrint3.Size = new System.Drawing.Size(88, 23);
            this.BtnSamplePrint3.TabIndex = 9;
            this.BtnSamplePrint3.Text = "Barcode Print";
            this.BtnSamplePrint3.UseVisualStyleBackColor = true;
            this.BtnSamplePrint3.Click += new System.EventHandler(this.BtnBarcodePrint_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "LineDisplay Address";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(154, 156);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "Port";
            // 
            // TxtAddress2
            // 
            this.TxtAddress2.Location = new System.Drawing.Point(22, 172);
            this.TxtAddress2.Name = "TxtAddress2";
            this.TxtAddress2.Size = new System.Drawing.Size(129, 19);
            this.TxtAddress2.TabIndex = 11;
            // 
            // TxtPort2
            // 
            this.TxtPort2.Location = new System.Drawing.Point(156, 172);
            this.TxtPort2.Name = "TxtPort2";
            this.TxtPort2.Size = new System.Drawing.Size(38, 19);
            this.TxtPort2.TabIndex = 13;
            // 
            // BtnSampleDisplay1
            // 
            this.BtnSampleDisplay1.Location = new System.Drawing.Point(22, 199);
            this.BtnSampleDisplay1.Name = "BtnSampleDisplay1";
            this.BtnSampleDisplay1.Size = new System.Drawing.Size(105, 23);
            this.BtnSampleDisplay1.TabIndex = 14;
            this.BtnSampleDisplay1.Text = "Sample Display1";
            this.BtnSampleDisplay1.UseVisualStyleBackColor = true;
            this.BtnSampleDisplay1.Click += new System.EventHandler(this.BtnSampleDisplay1_Click);
            // 
            // BtnSampleDisplay2
            // 
            this.BtnSampleDisplay2.Location = new System.Drawing.Point(132, 199);
            this.BtnSampleDisplay2.Name = "BtnSampleDisplay2";
            this.BtnSampleDisplay2.Size = new System.Drawing.Size(105, 23);
            this.BtnSampleDisplay2.TabIndex = 15;
            this.BtnSampleDisplay2.Text = "Sample Display2";
            this.BtnSampleDisplay2.UseVisualStyleBackColor = true;
            this.BtnSampleDisplay2.Click += new System.EventHandler(this.BtnSampleDisplay2_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "Scanner Address";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(154, 246);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "Port";
            // 
            // TxtAddress3
            // 
            this.TxtAddress3.Location = new System.Drawing.Point(22, 262);
            this.TxtAddress3.Name = "TxtAddress3";
            this.TxtAddress3.Size = new System.Drawing.Size(129, 19);
            this.TxtAddress3.TabIndex = 17;
            // 
            // TxtPort3
            // 
            this.TxtPort3.Location = new System.Drawing.Point(156, 262);
            this.TxtPort3.Name = "TxtPort3";
            this.TxtPort3.Size = new System.Drawing.Size(38, 19);
            this.TxtPort3.TabIndex = 19;
            // 
            // BtnScannerConnect
            // 
            this.BtnScannerConnect.Location = new System.Drawing.Point(22, 289);
            this.BtnScannerConnect.Name = "BtnScannerConnect";
            this.BtnScannerConnect.Size = new System.Drawing.Size(71, 23);
            this.BtnScannerConnect.TabIndex = 20;
            this.BtnScannerConnect.Text = "Connect";
            this.BtnScannerConnect.UseVisualStyleBackColor = true;
            this.BtnScannerConnect.Click += new System.EventHandler(this.BtnScannerConnect_Click);
            // 
            // BtnScannerDisconnect
            // 
            this.BtnScannerDisconnect.Location = new System.Drawing.Point(99, 289);
            this.BtnScannerDisconnect.Name = "BtnScannerDisconnect";
            this.BtnScannerDisconnect.Size = new System.Drawing.Size(71, 23);
            this.BtnScannerDisconnect.TabIndex = 21;
            this.BtnScannerDisconnect.Text = "Disconnect";
            this.BtnScannerDisconnect.UseVisualStyleBackColor = true;
            this.BtnScannerDisconnect.Click += new System.EventHandler(this.BtnScannerDisconnect_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(189, 296);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "Status";
            // 
            // TxtStatus
            // 
            this.TxtStatus.Location = new System.Drawing.Point(229, 293);
            this.TxtStatus.Name = "TxtStatus";
            this.TxtStatus.ReadOnly = true;
            this.TxtStatus.Size = new System.Drawing.Size(69, 19);
            this.TxtStatus.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 321);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 12);
            this.label9.TabIndex = 24;
            this.label9.Text = "ScanData";
            // 
            // TxtScanData
            // 
            this.TxtScanData.Location = new System.Drawing.Point(22, 336);
            this.TxtScanData.Multiline = true;
            this.TxtScanData.Name = "TxtScanData";
            this.TxtScanData.ReadOnly = true;
            this.TxtScanData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TxtScanData.Size = new System.Drawing.Size(276, 108);
            this.TxtScanData.TabIndex = 25;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 463);
            this.Controls.Add(this.BtnSamplePrint3);
            this.Controls.Add(this.BtnScannerDisconnect);
            this.Controls.Add(this.BtnSampleDisplay2);
            this.Controls.Add(this.BtnScannerConnect);
            this.Controls.Add(this.BtnSampleDisplay1);
            this.Controls.Add(this.BtnSamplePrint2);
            this.Controls.Add(this.TxtScanData);
            this.Controls.Add(this.TxtStatus);
            this.Controls.Add(this.TxtPort3);
            this.Controls.Add(this.TxtPort2);
            this.Controls.Add(this.BtnSamplePrint1);
            this.Controls.Add(this.TxtAddress3);
            this.Controls.Add(this.TxtAddress2);
            this.Controls.Add(this.TxtPort1);
            this.Controls.Add(this.TxtAddress1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.BtnSearch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "Device Control Sample 1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtAddress1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtPort1;
        private System.Windows.Forms.Button BtnSamplePrint1;
        private System.Windows.Forms.Button BtnSamplePrint2;
        private System.Windows.Forms.Button BtnSamplePrint3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtAddress2;
        private System.Windows.Forms.TextBox TxtPort2;
        private System.Windows.Forms.Button BtnSampleDisplay1;
        private System.Windows.Forms.Button BtnSampleDisplay2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TxtAddress3;
        private System.Windows.Forms.TextBox TxtPort3;
        private System.Windows.Forms.Button BtnScannerConnect;
        private System.Windows.Forms.Button BtnScannerDisconnect;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TxtStatus;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtScanData;
    }
}
