using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SmartVuEC
{
	public partial class frmICMdwell
	{
		private IContainer components;
		public ToolTip ToolTip1;
		public Label _L1_0;
		public Label _L1_1;
		public Label _L1_2;
		public Label _L1_3;
		public Label _L1_4;
		public Label _L1_5;
		public Label _L1_6;
		public Label _L1_7;
		public Label _L1_8;
		public Label _L1_9;
		public Label _L1_10;
		public Label _L1_11;
		public GroupBox Frame6;
		public Button cmdCancel;
		public Label Label1;
		private Label _Text2_9;
		private Label _Text2_10;
		private Label _Text2_11;
		private Label _Text2_12;
		private Label _Text2_13;
		private Label _Text2_14;
		private Label _Text2_15;
		private Label _Text2_16;
		private Label _Text2_17;
		private Label _Text2_18;
		private Label _Text2_19;
		private Label _Text2_20;
		private Label _Text2_24;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(Disposing);
		}

		private static void SetupValueLabel(Label valueLabel, string name, int x, int y, int tabIndex)
		{
			valueLabel.BackColor = Color.FromArgb(192, 192, 255);
			valueLabel.BorderStyle = BorderStyle.FixedSingle;
			valueLabel.Location = new Point(x, y);
			valueLabel.Name = name;
			valueLabel.Size = new Size(42, 15);
			valueLabel.TabIndex = tabIndex;
			valueLabel.Text = "0";
			valueLabel.TextAlign = ContentAlignment.MiddleCenter;
		}

		private static void SetupCaptionLabel(Label captionLabel, string name, string text, int x, int y, int width, int tabIndex)
		{
			captionLabel.AutoSize = true;
			captionLabel.BackColor = SystemColors.Control;
			captionLabel.Cursor = Cursors.Default;
			captionLabel.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			captionLabel.ForeColor = SystemColors.ControlText;
			captionLabel.Location = new Point(x, y);
			captionLabel.Name = name;
			captionLabel.RightToLeft = RightToLeft.No;
			captionLabel.Size = new Size(width, 14);
			captionLabel.TabIndex = tabIndex;
			captionLabel.Text = text;
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmICMdwell));
			this.ToolTip1 = new ToolTip(this.components);
			this.Frame6 = new GroupBox();
			this._Text2_16 = new Label();
			this._Text2_9 = new Label();
			this._Text2_10 = new Label();
			this._Text2_20 = new Label();
			this._Text2_11 = new Label();
			this._Text2_12 = new Label();
			this._Text2_19 = new Label();
			this._Text2_13 = new Label();
			this._Text2_14 = new Label();
			this._Text2_18 = new Label();
			this._Text2_15 = new Label();
			this._Text2_17 = new Label();
			this._L1_0 = new Label();
			this._L1_2 = new Label();
			this._L1_3 = new Label();
			this._L1_1 = new Label();
			this._L1_8 = new Label();
			this._L1_4 = new Label();
			this._L1_9 = new Label();
			this._L1_11 = new Label();
			this._L1_7 = new Label();
			this._L1_5 = new Label();
			this._L1_6 = new Label();
			this._L1_10 = new Label();
			this.cmdCancel = new Button();
			this.Label1 = new Label();
			this._Text2_24 = new Label();
			this.Frame6.SuspendLayout();
			this.SuspendLayout();
			//
			// Frame6
			//
			this.Frame6.BackColor = SystemColors.Control;
			this.Frame6.Controls.Add(this._Text2_16);
			this.Frame6.Controls.Add(this._Text2_9);
			this.Frame6.Controls.Add(this._Text2_10);
			this.Frame6.Controls.Add(this._Text2_20);
			this.Frame6.Controls.Add(this._Text2_11);
			this.Frame6.Controls.Add(this._Text2_12);
			this.Frame6.Controls.Add(this._Text2_19);
			this.Frame6.Controls.Add(this._Text2_13);
			this.Frame6.Controls.Add(this._Text2_14);
			this.Frame6.Controls.Add(this._Text2_18);
			this.Frame6.Controls.Add(this._Text2_15);
			this.Frame6.Controls.Add(this._Text2_17);
			this.Frame6.Controls.Add(this._L1_0);
			this.Frame6.Controls.Add(this._L1_2);
			this.Frame6.Controls.Add(this._L1_3);
			this.Frame6.Controls.Add(this._L1_1);
			this.Frame6.Controls.Add(this._L1_8);
			this.Frame6.Controls.Add(this._L1_4);
			this.Frame6.Controls.Add(this._L1_9);
			this.Frame6.Controls.Add(this._L1_11);
			this.Frame6.Controls.Add(this._L1_7);
			this.Frame6.Controls.Add(this._L1_5);
			this.Frame6.Controls.Add(this._L1_6);
			this.Frame6.Controls.Add(this._L1_10);
			this.Frame6.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.Frame6.ForeColor = Color.FromArgb(128, 0, 0);
			this.Frame6.Location = new Point(12, 11);
			this.Frame6.Name = "Frame6";
			this.Frame6.Padding = new Padding(0);
			this.Frame6.RightToLeft = RightToLeft.No;
			this.Frame6.Size = new Size(283, 89);
			this.Frame6.TabIndex = 1;
			this.Frame6.TabStop = false;
			this.Frame6.Text = "Measured Dwell Time (msec)";
			//
			// value fields
			//
			SetupValueLabel(this._Text2_16, "_Text2_16", 231, 38, 233);
			SetupValueLabel(this._Text2_9, "_Text2_9", 21, 14, 226);
			SetupValueLabel(this._Text2_10, "_Text2_10", 91, 14, 227);
			SetupValueLabel(this._Text2_20, "_Text2_20", 231, 62, 237);
			SetupValueLabel(this._Text2_11, "_Text2_11", 161, 14, 228);
			SetupValueLabel(this._Text2_12, "_Text2_12", 231, 14, 229);
			SetupValueLabel(this._Text2_19, "_Text2_19", 161, 62, 236);
			SetupValueLabel(this._Text2_13, "_Text2_13", 21, 38, 230);
			SetupValueLabel(this._Text2_14, "_Text2_14", 91, 38, 231);
			SetupValueLabel(this._Text2_18, "_Text2_18", 91, 62, 235);
			SetupValueLabel(this._Text2_15, "_Text2_15", 161, 38, 232);
			SetupValueLabel(this._Text2_17, "_Text2_17", 21, 62, 234);
			//
			// cylinder number captions
			//
			SetupCaptionLabel(this._L1_0, "_L1_0", "1", 5, 16, 13, 37);
			SetupCaptionLabel(this._L1_2, "_L1_2", "3", 145, 15, 13, 35);
			SetupCaptionLabel(this._L1_3, "_L1_3", "4", 215, 16, 13, 34);
			SetupCaptionLabel(this._L1_1, "_L1_1", "2", 75, 15, 13, 36);
			SetupCaptionLabel(this._L1_8, "_L1_8", "9", 5, 64, 13, 29);
			SetupCaptionLabel(this._L1_4, "_L1_4", "5", 5, 39, 13, 33);
			SetupCaptionLabel(this._L1_9, "_L1_9", "10", 70, 63, 19, 28);
			SetupCaptionLabel(this._L1_11, "_L1_11", "12", 209, 63, 19, 26);
			SetupCaptionLabel(this._L1_7, "_L1_7", "8", 215, 39, 13, 30);
			SetupCaptionLabel(this._L1_5, "_L1_5", "6", 75, 39, 13, 32);
			SetupCaptionLabel(this._L1_6, "_L1_6", "7", 145, 39, 13, 31);
			SetupCaptionLabel(this._L1_10, "_L1_10", "11", 139, 63, 19, 27);
			//
			// cmdCancel
			//
			this.cmdCancel.BackColor = SystemColors.Control;
			this.cmdCancel.Cursor = Cursors.Default;
			this.cmdCancel.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cmdCancel.ForeColor = SystemColors.ControlText;
			this.cmdCancel.Location = new Point(97, 111);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = RightToLeft.No;
			this.cmdCancel.Size = new Size(80, 19);
			this.cmdCancel.TabIndex = 0;
			this.cmdCancel.Text = "Close";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			//
			// Label1
			//
			SetupCaptionLabel(this.Label1, "Label1", "Average", 191, 111, 49, 39);
			//
			// _Text2_24
			//
			SetupValueLabel(this._Text2_24, "_Text2_24", 243, 111, 238);
			this._Text2_24.Font = new Font("Arial", 8.25F, FontStyle.Bold);
			this._Text2_24.ForeColor = Color.Maroon;
			//
			// frmICMdwell
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(303, 134);
			this.Controls.Add(this._Text2_24);
			this.Controls.Add(this.Frame6);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.Label1);
			this.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Location = new Point(3, 29);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmICMdwell";
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Cylinder Dwell Time";
			this.Load += new EventHandler(this.frmICMdwell_Load);
			this.FormClosed += new FormClosedEventHandler(this.frmICMdwell_FormClosed);
			this.Frame6.ResumeLayout(false);
			this.Frame6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
