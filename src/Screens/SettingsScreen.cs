/*
 * Shows general, database-connection and client-points settings in a property grid beside a
 * business-hours editor, and writes them back when saved. LoadSettings fills the grid and hours
 * control from Settings, RegistrySettings and BusinessHours, and Undo simply reruns it.
 * SaveSettings writes the connection values first and tries to reconnect. If that fails it
 * restores the previous values and reconnects, leaving the other settings untouched. Backup,
 * restore and new-database buttons call into Program or Upgrader and stream their messages into
 * the status log. Restore and new-database then fill the grid's connection cells and run
 * SaveSettings, so they share its reconnect-and-rollback path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolveIT2.SolveControls;
using SolveIT2.Utilities;
using BelreTro.Modules;
using BelreTro.Objects;
using SolveIT2.SolveControls.Solve_iGrid;
using BelreTro.Core;
using FirebirdSql.Data.Services;
using System.IO;
using BelreTro.Controls;

namespace BelreTro.Screens
{
	public class SettingsScreen : SolveScreen
	{
		private System.ComponentModel.IContainer components;
		private SolveButton btnSave;
		private SolveButton btnUndo;
		private SolveIT2.SolveControls.SolvePropertyGrid spgSettings;
		private TenTec.Windows.iGridLib.iGCellStyle solvePropertyGrid1DefaultCellStyle2;
		private TenTec.Windows.iGridLib.iGColHdrStyle solvePropertyGrid1DefaultColHdrStyle2;
		private TenTec.Windows.iGridLib.iGCellStyle solvePropertyGrid1RowTextColCellStyle2;
		private OpenFileDialog ofdDatabase;
		private TenTec.Windows.iGridLib.iGCellStyle spgSettingsCol2CellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle spgSettingsCol2ColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
        private SolveButton btnBackupDB;
        private RichTextBox txtStatus;
        private SaveFileDialog sfdBackupDB;
        private SolveButton btnRestoreDB;
        private OpenFileDialog ofdRestoreDB;
        private BusinessHoursControl bshControl;
        private SolveLabel solveLabel5;
        private SolveLabel solveLabel1;
        private SolveButton btnCurrencyTable;
        private SolveButton btnCreatenewDatabase;
        private SaveFileDialog sfdNewDatabase;

		#region INITIALISATION

		/// <summary>
		/// Releases the designer's component container only when disposing managed resources, then
		/// lets the base screen clean up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the grid with Name, Value and Category columns, lays out the buttons and wires
		/// every event handler. It must run before Load, because LoadSettings uses spgSettings and
		/// bshControl.
		/// </summary>
		private void InitializeComponent()
		{
            TenTec.Windows.iGridLib.iGColPattern solvePropertyGrid1Col1ColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern solvePropertyGrid1Col2ColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern solvePropertyGrid1Col3ColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            this.solvePropertyGrid1DefaultCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.spgSettingsCol2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.spgSettingsCol2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.btnSave = new SolveIT2.SolveControls.SolveButton();
            this.btnUndo = new SolveIT2.SolveControls.SolveButton();
            this.spgSettings = new SolveIT2.SolveControls.SolvePropertyGrid(@"aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
            this.solvePropertyGrid1DefaultColHdrStyle2 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyleDesign1 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.solvePropertyGrid1RowTextColCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ofdDatabase = new System.Windows.Forms.OpenFileDialog();
            this.btnBackupDB = new SolveIT2.SolveControls.SolveButton();
            this.txtStatus = new System.Windows.Forms.RichTextBox();
            this.sfdBackupDB = new System.Windows.Forms.SaveFileDialog();
            this.btnRestoreDB = new SolveIT2.SolveControls.SolveButton();
            this.ofdRestoreDB = new System.Windows.Forms.OpenFileDialog();
            this.solveLabel5 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel1 = new SolveIT2.SolveControls.SolveLabel();
            this.bshControl = new BelreTro.Controls.BusinessHoursControl();
            this.btnCurrencyTable = new SolveIT2.SolveControls.SolveButton();
            this.btnCreatenewDatabase = new SolveIT2.SolveControls.SolveButton();
            this.sfdNewDatabase = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.spgSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // solvePropertyGrid1DefaultCellStyle2
            // 
            this.solvePropertyGrid1DefaultCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.solvePropertyGrid1DefaultCellStyle2.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            // 
            // spgSettingsCol2CellStyle
            // 
            this.spgSettingsCol2CellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.spgSettingsCol2CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(324, 523);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 60);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.BackColor = System.Drawing.Color.White;
            this.btnUndo.Location = new System.Drawing.Point(238, 523);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 60);
            this.btnUndo.TabIndex = 2;
            this.btnUndo.Text = "Undo";
            this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUndo.UseVisualStyleBackColor = false;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // spgSettings
            // 
            this.spgSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.spgSettings.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.Office2007;
            this.spgSettings.AutoResizeCols = true;
            this.spgSettings.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            solvePropertyGrid1Col1ColPattern2.CellStyle = this.solvePropertyGrid1DefaultCellStyle2;
            solvePropertyGrid1Col1ColPattern2.Key = "Name";
            solvePropertyGrid1Col1ColPattern2.Text = "Name";
            solvePropertyGrid1Col1ColPattern2.Width = 155;
            solvePropertyGrid1Col2ColPattern2.Key = "Value";
            solvePropertyGrid1Col2ColPattern2.Text = "Value";
            solvePropertyGrid1Col2ColPattern2.Width = 154;
            solvePropertyGrid1Col3ColPattern2.CellStyle = this.spgSettingsCol2CellStyle;
            solvePropertyGrid1Col3ColPattern2.ColHdrStyle = this.spgSettingsCol2ColHdrStyle;
            solvePropertyGrid1Col3ColPattern2.Key = "Category";
            solvePropertyGrid1Col3ColPattern2.Text = "Category";
            solvePropertyGrid1Col3ColPattern2.Width = 80;
            this.spgSettings.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            solvePropertyGrid1Col1ColPattern2,
            solvePropertyGrid1Col2ColPattern2,
            solvePropertyGrid1Col3ColPattern2});
            this.spgSettings.DateTimeEditMode = SolveIT2.SolveControls.Solve_iGrid.DateTimeEditMode.DateOnly;
            this.spgSettings.DefaultAutoGroupRow.Height = 30;
            this.spgSettings.DefaultCol.CellStyle = this.solvePropertyGrid1DefaultCellStyle2;
            this.spgSettings.DefaultCol.ColHdrStyle = this.solvePropertyGrid1DefaultColHdrStyle2;
            this.spgSettings.DefaultRow.Height = 22;
            this.spgSettings.DefaultRow.NormalCellHeight = 22;
            this.spgSettings.FocusRect = false;
            this.spgSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spgSettings.GroupRowLevelStyles = new TenTec.Windows.iGridLib.iGCellStyle[] {
            this.iGCellStyleDesign1};
            this.spgSettings.Header.Height = 22;
            this.spgSettings.Location = new System.Drawing.Point(13, 295);
            this.spgSettings.Name = "spgSettings";
            this.spgSettings.RowMode = true;
            this.spgSettings.RowTextCol.CellStyle = this.solvePropertyGrid1RowTextColCellStyle2;
            this.spgSettings.SingleClickEdit = true;
            this.spgSettings.Size = new System.Drawing.Size(391, 222);
            this.spgSettings.TabIndex = 4;
            this.spgSettings.EllipsisBtnClick += new TenTec.Windows.iGridLib.iGEllipsisBtnClickEventHandler(this.spgSettings_EllipsisBtnClick);
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.BackColor = System.Drawing.SystemColors.Info;
            this.iGCellStyleDesign1.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            // 
            // ofdDatabase
            // 
            this.ofdDatabase.DefaultExt = "*.fdb";
            this.ofdDatabase.FileName = "DalsaTix.fdb";
            this.ofdDatabase.Filter = "Firebird database (*.fdb)|*.fdb";
            // 
            // btnBackupDB
            // 
            this.btnBackupDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackupDB.BackColor = System.Drawing.Color.White;
            this.btnBackupDB.Location = new System.Drawing.Point(703, 523);
            this.btnBackupDB.Name = "btnBackupDB";
            this.btnBackupDB.Size = new System.Drawing.Size(80, 60);
            this.btnBackupDB.TabIndex = 6;
            this.btnBackupDB.Text = "Backup Data";
            this.btnBackupDB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBackupDB.UseVisualStyleBackColor = false;
            this.btnBackupDB.Click += new System.EventHandler(this.btnBackupDB_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(410, 73);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(373, 444);
            this.txtStatus.TabIndex = 7;
            this.txtStatus.Text = "";
            // 
            // sfdBackupDB
            // 
            this.sfdBackupDB.FileName = "DalsaTix.gbk";
            this.sfdBackupDB.Filter = "Database backup (*.gbk)|*.gbk";
            this.sfdBackupDB.Title = "Backup database";
            // 
            // btnRestoreDB
            // 
            this.btnRestoreDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestoreDB.BackColor = System.Drawing.Color.White;
            this.btnRestoreDB.Location = new System.Drawing.Point(617, 523);
            this.btnRestoreDB.Name = "btnRestoreDB";
            this.btnRestoreDB.Size = new System.Drawing.Size(80, 60);
            this.btnRestoreDB.TabIndex = 8;
            this.btnRestoreDB.Text = "Restore Data";
            this.btnRestoreDB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRestoreDB.UseVisualStyleBackColor = false;
            this.btnRestoreDB.Click += new System.EventHandler(this.btnRestoreDB_Click);
            // 
            // ofdRestoreDB
            // 
            this.ofdRestoreDB.Filter = "Database backup (*.gbk)|*.gbk";
            // 
            // solveLabel5
            // 
            this.solveLabel5.AutoSize = true;
            this.solveLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel5.Location = new System.Drawing.Point(10, 73);
            this.solveLabel5.Name = "solveLabel5";
            this.solveLabel5.Size = new System.Drawing.Size(107, 17);
            this.solveLabel5.TabIndex = 16;
            this.solveLabel5.Text = "Business Hours";
            // 
            // solveLabel1
            // 
            this.solveLabel1.AutoSize = true;
            this.solveLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel1.Location = new System.Drawing.Point(10, 275);
            this.solveLabel1.Name = "solveLabel1";
            this.solveLabel1.Size = new System.Drawing.Size(62, 17);
            this.solveLabel1.TabIndex = 17;
            this.solveLabel1.Text = "Program";
            // 
            // bshControl
            // 
            this.bshControl.Location = new System.Drawing.Point(13, 93);
            this.bshControl.Name = "bshControl";
            this.bshControl.Size = new System.Drawing.Size(391, 179);
            this.bshControl.TabIndex = 9;
            // 
            // btnCurrencyTable
            // 
            this.btnCurrencyTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCurrencyTable.BackColor = System.Drawing.Color.White;
            this.btnCurrencyTable.Location = new System.Drawing.Point(13, 523);
            this.btnCurrencyTable.Name = "btnCurrencyTable";
            this.btnCurrencyTable.Size = new System.Drawing.Size(80, 60);
            this.btnCurrencyTable.TabIndex = 18;
            this.btnCurrencyTable.Text = "Currency Table";
            this.btnCurrencyTable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCurrencyTable.UseVisualStyleBackColor = false;
            this.btnCurrencyTable.Click += new System.EventHandler(this.btnCurrencyTable_Click);
            // 
            // btnCreatenewDatabase
            // 
            this.btnCreatenewDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreatenewDatabase.BackColor = System.Drawing.Color.White;
            this.btnCreatenewDatabase.Location = new System.Drawing.Point(531, 523);
            this.btnCreatenewDatabase.Name = "btnCreatenewDatabase";
            this.btnCreatenewDatabase.Size = new System.Drawing.Size(80, 60);
            this.btnCreatenewDatabase.TabIndex = 19;
            this.btnCreatenewDatabase.Text = "New Database";
            this.btnCreatenewDatabase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCreatenewDatabase.UseVisualStyleBackColor = false;
            this.btnCreatenewDatabase.Click += new System.EventHandler(this.btnCreatenewDatabase_Click);
            // 
            // sfdNewDatabase
            // 
            this.sfdNewDatabase.FileName = "DalsaTix.fdb";
            this.sfdNewDatabase.Filter = "Firebird database (*.fdb)|*.fdb";
            this.sfdNewDatabase.Title = "New Database";
            // 
            // SettingsScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCreatenewDatabase);
            this.Controls.Add(this.btnCurrencyTable);
            this.Controls.Add(this.solveLabel1);
            this.Controls.Add(this.solveLabel5);
            this.Controls.Add(this.bshControl);
            this.Controls.Add(this.btnRestoreDB);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.btnBackupDB);
            this.Controls.Add(this.spgSettings);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnSave);
            this.Name = "SettingsScreen";
            this.Title = "Control Panel";
            this.Load += new System.EventHandler(this.SettingsScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spgSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        public SettingsScreen()
		{
			InitializeComponent();
		}

		#region METHODS

		/// <summary>
		/// Settings are read when the screen loads, not in the constructor, so the controls already
		/// exist.
		/// </summary>
		private void SettingsScreen_Load( object sender, EventArgs e )
		{
			LoadSettings();
		}

		private void LoadSettings()
		{
			// Clearing first lets Undo call this again without duplicating rows; each AddProperty
			// lands under the category most recently passed to SetCategory.
			spgSettings.Clear();
			spgSettings.SetCategory( "General" );
			spgSettings.AddProperty( "Business Name", Settings.BusinessName );
			spgSettings.AddProperty( "ABN", Settings.ABN );
            spgSettings.AddProperty("Default State", Settings.DefaultState);
            spgSettings.AddProperty("Cash Drawer", Settings.CashDrawer, typeof(bool));
			spgSettings.AddProperty( "Print", Settings.Print, typeof(bool) );
			spgSettings.SetCategory( "Database" );
			spgSettings.AddProperty( "Server", RegistrySettings.DatabaseServer );
            spgSettings.AddProperty("Alias/Path", RegistrySettings.DatabasePath, PropertyType.File);
			spgSettings.AddProperty( "Port", RegistrySettings.DatabasePort );
			spgSettings.AddProperty( "Username", RegistrySettings.DatabaseUsername );
			spgSettings.AddProperty( "Password", RegistrySettings.DatabasePassword, PropertyType.Sensitive );
			spgSettings.SetCategory( "Client Points" );
			spgSettings.AddProperty( "Use Client Points", Settings.ClientPoints );
			spgSettings.AddProperty( "Points To Currency Ratio", Settings.PointsToCurrencyRatio );
			spgSettings.AddProperty( "Maximum Points Per Visit", Settings.MaximumPointsPerVisit );
			spgSettings.AddProperty( "Currency To Points Ratio", Settings.CurrencyToPointsRatio );

			// Grouping happens after all rows exist, so each row falls under its Category value.
			spgSettings.GroupObject.Add( "Category" );
			spgSettings.Group();

            // Enum.GetValues yields all seven DayOfWeek values, so every day's hours are pushed
            // into the editor.
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
                bshControl.SetDayHours(day, BusinessHours.ForDayOfWeek(day));
            }
        }

        /// <summary>
        /// Discards unsaved grid and hours edits by reloading stored values; anything already saved
        /// stays saved.
        /// </summary>
        private void btnUndo_Click( object sender, EventArgs e )
		{
			LoadSettings();
		}

		/// <summary>
		/// Turns an empty cell into an empty string and anything else into its text, e.g. the int
		/// 3050 becomes "3050".
		/// </summary>
		private string ConvertNull( object val )
		{
			if( val == null )
				return "";
            else
                return val.ToString();
		}

		#endregion
        /// <summary>
        /// Moving the selection to the end appends text even if the user selected something
        /// earlier. The timestamp is written in blue and the message in black, and scrolling to the
        /// caret keeps the newest line visible.
        /// </summary>
        private void Status(string message)
        {
            txtStatus.SelectionStart = txtStatus.TextLength;
            txtStatus.SelectionColor = Color.Blue;
            txtStatus.SelectedText = DateTime.Now.ToString() + ": ";
            txtStatus.SelectionColor = Color.Black;
            txtStatus.SelectedText = message + "\r\n";
            txtStatus.ScrollToCaret();
        }
		#region EVENTS

		/// <summary>
		/// Event fires when Save button is clicked.
		/// </summary>
		private void btnSave_Click( object sender, EventArgs e )
		{
			SaveSettings();
		}

        private void SaveSettings()
        {
            // Snapshot of the current connection values, needed to roll back if the new ones
            // cannot connect.
            string oldDbServer = RegistrySettings.DatabaseServer;
            string oldDbPath = RegistrySettings.DatabasePath;
            int oldDbPort = RegistrySettings.DatabasePort;
            string oldDbUsr = RegistrySettings.DatabaseUsername;
            string oldDbPwd = RegistrySettings.DatabasePassword;

            // Throws if the Port cell is empty or not a number, before any setting is changed.
            int port = int.Parse(ConvertNull(spgSettings.GetProperty("Port")));
            RegistrySettings.DatabaseServer = ConvertNull(spgSettings.GetProperty("Server"));
            RegistrySettings.DatabasePath = ConvertNull(spgSettings.GetProperty("Alias/Path"));
            RegistrySettings.DatabasePort = port;
            RegistrySettings.DatabaseUsername = ConvertNull(spgSettings.GetProperty("Username"));
            RegistrySettings.DatabasePassword = ConvertNull(spgSettings.GetProperty("Password"));
            
            Status("Reconnecting database...");
            // Reconnects using the registry values just written, so a bad server, path or password
            // is caught here.
            if (!Program.ConnectToDatabase())
            {
                Status("Unable to connect.");
                Status("Settings not saved.");
                // Restores the snapshot and reconnects with it; returning early means no general,
                // hours or points settings are written.
                RegistrySettings.DatabaseServer = oldDbServer;
                RegistrySettings.DatabasePath = oldDbPath;
                RegistrySettings.DatabasePort = oldDbPort;
                RegistrySettings.DatabaseUsername = oldDbUsr;
                RegistrySettings.DatabasePassword = oldDbPwd;
                Program.ConnectToDatabase();
                return;
            }
            else
                Status("Connected.");

            Settings.BusinessName = ConvertNull(spgSettings.GetProperty("Business Name"));
            Settings.ABN = ConvertNull(spgSettings.GetProperty("ABN"));
            Settings.DefaultState = ConvertNull(spgSettings.GetProperty("Default State"));
            // These unboxing casts need each cell to hold exactly a bool, double or int; a null or
            // other type throws, and the connection values are already written by then.
            Settings.CashDrawer = (bool)spgSettings.GetProperty("Cash Drawer");
            Settings.Print = (bool)spgSettings.GetProperty("Print");

            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
                BusinessHours.SetDay(day, bshControl.GetDayHours(day));
            }

            Settings.PointsToCurrencyRatio = (double)spgSettings.GetProperty("Points To Currency Ratio");
            Settings.MaximumPointsPerVisit = (int)spgSettings.GetProperty("Maximum Points Per Visit");
            Settings.CurrencyToPointsRatio = (double)spgSettings.GetProperty("Currency To Points Ratio");

            // Only when points are being switched on from off, and none exist yet, is the user
            // offered retroactive issuing.
            if ((bool)spgSettings.GetProperty("Use Client Points") && !Settings.ClientPoints)
            {
                if (!Program.HasPoints())
                {
                    if (MessageBox.Show("You have turned on user points, and no user points have been issued previously.\n\nDo you wish to retroactively issue points, (issue points for payments performed previously)?\n\n",
                        "Retroactively Issue Points?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Program.RetroactivelyIssuePoints();
                    }
                }
            }
            // Written after the check above so that the comparison still sees the previous value.
            Settings.ClientPoints = (bool)spgSettings.GetProperty("Use Client Points");
            Status("Settings saved.");
        }

		public override void Reload()
		{
		}

		#endregion

		/// <summary>
		/// Puts the chosen file into whichever row's ellipsis button was clicked; cancelling the
		/// dialog changes nothing.
		/// </summary>
		private void spgSettings_EllipsisBtnClick( object sender, TenTec.Windows.iGridLib.iGEllipsisBtnClickEventArgs e )
		{
			if( ofdDatabase.ShowDialog() == DialogResult.OK )
				spgSettings.SetProperty( e.RowIndex, ofdDatabase.FileName );
        }

        private void btnBackupDB_Click(object sender, EventArgs e)
        {

            // Names the backup after today's date, e.g. DalsaTix_20240131.gbk; choosing the same
            // name twice on one day overwrites the earlier file if the user accepts.
            sfdBackupDB.FileName = "DalsaTix_" + DateTime.Now.Date.ToString("yyyyMMdd") + ".gbk";
            // Cancelling the save dialog skips the backup; otherwise progress arrives through
            // backupSvc_ServiceOutput.
            if (sfdBackupDB.ShowDialog() == DialogResult.OK)
            {
                Program.BackupDatabase(sfdBackupDB.FileName, new ServiceOutputEventHandler(backupSvc_ServiceOutput));
            }
        }

        /// <summary>
        /// DoEvents processes pending window messages so each service message is painted as it
        /// arrives.
        /// </summary>
        void backupSvc_ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            Status(e.Message);
            Application.DoEvents();
        }

        private void btnRestoreDB_Click(object sender, EventArgs e)
        {
            if (ofdRestoreDB.ShowDialog() == DialogResult.OK)
            {
                var ext = Path.GetExtension(ofdRestoreDB.FileName);
                var newFile = Path.GetFullPath(ofdRestoreDB.FileName);
                // Swaps the extension for .fdb in the same folder, e.g. C:\b\x.gbk gives ext
                // ".gbk" and target C:\b\x.fdb; with no extension, ".fdb" is just appended.
                newFile = newFile.Remove(newFile.Length - ext.Length) + ".fdb";

                try
                {
                    Program.RestoreDatabase(ofdRestoreDB.FileName, newFile, new ServiceOutputEventHandler(restoreSvc_ServiceOutput));
                    Status("Using " + newFile);
                    // Points the grid at the restored file and saves, which reconnects to it or
                    // rolls back on failure.
                    spgSettings.SetProperty("Alias/Path", newFile);
                    SaveSettings();
                }
                catch (Exception ex)
                {
                    // Catches failures from both the restore and the following save.
                    Status("Unable to restore: " + newFile + ": " + ex.Message);
                }
            }
        }

        void restoreSvc_ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            Status(e.Message);
            Application.DoEvents();
        }

        private void btnCurrencyTable_Click(object sender, EventArgs e)
        {
            CurrencyTableForm dialog = new CurrencyTableForm();
            // The dialog is modal and is disposed once the user closes it.
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void btnCreatenewDatabase_Click(object sender, EventArgs e)
        {
            // Short-circuit order: the database is created only if the user confirmed, and the
            // settings change only if creation returned true.
            if (sfdNewDatabase.ShowDialog() == DialogResult.OK &&
                Upgrader.CreateNewDatabase(sfdNewDatabase.FileName))
            {
                // Fills the connection cells with this machine, port 3050 and fixed credentials,
                // then saves. The port is stored as an int and read back through ConvertNull and
                // int.Parse.
                spgSettings.SetProperty("Server", Environment.MachineName);
                spgSettings.SetProperty("Alias/Path", sfdNewDatabase.FileName);
                spgSettings.SetProperty("Port", 3050);
                spgSettings.SetProperty("Username", "SYSDBA");
                spgSettings.SetProperty("Password", "masterkey");
                SaveSettings();
            }
        }

	}
}
