using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POSApplication
{
	partial class Form1 : System.Windows.Forms.Form
	{
		
		//フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Windows フォーム デザイナーで必要です。
		private System.ComponentModel.IContainer components = null;
		
		//メモ: 以下のプロシージャは Windows フォーム デザイナーで必要です。
		//Windows フォーム デザイナーを使用して変更できます。  
		//コード エディタを使って変更しないでください。
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.BtnSearch = new System.Windows.Forms.Button();
			this.BtnCheck = new System.Windows.Forms.Button();
			this.BtnServing = new System.Windows.Forms.Button();
			this.BtnCooking = new System.Windows.Forms.Button();
			this.BtnReceipt2 = new System.Windows.Forms.Button();
			this.BtnReceipt = new System.Windows.Forms.Button();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//listView1
			//
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(72, 66);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(425, 105);
			this.listView1.TabIndex = 3;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			//
			//BtnSearch
			//
			this.BtnSearch.Location = new System.Drawing.Point(237, 27);
			this.BtnSearch.Name = "BtnSearch";
			this.BtnSearch.Size = new System.Drawing.Size(223, 23);
			this.BtnSearch.TabIndex = 2;
			this.BtnSearch.Text = "Search Printer";
			this.BtnSearch.UseVisualStyleBackColor = true;
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			//
			//BtnCheck
			//
			this.BtnCheck.Location = new System.Drawing.Point(459, 203);
			this.BtnCheck.Name = "BtnCheck";
			this.BtnCheck.Size = new System.Drawing.Size(84, 23);
			this.BtnCheck.TabIndex = 8;
			this.BtnCheck.Text = "ゲスト伝票";
			this.BtnCheck.UseVisualStyleBackColor = true;
			this.BtnCheck.Click += new System.EventHandler(this.BtnCheck_Click);
			//
			//BtnServing
			//
			this.BtnServing.Location = new System.Drawing.Point(323, 203);
			this.BtnServing.Name = "BtnServing";
			this.BtnServing.Size = new System.Drawing.Size(128, 23);
			this.BtnServing.TabIndex = 7;
			this.BtnServing.Text = "調理指示一枚伝票";
			this.BtnServing.UseVisualStyleBackColor = true;
			this.BtnServing.Click += new System.EventHandler(this.BtnServing_Click);
			//
			//BtnCooking
			//
			this.BtnCooking.Location = new System.Drawing.Point(187, 203);
			this.BtnCooking.Name = "BtnCooking";
			this.BtnCooking.Size = new System.Drawing.Size(128, 23);
			this.BtnCooking.TabIndex = 6;
			this.BtnCooking.Text = "調理指示単品伝票";
			this.BtnCooking.UseVisualStyleBackColor = true;
			this.BtnCooking.Click += new System.EventHandler(this.BtnCooking_Click);
			//
			//BtnReceipt2
			//
			this.BtnReceipt2.Location = new System.Drawing.Point(109, 203);
			this.BtnReceipt2.Name = "BtnReceipt2";
			this.BtnReceipt2.Size = new System.Drawing.Size(70, 23);
			this.BtnReceipt2.TabIndex = 5;
			this.BtnReceipt2.Text = "領収書";
			this.BtnReceipt2.UseVisualStyleBackColor = true;
			this.BtnReceipt2.Click += new System.EventHandler(this.BtnReceipt2_Click);
			//
			//BtnReceipt
			//
			this.BtnReceipt.Location = new System.Drawing.Point(31, 203);
			this.BtnReceipt.Name = "BtnReceipt";
			this.BtnReceipt.Size = new System.Drawing.Size(70, 23);
			this.BtnReceipt.TabIndex = 4;
			this.BtnReceipt.Text = "レシート";
			this.BtnReceipt.UseVisualStyleBackColor = true;
			this.BtnReceipt.Click += new System.EventHandler(this.BtnReceipt_Click);
			//
			//radioButton2
			//
			this.radioButton2.AutoSize = true;
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(88, 249);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(50, 16);
			this.radioButton2.TabIndex = 10;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "3inch";
			this.radioButton2.UseVisualStyleBackColor = true;
			//
			//radioButton1
			//
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(27, 249);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(50, 16);
			this.radioButton1.TabIndex = 9;
			this.radioButton1.Text = "2inch";
			this.radioButton1.UseVisualStyleBackColor = true;
			//
			//comboBox1
			//
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(101, 28);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 20);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(73, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "I/F";
			//
			//Form1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 292);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.BtnCheck);
			this.Controls.Add(this.BtnServing);
			this.Controls.Add(this.BtnCooking);
			this.Controls.Add(this.BtnReceipt2);
			this.Controls.Add(this.BtnReceipt);
			this.Controls.Add(this.BtnSearch);
			this.Controls.Add(this.listView1);
			this.Name = "Form1";
			this.Text = "POSApplication";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button BtnSearch;
		private System.Windows.Forms.Button BtnCheck;
		private System.Windows.Forms.Button BtnServing;
		private System.Windows.Forms.Button BtnCooking;
		private System.Windows.Forms.Button BtnReceipt2;
		private System.Windows.Forms.Button BtnReceipt;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;
	}
	
}
