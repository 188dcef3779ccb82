/*
 * Hosts the application's screens. The constructor builds one hidden screen per menu button and
 * stores it in that button's Tag. tabMenu_Click hides the current screen and shows the one tagged
 * on the clicked button. SwitchToPointOfSale and SwitchToAppointments take the same path by
 * selecting a tab and calling that handler directly. On load the form checks the registration,
 * showing a trial dialog when it is missing or invalid, then fills the status labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolveIT2.Database;
using SolveIT2.Forms;
using SolveIT2.SolveControls;
using SolveIT2.Utilities;
using SolveIT2.Objects;
using BelreTro;
using BelreTro.Objects;
using BelreTro.Screens;
using TenTec.Windows.iGridLib;

namespace BelreTro
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The screen shown last; null until the first switch, which the constructor triggers.
        /// </summary>
        private SolveScreen currentScreen;

        public MainForm()
        {
            InitializeComponent();
            // tabMenu_Click casts each Tag back to SolveScreen, so every button wired to it needs
            // its screen stored here.
            tabAppointments.Tag = CreateScreen(new AppointmentScreen());
            tabPointOfSale.Tag = CreateScreen(new PointOfSaleScreen());
            tabClientManagement.Tag = CreateScreen(new ClientScreen());
            tabStaff.Tag = CreateScreen(new StaffScreen());
            tabStock.Tag = CreateScreen(new StockScreen());
            tabSettings.Tag = CreateScreen(new SettingsScreen());
            tabReports.Tag = CreateScreen(new ReportScreen());
            tabDevPOS.Tag = CreateScreen(new DevPOSScreen());

            // Runs after all screens exist, so the Appointments screen is showing when the form
            // first appears.
            SwitchToAppointments();
        }

        /// <summary>
        /// Places the screen to the right of the left menu and fills the rest of the client area
        /// above the bottom strip. With the designer sizes (892x673 client, 104-wide menu, 25-high
        /// strip) it is 788x648. Anchoring on all sides keeps it filling the form on resize.
        /// </summary>
        private SolveScreen CreateScreen(SolveScreen screen)
        {
            screen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            screen.Location = new Point(tlsMenu.Width, 0);
            screen.Name = "";
            screen.Size = new System.Drawing.Size(this.ClientSize.Width - this.tlsMenu.Width, this.ClientSize.Height - this.tlsToolStrip.Height);
            screen.TabIndex = 0;
            screen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            screen.Visible = false;
            Controls.Add(screen);
            return screen;
        }

        private void tabMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Null only on the first switch.
                if (currentScreen != null)
                {
                    currentScreen.Visible = false;
                }
                TabStripButton menuSender = (TabStripButton)sender;
                SolveScreen screen = (SolveScreen)menuSender.Tag;
                screen.BringToFront();
                currentScreen = screen;
                // BeforeReload runs while the screen is still hidden; DoEvents lets it paint once
                // shown, before Reload runs.
                screen.BeforeReload();
                screen.Visible = true;
                Application.DoEvents();
                screen.Reload();
                screen.Focus();
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed; by then currentScreen may already point to
                // the new screen.
                Error.Log(ex.ToString());
            }
        }

        public void SwitchToPointOfSale(Appointment app)
        {
            PointOfSaleScreen posScreen = (PointOfSaleScreen)tabPointOfSale.Tag;
            // Calling the handler directly does not update the menu highlight, so it is set here
            // first.
            tlsMenu.SelectedTab = tabPointOfSale;
            tabMenu_Click(tabPointOfSale, null);
            // Assigned after the switch has already reloaded the screen.
            posScreen.Appointment = app;
            posScreen.SetAppropriateFocus();
        }

        internal void SwitchToAppointments()
        {
            tlsMenu.SelectedTab = tabAppointments;
            tabMenu_Click(tabAppointments, null);
        }

        private void tabExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // With no stored registration, a new record dated today is saved first so the trial
            // dialog has one to work on. Any dialog result other than OK closes the form.
            Registration reg = Program.LoadCurrentRegistration();

            // Check the Registration Details
            if (reg == null || !reg.Validate())
            {
                // Check there is an Registration Record Already Setup
                if (reg == null)
                {
                    reg = new Registration();
                    reg.Date = DateTime.Now.Date;
                    reg.Save();
                }

                TrialForm trialForm = new TrialForm(reg);
                // Get the result
                if (trialForm.ShowDialog() != DialogResult.OK)
                {
                    this.Close();
                }
            }

            // Version Compiled
            DateTime date = SolveIT2.Utilities.Version.GetDateCompiled();
            // Uses the compile date in yyyy.MM.dd form, matching the designer placeholder.
            tlsVersion.Text = "Version " + date.ToString("yyyy.MM.dd");

            // Registration 
            Registration checkReg = Program.LoadCurrentRegistration();
            // Read again rather than reusing reg, so the label shows what is stored after the
            // trial dialog.
            if (checkReg != null)
            {
                tlsRego.Text = "Registered To: " + checkReg.ToString();
            }
        }

        private void tslWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens through the shell; any failure is ignored.
                System.Diagnostics.Process.Start("http://www.retail-software.example/");
            }
            catch
            {
            }
        }

        private void tabHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Tries the local help file, relative to the working directory, first. If that
                // fails it opens the online docs, and a failure there is ignored too.
                System.Diagnostics.Process.Start(@".\Help\Help.html");
            }
            catch
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.retail-software.example/doc/");
                }
                catch
                {
                }
            }
        }
    }
}
