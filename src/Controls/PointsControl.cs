/*
 * Holds a points balance shown in an editable box and lets the user spend part of it or clear it.
 * Every balance change goes through CurrentPoints, which rewrites the box, and edits to either box
 * are checked as they are typed.
 */
using System;
using System.Windows.Forms;

namespace BelreTro.Controls
{
    public partial class PointsControl : UserControl
    {
        int currentPoints;
        public int? CurrentPoints
        {
            get { return currentPoints; }
            set
            {
                currentPoints = value ?? 0;
                this.txtCurrentPoints.Text = value.ToString();


            }
        }

        public PointsControl()
        {
            InitializeComponent();
        }

        private void btnClearPoints_Click(object sender, EventArgs e)
        {
            CurrentPoints = 0;
        }

        private void txtCurrentPoints_TextChanged(object sender, EventArgs e)
        {
            // If "12a" is typed after "12", the parse fails and the box goes back to the last good
            // balance, 12.
            try
            {
                CurrentPoints = int.Parse(this.txtCurrentPoints.Text);
            }
            catch
            {
                this.txtCurrentPoints.Text = this.CurrentPoints.ToString();
            }
        }

        private void txtSpendPoints_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // An empty box is left alone while typing. A spend of 80 against a balance of 50
                // becomes 50, and text that is not a number becomes 0.
                if (this.txtSpendPoints.Text.Length > 0)
                {
                    if (int.Parse(this.txtSpendPoints.Text) > CurrentPoints)
                    {
                        this.txtSpendPoints.Text = this.CurrentPoints.ToString();
                    }
                }

            }
            catch
            {
                this.txtSpendPoints.Text = "0";
            }
        }

        private void btnSpendPoints_Click(object sender, EventArgs e)
        {
            try
            {
                // Spend text that is not a whole number leaves the balance unchanged. The spend is
                // kept between 0 and the balance, which may have changed since it was typed.
                CurrentPoints -= Math.Max(0, Math.Min(int.Parse(this.txtSpendPoints.Text), currentPoints));
            }
            catch { }
        }
    }
}
