using System;
namespace VCP
{
	public partial class Acc : global::System.Windows.Forms.Form
	{
		private global::System.Windows.Forms.CheckBox checkBox1;
		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.Label label2;
		private global::System.Windows.Forms.Label label3;
		private global::System.Windows.Forms.GroupBox groupBox1;
		private global::System.Windows.Forms.GroupBox groupBox2;
		private global::System.Windows.Forms.Label label4;
		private global::System.Windows.Forms.Label label6;
		private global::System.Windows.Forms.Button button1;
		private global::System.Windows.Forms.NumericUpDown numericUpDown3;
		private global::System.Windows.Forms.NumericUpDown numericUpDown2;
		private global::System.Windows.Forms.NumericUpDown numericUpDown1;
		private global::System.Windows.Forms.NumericUpDown numericUpDown5;
		private global::System.Windows.Forms.NumericUpDown numericUpDown4;
		private global::System.ComponentModel.Container components = null;

		public Acc()
		{
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(Acc));
			this.checkBox1 = new global::System.Windows.Forms.CheckBox();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.numericUpDown3 = new global::System.Windows.Forms.NumericUpDown();
			this.numericUpDown2 = new global::System.Windows.Forms.NumericUpDown();
			this.numericUpDown1 = new global::System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this.numericUpDown5 = new global::System.Windows.Forms.NumericUpDown();
			this.numericUpDown4 = new global::System.Windows.Forms.NumericUpDown();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label6 = new global::System.Windows.Forms.Label();
			this.button1 = new global::System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown3).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown2).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown1).BeginInit();
			this.groupBox2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown5).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown4).BeginInit();
			base.SuspendLayout();
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new global::System.Drawing.Point(12, 7);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new global::System.Drawing.Size(59, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "Enable";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new global::System.EventHandler(this.checkBox1_CheckedChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(42, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Delta X";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(6, 38);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(42, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Delta Y";
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(6, 61);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(42, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Delta Z";
			this.groupBox1.Controls.Add(this.numericUpDown3);
			this.groupBox1.Controls.Add(this.numericUpDown2);
			this.groupBox1.Controls.Add(this.numericUpDown1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new global::System.Drawing.Point(12, 23);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(225, 89);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Axis";
			this.numericUpDown3.Location = new global::System.Drawing.Point(54, 59);
			this.numericUpDown3.Maximum = new decimal(new int[] { -294967296, 0, 0, 0 });
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new global::System.Drawing.Size(163, 20);
			this.numericUpDown3.TabIndex = 9;
			this.numericUpDown3.ValueChanged += new global::System.EventHandler(this.numericUpDown3_ValueChanged);
			this.numericUpDown2.Location = new global::System.Drawing.Point(54, 36);
			this.numericUpDown2.Maximum = new decimal(new int[] { -294967296, 0, 0, 0 });
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new global::System.Drawing.Size(163, 20);
			this.numericUpDown2.TabIndex = 8;
			this.numericUpDown2.ValueChanged += new global::System.EventHandler(this.numericUpDown2_ValueChanged);
			this.numericUpDown1.Location = new global::System.Drawing.Point(54, 14);
			this.numericUpDown1.Maximum = new decimal(new int[] { -294967296, 0, 0, 0 });
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new global::System.Drawing.Size(163, 20);
			this.numericUpDown1.TabIndex = 7;
			this.numericUpDown1.ValueChanged += new global::System.EventHandler(this.numericUpDown1_ValueChanged);
			this.groupBox2.Controls.Add(this.numericUpDown5);
			this.groupBox2.Controls.Add(this.numericUpDown4);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Location = new global::System.Drawing.Point(12, 114);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new global::System.Drawing.Size(225, 64);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Timeouts";
			this.numericUpDown5.Location = new global::System.Drawing.Point(54, 36);
			this.numericUpDown5.Maximum = new decimal(new int[] { -294967296, 0, 0, 0 });
			this.numericUpDown5.Name = "numericUpDown5";
			this.numericUpDown5.Size = new global::System.Drawing.Size(163, 20);
			this.numericUpDown5.TabIndex = 9;
			this.numericUpDown5.ValueChanged += new global::System.EventHandler(this.numericUpDown5_ValueChanged);
			this.numericUpDown4.Location = new global::System.Drawing.Point(54, 14);
			this.numericUpDown4.Maximum = new decimal(new int[] { -294967296, 0, 0, 0 });
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new global::System.Drawing.Size(163, 20);
			this.numericUpDown4.TabIndex = 8;
			this.numericUpDown4.ValueChanged += new global::System.EventHandler(this.numericUpDown4_ValueChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(6, 16);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(29, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "Start";
			this.label6.AutoSize = true;
			this.label6.Location = new global::System.Drawing.Point(6, 38);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(29, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Stop";
			this.button1.Location = new global::System.Drawing.Point(66, 182);
			this.button1.Name = "button1";
			this.button1.Size = new global::System.Drawing.Size(103, 21);
			this.button1.TabIndex = 6;
			this.button1.Text = "Close";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new global::System.EventHandler(this.button1_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(241, 206);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.checkBox1);
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "Acc";
			this.Text = "Accelerometer settings";
			base.Load += new global::System.EventHandler(this.Acc_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown3).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown1).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown5).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.numericUpDown4).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
