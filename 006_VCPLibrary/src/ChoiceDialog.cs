/*
 * Shows a message with two buttons and records in Result which one closed the dialog: 1 or 2, or 0
 * if it closed any other way.
 */
using System.Windows.Forms;

namespace VCPLibrary
{
	public class ChoiceDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel tableLayoutPanel;
		private Label label_Text;
		private Button button_Choice1;
		private Button button_Choice2;

		public ChoiceDialog(int width)
		{
			Result = 0;
			InitializeComponent();
			// Caps only the width; a maximum height of 0 means no limit.
			tableLayoutPanel.MaximumSize = new System.Drawing.Size(width, 0);
		}

		public int Result
		{
			get; private set;
		}

		public string Message
		{
			get { return label_Text.Text; }
			set { label_Text.Text = value; }
		}

		public string Choice1
		{
			get { return button_Choice1.Text; }
			set { button_Choice1.Text = value; }
		}

		public string Choice2
		{
			get { return button_Choice2.Text; }
			set { button_Choice2.Text = value; }
		}

		/// <summary>
		/// Escape clicks the chosen button, so Result is set as if that button were pressed; values
		/// other than 1 or 2 change nothing.
		/// </summary>
		public void SetCancelChoice(int choice)
		{
			switch (choice)
			{
				case 1: CancelButton = button_Choice1; break;
				case 2: CancelButton = button_Choice2; break;
			}
		}

		/// <summary>
		/// Gives the button initial focus rather than making it AcceptButton.
		/// </summary>
		public void SetDefaultChoice(int choice)
		{
			switch (choice)
			{
				case 1: ActiveControl = button_Choice1; break;
				case 2: ActiveControl = button_Choice2; break;
			}
		}

		private void button_Choice1_Click(object sender, System.EventArgs e)
		{
			Result = 1;
			Close();
		}

		private void button_Choice2_Click(object sender, System.EventArgs e)
		{
			Result = 2;
			Close();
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
			this.tableLayoutPanel = new TableLayoutPanel();
			this.label_Text = new Label();
			this.button_Choice1 = new Button();
			this.button_Choice2 = new Button();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.label_Text, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.button_Choice1, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.button_Choice2, 1, 1);
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.Padding = new Padding(20);
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(497, 219);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// label_Text
			// 
			this.label_Text.Anchor = AnchorStyles.None;
			this.label_Text.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this.label_Text, 2);
			this.label_Text.Location = new System.Drawing.Point(231, 20);
			this.label_Text.Margin = new Padding(10, 0, 10, 20);
			this.label_Text.Name = "label_Text";
			this.label_Text.Size = new System.Drawing.Size(35, 13);
			this.label_Text.TabIndex = 0;
			this.label_Text.Text = "label1";
			// 
			// button_Choice1
			// 
			this.button_Choice1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_Choice1.Dock = DockStyle.Top;
			this.button_Choice1.Location = new System.Drawing.Point(30, 63);
			this.button_Choice1.Margin = new Padding(10);
			this.button_Choice1.Name = "button_Choice1";
			this.button_Choice1.Size = new System.Drawing.Size(208, 23);
			this.button_Choice1.TabIndex = 1;
			this.button_Choice1.Text = "button1";
			this.button_Choice1.UseVisualStyleBackColor = true;
			this.button_Choice1.Click += new System.EventHandler(this.button_Choice1_Click);
			// 
			// button_Choice2
			// 
			this.button_Choice2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.button_Choice2.Dock = DockStyle.Top;
			this.button_Choice2.Location = new System.Drawing.Point(258, 63);
			this.button_Choice2.Margin = new Padding(10);
			this.button_Choice2.Name = "button_Choice2";
			this.button_Choice2.Size = new System.Drawing.Size(209, 23);
			this.button_Choice2.TabIndex = 2;
			this.button_Choice2.Text = "button2";
			this.button_Choice2.UseVisualStyleBackColor = true;
			this.button_Choice2.Click += new System.EventHandler(this.button_Choice2_Click);
			// 
			// ChoiceDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(497, 219);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChoiceDialog";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ChoiceDialog";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
