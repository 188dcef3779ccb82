using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelreTro.Screens;
using SolveIT2.SolveControls;
using TenTec.Windows.iGridLib;

namespace BelreTro
{
    public partial class MainForm : Form
    {
        private IContainer components;

        private SolveToolStrip tlsMenu;
        private TabStripButton tabAppointments;
        private TabStripButton tabPointOfSale;
        private TabStripButton tabClientManagement;
        private TabStripButton tabStock;
        private TabStripButton tabStaff;
        private TabStripButton tabReports;
        private TabStripButton tabSettings;
        private TabStripButton tabExit;
        private iGCellStyle iGrid1Col0CellStyle;
        private iGColHdrStyle iGrid1Col0ColHdrStyle;
        private iGCellStyle iGrid1Col1CellStyle;
        private iGColHdrStyle iGrid1Col1ColHdrStyle;
        private iGCellStyle iGrid1Col2CellStyle;
        private iGColHdrStyle iGrid1Col2ColHdrStyle;
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private iGCellStyle iGrid1RowTextColCellStyle;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tlsVersion;
        private ToolStrip tlsToolStrip;
        private ToolStripLabel tslWebsite;
        private ToolStripSeparator toolStripSeparator3;
        private TabStripButton tabDevPOS;
        private ToolStripLabel tlsRego;
        private TabStripButton tabHelp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.iGrid1Col0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1Col0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1Col1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1Col1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1Col2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1Col2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tlsVersion = new System.Windows.Forms.ToolStripLabel();
			this.tlsToolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tslWebsite = new System.Windows.Forms.ToolStripLabel();
			this.tlsRego = new System.Windows.Forms.ToolStripLabel();
			this.tlsMenu = new SolveIT2.SolveControls.SolveToolStrip();
			this.tabAppointments = new SolveIT2.SolveControls.TabStripButton();
			this.tabDevPOS = new SolveIT2.SolveControls.TabStripButton();
			this.tabPointOfSale = new SolveIT2.SolveControls.TabStripButton();
			this.tabClientManagement = new SolveIT2.SolveControls.TabStripButton();
			this.tabStock = new SolveIT2.SolveControls.TabStripButton();
			this.tabStaff = new SolveIT2.SolveControls.TabStripButton();
			this.tabReports = new SolveIT2.SolveControls.TabStripButton();
			this.tabSettings = new SolveIT2.SolveControls.TabStripButton();
			this.tabHelp = new SolveIT2.SolveControls.TabStripButton();
			this.tabExit = new SolveIT2.SolveControls.TabStripButton();
			this.tlsToolStrip.SuspendLayout();
			this.tlsMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tlsVersion
			// 
			this.tlsVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tlsVersion.BackColor = System.Drawing.Color.Transparent;
			this.tlsVersion.Name = "tlsVersion";
			this.tlsVersion.Size = new System.Drawing.Size(101, 22);
			this.tlsVersion.Text = "Version 0000.00.00";
			// 
			// tlsToolStrip
			// 
			this.tlsToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tlsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tlsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.tslWebsite,
            this.tlsVersion,
            this.toolStripSeparator1,
            this.tlsRego});
			this.tlsToolStrip.Location = new System.Drawing.Point(104, 648);
			this.tlsToolStrip.Name = "tlsToolStrip";
			this.tlsToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tlsToolStrip.Size = new System.Drawing.Size(788, 25);
			this.tlsToolStrip.TabIndex = 1;
			this.tlsToolStrip.Text = "toolStrip1";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tslWebsite
			// 
			this.tslWebsite.BackColor = System.Drawing.Color.Transparent;
			this.tslWebsite.IsLink = true;
			this.tslWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.tslWebsite.LinkColor = System.Drawing.Color.Blue;
			this.tslWebsite.Name = "tslWebsite";
			this.tslWebsite.Size = new System.Drawing.Size(116, 22);
			this.tslWebsite.Text = "www.retail-software.example";
			this.tslWebsite.Click += new System.EventHandler(this.tslWebsite_Click);
			// 
			// tlsRego
			// 
			this.tlsRego.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tlsRego.BackColor = System.Drawing.Color.Transparent;
			this.tlsRego.Name = "tlsRego";
			this.tlsRego.Size = new System.Drawing.Size(69, 22);
			this.tlsRego.Text = "Unregistered";
			this.tlsRego.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tlsMenu
			// 
			this.tlsMenu.BackColor = System.Drawing.Color.White;
			this.tlsMenu.Dock = System.Windows.Forms.DockStyle.Left;
			this.tlsMenu.FlipButtons = true;
			this.tlsMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tlsMenu.ImageScalingSize = new System.Drawing.Size(48, 48);
			this.tlsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabAppointments,
            this.tabDevPOS,
            this.tabPointOfSale,
            this.tabClientManagement,
            this.tabStock,
            this.tabStaff,
            this.tabReports,
            this.tabSettings,
            this.tabHelp,
            this.tabExit});
			this.tlsMenu.Location = new System.Drawing.Point(0, 0);
			this.tlsMenu.Name = "tlsMenu";
			this.tlsMenu.RenderStyle = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.tlsMenu.SelectedTab = this.tabHelp;
			this.tlsMenu.ShowItemToolTips = false;
			this.tlsMenu.Size = new System.Drawing.Size(104, 673);
			this.tlsMenu.TabIndex = 0;
			this.tlsMenu.Text = "solveMenu1";
			this.tlsMenu.UseVisualStyles = false;
			// 
			// tabAppointments
			// 
			this.tabAppointments.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabAppointments.Image = ((System.Drawing.Image)(resources.GetObject("tabAppointments.Image")));
			this.tabAppointments.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabAppointments.IsSelected = false;
			this.tabAppointments.Margin = new System.Windows.Forms.Padding(0);
			this.tabAppointments.Name = "tabAppointments";
			this.tabAppointments.Padding = new System.Windows.Forms.Padding(0);
			this.tabAppointments.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabAppointments.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabAppointments.Size = new System.Drawing.Size(103, 75);
			this.tabAppointments.Text = "Appointments";
			this.tabAppointments.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.tabAppointments.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabAppointments.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabDevPOS
			// 
			this.tabDevPOS.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabDevPOS.Image = ((System.Drawing.Image)(resources.GetObject("tabDevPOS.Image")));
			this.tabDevPOS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabDevPOS.IsSelected = false;
			this.tabDevPOS.Margin = new System.Windows.Forms.Padding(0);
			this.tabDevPOS.Name = "tabDevPOS";
			this.tabDevPOS.Padding = new System.Windows.Forms.Padding(0);
			this.tabDevPOS.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabDevPOS.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabDevPOS.Size = new System.Drawing.Size(103, 75);
			this.tabDevPOS.Text = "Point of Sale (Dev)";
			this.tabDevPOS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabDevPOS.Visible = false;
			this.tabDevPOS.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabPointOfSale
			// 
			this.tabPointOfSale.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabPointOfSale.Image = ((System.Drawing.Image)(resources.GetObject("tabPointOfSale.Image")));
			this.tabPointOfSale.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabPointOfSale.IsSelected = false;
			this.tabPointOfSale.Margin = new System.Windows.Forms.Padding(0);
			this.tabPointOfSale.Name = "tabPointOfSale";
			this.tabPointOfSale.Padding = new System.Windows.Forms.Padding(0);
			this.tabPointOfSale.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabPointOfSale.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabPointOfSale.Size = new System.Drawing.Size(103, 75);
			this.tabPointOfSale.Text = "Point of Sale";
			this.tabPointOfSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabPointOfSale.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabClientManagement
			// 
			this.tabClientManagement.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabClientManagement.Image = ((System.Drawing.Image)(resources.GetObject("tabClientManagement.Image")));
			this.tabClientManagement.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabClientManagement.IsSelected = false;
			this.tabClientManagement.Margin = new System.Windows.Forms.Padding(0);
			this.tabClientManagement.Name = "tabClientManagement";
			this.tabClientManagement.Padding = new System.Windows.Forms.Padding(0);
			this.tabClientManagement.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabClientManagement.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabClientManagement.Size = new System.Drawing.Size(103, 75);
			this.tabClientManagement.Text = "Clients";
			this.tabClientManagement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabClientManagement.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabStock
			// 
			this.tabStock.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabStock.Image = ((System.Drawing.Image)(resources.GetObject("tabStock.Image")));
			this.tabStock.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabStock.IsSelected = false;
			this.tabStock.Margin = new System.Windows.Forms.Padding(0);
			this.tabStock.Name = "tabStock";
			this.tabStock.Padding = new System.Windows.Forms.Padding(0);
			this.tabStock.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabStock.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabStock.Size = new System.Drawing.Size(103, 75);
			this.tabStock.Text = "Stock";
			this.tabStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabStock.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabStaff
			// 
			this.tabStaff.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabStaff.Image = ((System.Drawing.Image)(resources.GetObject("tabStaff.Image")));
			this.tabStaff.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabStaff.IsSelected = false;
			this.tabStaff.Margin = new System.Windows.Forms.Padding(0);
			this.tabStaff.Name = "tabStaff";
			this.tabStaff.Padding = new System.Windows.Forms.Padding(0);
			this.tabStaff.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabStaff.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabStaff.Size = new System.Drawing.Size(103, 75);
			this.tabStaff.Text = "Staff";
			this.tabStaff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabStaff.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabReports
			// 
			this.tabReports.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabReports.Image = ((System.Drawing.Image)(resources.GetObject("tabReports.Image")));
			this.tabReports.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabReports.IsSelected = false;
			this.tabReports.Margin = new System.Windows.Forms.Padding(0);
			this.tabReports.Name = "tabReports";
			this.tabReports.Padding = new System.Windows.Forms.Padding(0);
			this.tabReports.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabReports.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabReports.Size = new System.Drawing.Size(103, 75);
			this.tabReports.Text = "Reports";
			this.tabReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabReports.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabSettings
			// 
			this.tabSettings.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabSettings.Image = ((System.Drawing.Image)(resources.GetObject("tabSettings.Image")));
			this.tabSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabSettings.IsSelected = false;
			this.tabSettings.Margin = new System.Windows.Forms.Padding(0);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.Padding = new System.Windows.Forms.Padding(0);
			this.tabSettings.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
			this.tabSettings.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabSettings.Size = new System.Drawing.Size(103, 75);
			this.tabSettings.Text = "Control Panel";
			this.tabSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabSettings.Click += new System.EventHandler(this.tabMenu_Click);
			// 
			// tabHelp
			// 
			this.tabHelp.Checked = true;
			this.tabHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tabHelp.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabHelp.IsSelected = true;
			this.tabHelp.Margin = new System.Windows.Forms.Padding(0);
			this.tabHelp.Name = "tabHelp";
			this.tabHelp.Padding = new System.Windows.Forms.Padding(0);
			this.tabHelp.SelectedFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.tabHelp.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabHelp.Size = new System.Drawing.Size(103, 27);
			this.tabHelp.Text = "Help";
			this.tabHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabHelp.Click += new System.EventHandler(this.tabHelp_Click);
			// 
			// tabExit
			// 
			this.tabExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tabExit.HotTextColor = System.Drawing.SystemColors.ControlText;
			this.tabExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tabExit.IsSelected = false;
			this.tabExit.Margin = new System.Windows.Forms.Padding(0);
			this.tabExit.Name = "tabExit";
			this.tabExit.Padding = new System.Windows.Forms.Padding(0);
			this.tabExit.SelectedFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.tabExit.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.tabExit.Size = new System.Drawing.Size(103, 27);
			this.tabExit.Text = "Exit";
			this.tabExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tabExit.Click += new System.EventHandler(this.tabExit_Click);
			// 
			// MainForm
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(892, 673);
			this.Controls.Add(this.tlsToolStrip);
			this.Controls.Add(this.tlsMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(900, 700);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DalsaTix 2.0";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.tlsToolStrip.ResumeLayout(false);
			this.tlsToolStrip.PerformLayout();
			this.tlsMenu.ResumeLayout(false);
			this.tlsMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
