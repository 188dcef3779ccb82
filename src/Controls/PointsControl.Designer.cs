namespace BelreTro.Controls
{
    partial class PointsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCurrentPoints = new SolveIT2.SolveControls.SolveTextBox();
            this.lblCurrentPoints = new SolveIT2.SolveControls.SolveLabel();
            this.lblSpendPoints = new SolveIT2.SolveControls.SolveLabel();
            this.btnSpendPoints = new SolveIT2.SolveControls.SolveButton();
            this.btnClearPoints = new SolveIT2.SolveControls.SolveButton();
            this.txtSpendPoints = new SolveIT2.SolveControls.SolveTextBox();
            this.SuspendLayout();
            // 
            // txtCurrentPoints
            // 
            this.txtCurrentPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtCurrentPoints.Location = new System.Drawing.Point(6, 20);
            this.txtCurrentPoints.Name = "txtCurrentPoints";
            this.txtCurrentPoints.Size = new System.Drawing.Size(95, 26);
            this.txtCurrentPoints.TabIndex = 40;
            this.txtCurrentPoints.Text = "0";
            this.txtCurrentPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrentPoints.TextChanged += new System.EventHandler(this.txtCurrentPoints_TextChanged);
            // 
            // lblCurrentPoints
            // 
            this.lblCurrentPoints.AutoSize = true;
            this.lblCurrentPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblCurrentPoints.Location = new System.Drawing.Point(3, 0);
            this.lblCurrentPoints.Name = "lblCurrentPoints";
            this.lblCurrentPoints.Size = new System.Drawing.Size(98, 17);
            this.lblCurrentPoints.TabIndex = 41;
            this.lblCurrentPoints.Text = "Current Points";
            // 
            // lblSpendPoints
            // 
            this.lblSpendPoints.AutoSize = true;
            this.lblSpendPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblSpendPoints.Location = new System.Drawing.Point(110, 0);
            this.lblSpendPoints.Name = "lblSpendPoints";
            this.lblSpendPoints.Size = new System.Drawing.Size(92, 17);
            this.lblSpendPoints.TabIndex = 43;
            this.lblSpendPoints.Text = "Spend Points";
            // 
            // btnSpendPoints
            // 
            this.btnSpendPoints.BackColor = System.Drawing.Color.White;
            this.btnSpendPoints.Location = new System.Drawing.Point(208, 18);
            this.btnSpendPoints.Name = "btnSpendPoints";
            this.btnSpendPoints.Size = new System.Drawing.Size(74, 28);
            this.btnSpendPoints.TabIndex = 44;
            this.btnSpendPoints.Text = "Spend";
            this.btnSpendPoints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSpendPoints.UseVisualStyleBackColor = false;
            this.btnSpendPoints.Click += new System.EventHandler(this.btnSpendPoints_Click);
            // 
            // btnClearPoints
            // 
            this.btnClearPoints.BackColor = System.Drawing.Color.White;
            this.btnClearPoints.Location = new System.Drawing.Point(288, 18);
            this.btnClearPoints.Name = "btnClearPoints";
            this.btnClearPoints.Size = new System.Drawing.Size(74, 28);
            this.btnClearPoints.TabIndex = 45;
            this.btnClearPoints.Text = "Clear Points";
            this.btnClearPoints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearPoints.UseVisualStyleBackColor = false;
            this.btnClearPoints.Click += new System.EventHandler(this.btnClearPoints_Click);
            // 
            // txtSpendPoints
            // 
            this.txtSpendPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtSpendPoints.Location = new System.Drawing.Point(107, 20);
            this.txtSpendPoints.Name = "txtSpendPoints";
            this.txtSpendPoints.Size = new System.Drawing.Size(95, 26);
            this.txtSpendPoints.TabIndex = 46;
            this.txtSpendPoints.Text = "0";
            this.txtSpendPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpendPoints.TextChanged += new System.EventHandler(this.txtSpendPoints_TextChanged);
            // 
            // PointsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSpendPoints);
            this.Controls.Add(this.btnClearPoints);
            this.Controls.Add(this.btnSpendPoints);
            this.Controls.Add(this.lblSpendPoints);
            this.Controls.Add(this.txtCurrentPoints);
            this.Controls.Add(this.lblCurrentPoints);
            this.Name = "PointsControl";
            this.Size = new System.Drawing.Size(437, 51);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SolveIT2.SolveControls.SolveTextBox txtCurrentPoints;
        private SolveIT2.SolveControls.SolveLabel lblCurrentPoints;
        private SolveIT2.SolveControls.SolveLabel lblSpendPoints;
        private SolveIT2.SolveControls.SolveButton btnSpendPoints;
        private SolveIT2.SolveControls.SolveButton btnClearPoints;
        private SolveIT2.SolveControls.SolveTextBox txtSpendPoints;
    }
}
