/*
 * Builds a Point Of Sale screen with a status text box that stretches with the window and a Test
 * button pinned bottom-right.
 */
using System;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using FirebirdSql.Data.FirebirdClient;
using System.Drawing;

namespace BelreTro.Screens
{
	public class DevPOSScreen : SolveScreen
	{
		public DevPOSScreen()
		{
			InitializeComponent();
		}
		private void btnTest_Click(object sender, EventArgs e)
		{
			
		}

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout stays suspended while both controls are set up and added, then resumes once
		/// without an immediate layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.rtbStatus = new RichTextBox();
			this.btnTest = new SolveButton();
			this.SuspendLayout();
			// 
			// rtbStatus
			// 
			this.rtbStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rtbStatus.Location = new Point(13, 73);
			this.rtbStatus.Name = "rtbStatus";
			this.rtbStatus.Size = new Size(770, 444);
			this.rtbStatus.TabIndex = 0;
			this.rtbStatus.Text = "";
			// 
			// btnTest
			// 
			this.btnTest.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnTest.BackColor = Color.White;
			this.btnTest.Location = new Point(703, 523);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new Size(80, 60);
			this.btnTest.TabIndex = 1;
			this.btnTest.Text = "Test";
			this.btnTest.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new EventHandler(this.btnTest_Click);
			// 
			// DevPOSScreen
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.rtbStatus);
			this.Name = "DevPOSScreen";
			this.Title = "Point Of Sale";
			this.ResumeLayout(false);
		}

		private RichTextBox rtbStatus;
		private SolveButton btnTest;
	}
}
