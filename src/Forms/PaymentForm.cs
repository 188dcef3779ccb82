/*
 * Lets a cashier settle an invoice by splitting it among cash, EFTPOS, credit and discount, then
 * records one Payment on the invoice. The keypad and note buttons write into whichever amount box
 * last got focus, and edits to those boxes run UpdateValues, which recomputes tender, owing and
 * change and refreshes the points summary. A client's points can be turned into discount through
 * SpendPoints, which lowers the client's balance at once and counts them in pointsSpent, so Cancel
 * runs the undo path to give them back. On OK the cash drawer may be opened through a native
 * library before the payment is saved, and PaidInFull and PrintInvoice report the outcome to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using BelreTro.Objects;
using BelreTro.Modules;

using SolveIT2.Database;
using SolveIT2.SolveControls;
using SolveIT2.Utilities;

namespace BelreTro.Forms
{
    public class PaymentForm : SolveForm
    {
        //Added variables and definitions for drawers.
        const int drawerNumber = 7;
        /// <summary>
        /// Return value that btnOK_Click treats as success from both the open call and the state
        /// call.
        /// </summary>
        const int drawerSuccess = 0;
        const int drawerError = -1;

        /// <summary>
        /// Native cash drawer functions. btnOK_Click calls them in the order open connection, open
        /// drawer, read state, close connection; if the library cannot be loaded the call throws,
        /// and btnOK_Click catches and logs it.
        /// </summary>
        [DllImport("USBCR.DLL")]
        public static extern int OpenUSBcr();

        [DllImport("USBCR.DLL")]
        public static extern int CloseUSBcr();

        [DllImport("USBCR.DLL")]
        public static extern int DrawerOpen(int drawerNumber);

        [DllImport("USBCR.DLL")]
        public static extern int DrawerState(int drawerNumber);

        private System.ComponentModel.IContainer components;
        private SolveButton btnCancel;
        private SolveButton btnOK;
        private SolveButton solveButton1;
        private SolveButton solveButton2;
        private SolveButton solveButton3;
        private SolveButton solveButton4;
        private SolveButton solveButton5;
        private SolveButton solveButton6;
        private SolveButton solveButton7;
        private SolveButton solveButton8;
        private SolveButton solveButton9;
        private SolveButton solveButton10;
        private SolveButton solveButton11;
        private SolveButton solveButton12;
        private SolveButton btn100;
        private SolveButton btn50;
        private SolveButton btn20;
        private SolveButton btn10;
        private SolveButton btn5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SolveTextBox txtAmount;
        private SolveTextBox txtOwing;
        private SolveTextBox txtCash;
        private SolveTextBox txtEftpos;
        private SolveTextBox txtCredit;
        private SolveTextBox txtDiscount;
        private SolveLabel solveLabel1;
        private SolveTextBox txtChange;
        private SolveLabel solveLabel6;
        private SolveLabel solveLabel5;
        private SolveLabel solveLabel4;
        private SolveLabel solveLabel2;
        private SolveLabel solveLabel7;
        private SolveLabel solveLabel3;
        private SolveLabel solveLabel8;
        private SolveTextBox txtTender;
        private System.Windows.Forms.CheckBox chkPrintInvoice;
        private SolveButton btnAutoSpendPoints;
        private SolveButton btnSpendPoints;
        private SolveTextBox txtSpendPoints;
        private SolveButton btnUndoPointsSpent;
        private System.Windows.Forms.Panel pnlPoints;
        private SolveLabel lblClientPointsInformation;
        private System.Windows.Forms.ContextMenuStrip cmsValue;
        private System.Windows.Forms.ToolStripMenuItem convertCurrencyToolStripMenuItem;
        /// <summary>
        /// Set only by btnOK_Click after the payment is saved: true when the owing box shows zero.
        /// The caller reads it once the dialog has closed.
        /// </summary>
        public bool PaidInFull;
        /// <summary>
        /// The amount box that the keypad, note buttons and Clear write into. Load sets it to the
        /// cash box and posAmountBox_Enter moves it.
        /// </summary>
        private TextBox txtFocus;
        private Invoice invoice;
        /// <summary>
        /// Points turned into discount during this dialog. The client's Points balance has already
        /// been lowered by the same amount, so UpdatePointsControls adds it back for the "before"
        /// figure and undo spends its negative.
        /// </summary>
        private int pointsSpent;
        private ToolTip ttPoints;
        private string pointsString;
        /// <summary>
        /// One-shot flag that lets SpendPoints write the discount box without that write running
        /// UpdateValues.
        /// </summary>
        private bool ignoreTextUpdate;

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
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new SolveIT2.SolveControls.SolveButton();
            this.btnOK = new SolveIT2.SolveControls.SolveButton();
            this.solveButton1 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton2 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton3 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton4 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton5 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton6 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton7 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton8 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton9 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton10 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton11 = new SolveIT2.SolveControls.SolveButton();
            this.solveButton12 = new SolveIT2.SolveControls.SolveButton();
            this.btn100 = new SolveIT2.SolveControls.SolveButton();
            this.btn50 = new SolveIT2.SolveControls.SolveButton();
            this.btn20 = new SolveIT2.SolveControls.SolveButton();
            this.btn10 = new SolveIT2.SolveControls.SolveButton();
            this.btn5 = new SolveIT2.SolveControls.SolveButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtChange = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel6 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel5 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel4 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel2 = new SolveIT2.SolveControls.SolveLabel();
            this.txtAmount = new SolveIT2.SolveControls.SolveTextBox();
            this.txtOwing = new SolveIT2.SolveControls.SolveTextBox();
            this.txtCash = new SolveIT2.SolveControls.SolveTextBox();
            this.txtEftpos = new SolveIT2.SolveControls.SolveTextBox();
            this.txtCredit = new SolveIT2.SolveControls.SolveTextBox();
            this.txtDiscount = new SolveIT2.SolveControls.SolveTextBox();
            this.solveLabel1 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel7 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel3 = new SolveIT2.SolveControls.SolveLabel();
            this.solveLabel8 = new SolveIT2.SolveControls.SolveLabel();
            this.txtTender = new SolveIT2.SolveControls.SolveTextBox();
            this.chkPrintInvoice = new System.Windows.Forms.CheckBox();
            this.btnAutoSpendPoints = new SolveIT2.SolveControls.SolveButton();
            this.btnSpendPoints = new SolveIT2.SolveControls.SolveButton();
            this.txtSpendPoints = new SolveIT2.SolveControls.SolveTextBox();
            this.btnUndoPointsSpent = new SolveIT2.SolveControls.SolveButton();
            this.pnlPoints = new System.Windows.Forms.Panel();
            this.lblClientPointsInformation = new SolveIT2.SolveControls.SolveLabel();
            this.cmsValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.convertCurrencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPoints.SuspendLayout();
            this.cmsValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(535, 446);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 60);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(449, 446);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 60);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // solveButton1
            // 
            this.solveButton1.BackColor = System.Drawing.Color.White;
            this.solveButton1.Location = new System.Drawing.Point(12, 12);
            this.solveButton1.Name = "solveButton1";
            this.solveButton1.Size = new System.Drawing.Size(80, 60);
            this.solveButton1.TabIndex = 6;
            this.solveButton1.Text = "7";
            this.solveButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton1.UseVisualStyleBackColor = false;
            this.solveButton1.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton2
            // 
            this.solveButton2.BackColor = System.Drawing.Color.White;
            this.solveButton2.Location = new System.Drawing.Point(98, 12);
            this.solveButton2.Name = "solveButton2";
            this.solveButton2.Size = new System.Drawing.Size(80, 60);
            this.solveButton2.TabIndex = 7;
            this.solveButton2.Text = "8";
            this.solveButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton2.UseVisualStyleBackColor = false;
            this.solveButton2.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton3
            // 
            this.solveButton3.BackColor = System.Drawing.Color.White;
            this.solveButton3.Location = new System.Drawing.Point(184, 12);
            this.solveButton3.Name = "solveButton3";
            this.solveButton3.Size = new System.Drawing.Size(80, 60);
            this.solveButton3.TabIndex = 8;
            this.solveButton3.Text = "9";
            this.solveButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton3.UseVisualStyleBackColor = false;
            this.solveButton3.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton4
            // 
            this.solveButton4.BackColor = System.Drawing.Color.White;
            this.solveButton4.Location = new System.Drawing.Point(12, 78);
            this.solveButton4.Name = "solveButton4";
            this.solveButton4.Size = new System.Drawing.Size(80, 60);
            this.solveButton4.TabIndex = 9;
            this.solveButton4.Text = "4";
            this.solveButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton4.UseVisualStyleBackColor = false;
            this.solveButton4.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton5
            // 
            this.solveButton5.BackColor = System.Drawing.Color.White;
            this.solveButton5.Location = new System.Drawing.Point(98, 78);
            this.solveButton5.Name = "solveButton5";
            this.solveButton5.Size = new System.Drawing.Size(80, 60);
            this.solveButton5.TabIndex = 10;
            this.solveButton5.Text = "5";
            this.solveButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton5.UseVisualStyleBackColor = false;
            this.solveButton5.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton6
            // 
            this.solveButton6.BackColor = System.Drawing.Color.White;
            this.solveButton6.Location = new System.Drawing.Point(184, 78);
            this.solveButton6.Name = "solveButton6";
            this.solveButton6.Size = new System.Drawing.Size(80, 60);
            this.solveButton6.TabIndex = 11;
            this.solveButton6.Text = "6";
            this.solveButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton6.UseVisualStyleBackColor = false;
            this.solveButton6.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton7
            // 
            this.solveButton7.BackColor = System.Drawing.Color.White;
            this.solveButton7.Location = new System.Drawing.Point(12, 144);
            this.solveButton7.Name = "solveButton7";
            this.solveButton7.Size = new System.Drawing.Size(80, 60);
            this.solveButton7.TabIndex = 12;
            this.solveButton7.Text = "1";
            this.solveButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton7.UseVisualStyleBackColor = false;
            this.solveButton7.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton8
            // 
            this.solveButton8.BackColor = System.Drawing.Color.White;
            this.solveButton8.Location = new System.Drawing.Point(98, 144);
            this.solveButton8.Name = "solveButton8";
            this.solveButton8.Size = new System.Drawing.Size(80, 60);
            this.solveButton8.TabIndex = 13;
            this.solveButton8.Text = "2";
            this.solveButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton8.UseVisualStyleBackColor = false;
            this.solveButton8.Click += new System.EventHandler(this.btnNumPad_Click);
            this.solveButton9.BackColor = System.Drawing.Color.White;
            this.solveButton9.Location = new System.Drawing.Point(184, 144);
            this.solveButton9.Name = "solveButton9";
            this.solveButton9.Size = new System.Drawing.Size(80, 60);
            this.solveButton9.TabIndex = 14;
            this.solveButton9.Text = "3";
            this.solveButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton9.UseVisualStyleBackColor = false;
            this.solveButton9.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton10
            // 
            this.solveButton10.BackColor = System.Drawing.Color.White;
            this.solveButton10.Location = new System.Drawing.Point(98, 210);
            this.solveButton10.Name = "solveButton10";
            this.solveButton10.Size = new System.Drawing.Size(80, 60);
            this.solveButton10.TabIndex = 15;
            this.solveButton10.Text = ".";
            this.solveButton10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton10.UseVisualStyleBackColor = false;
            this.solveButton10.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton11
            // 
            this.solveButton11.BackColor = System.Drawing.Color.White;
            this.solveButton11.Location = new System.Drawing.Point(12, 210);
            this.solveButton11.Name = "solveButton11";
            this.solveButton11.Size = new System.Drawing.Size(80, 60);
            this.solveButton11.TabIndex = 16;
            this.solveButton11.Text = "0";
            this.solveButton11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton11.UseVisualStyleBackColor = false;
            this.solveButton11.Click += new System.EventHandler(this.btnNumPad_Click);
            // 
            // solveButton12
            // 
            this.solveButton12.BackColor = System.Drawing.Color.White;
            this.solveButton12.Location = new System.Drawing.Point(184, 210);
            this.solveButton12.Name = "solveButton12";
            this.solveButton12.Size = new System.Drawing.Size(80, 60);
            this.solveButton12.TabIndex = 17;
            this.solveButton12.Text = "Clear";
            this.solveButton12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.solveButton12.UseVisualStyleBackColor = false;
            this.solveButton12.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btn100
            // 
            this.btn100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn100.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btn100.Location = new System.Drawing.Point(270, 12);
            this.btn100.Name = "btn100";
            this.btn100.Size = new System.Drawing.Size(80, 60);
            this.btn100.TabIndex = 18;
            this.btn100.Text = "$100";
            this.btn100.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn100.UseVisualStyleBackColor = false;
            this.btn100.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btn50
            // 
            this.btn50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn50.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btn50.Location = new System.Drawing.Point(270, 78);
            this.btn50.Name = "btn50";
            this.btn50.Size = new System.Drawing.Size(80, 60);
            this.btn50.TabIndex = 19;
            this.btn50.Text = "$50";
            this.btn50.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn50.UseVisualStyleBackColor = false;
            this.btn50.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btn20
            // 
            this.btn20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btn20.Location = new System.Drawing.Point(270, 144);
            this.btn20.Name = "btn20";
            this.btn20.Size = new System.Drawing.Size(80, 60);
            this.btn20.TabIndex = 20;
            this.btn20.Text = "$20";
            this.btn20.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn20.UseVisualStyleBackColor = false;
            this.btn20.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btn10
            // 
            this.btn10.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btn10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btn10.Location = new System.Drawing.Point(270, 210);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(80, 60);
            this.btn10.TabIndex = 21;
            this.btn10.Text = "$10";
            this.btn10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn10.UseVisualStyleBackColor = false;
            this.btn10.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btn5.Location = new System.Drawing.Point(270, 276);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(80, 60);
            this.btn5.TabIndex = 22;
            this.btn5.Text = "$5";
            this.btn5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.txtChange, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtAmount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtOwing, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtCash, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtEftpos, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtCredit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtDiscount, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel3, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.solveLabel8, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtTender, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(359, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(256, 324);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // txtChange
            // 
            this.txtChange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChange.ContextMenuStrip = this.cmsValue;
            this.txtChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtChange.Location = new System.Drawing.Point(131, 295);
            this.txtChange.Name = "txtChange";
            this.txtChange.ReadOnly = true;
            this.txtChange.Size = new System.Drawing.Size(122, 26);
            this.txtChange.TabIndex = 18;
            this.txtChange.Text = "0.00";
            this.txtChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // solveLabel6
            // 
            this.solveLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel6.AutoSize = true;
            this.solveLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel6.Location = new System.Drawing.Point(3, 196);
            this.solveLabel6.Name = "solveLabel6";
            this.solveLabel6.Size = new System.Drawing.Size(122, 32);
            this.solveLabel6.TabIndex = 12;
            this.solveLabel6.Text = "Credit";
            this.solveLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // solveLabel5
            // 
            this.solveLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel5.AutoSize = true;
            this.solveLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel5.Location = new System.Drawing.Point(3, 164);
            this.solveLabel5.Name = "solveLabel5";
            this.solveLabel5.Size = new System.Drawing.Size(122, 32);
            this.solveLabel5.TabIndex = 11;
            this.solveLabel5.Text = "EFTPOS";
            this.solveLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // solveLabel4
            // 
            this.solveLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel4.AutoSize = true;
            this.solveLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel4.Location = new System.Drawing.Point(3, 132);
            this.solveLabel4.Name = "solveLabel4";
            this.solveLabel4.Size = new System.Drawing.Size(122, 32);
            this.solveLabel4.TabIndex = 10;
            this.solveLabel4.Text = "Cash";
            this.solveLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // solveLabel2
            // 
            this.solveLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel2.AutoSize = true;
            this.solveLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel2.Location = new System.Drawing.Point(3, 32);
            this.solveLabel2.Name = "solveLabel2";
            this.solveLabel2.Size = new System.Drawing.Size(122, 32);
            this.solveLabel2.TabIndex = 8;
            this.solveLabel2.Text = "Owing";
            this.solveLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAmount
            // 
            this.txtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount.ContextMenuStrip = this.cmsValue;
            this.txtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtAmount.Location = new System.Drawing.Point(131, 3);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(122, 26);
            this.txtAmount.TabIndex = 0;
            this.txtAmount.Text = "0.00";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOwing
            // 
            this.txtOwing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOwing.ContextMenuStrip = this.cmsValue;
            this.txtOwing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtOwing.Location = new System.Drawing.Point(131, 35);
            this.txtOwing.Name = "txtOwing";
            this.txtOwing.Size = new System.Drawing.Size(122, 26);
            this.txtOwing.TabIndex = 1;
            this.txtOwing.Text = "0.00";
            this.txtOwing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCash
            // 
            this.txtCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCash.ContextMenuStrip = this.cmsValue;
            this.txtCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtCash.Location = new System.Drawing.Point(131, 135);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(122, 26);
            this.txtCash.TabIndex = 3;
            this.txtCash.Text = "0.00";
            this.txtCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCash.TextChanged += new System.EventHandler(this.txtAmountBox_TextChanged);
            this.txtCash.Enter += new System.EventHandler(this.posAmountBox_Enter);
            // 
            // txtEftpos
            // 
            this.txtEftpos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEftpos.ContextMenuStrip = this.cmsValue;
            this.txtEftpos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtEftpos.Location = new System.Drawing.Point(131, 167);
            this.txtEftpos.Name = "txtEftpos";
            this.txtEftpos.Size = new System.Drawing.Size(122, 26);
            this.txtEftpos.TabIndex = 4;
            this.txtEftpos.Text = "0.00";
            this.txtEftpos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEftpos.TextChanged += new System.EventHandler(this.txtAmountBox_TextChanged);
            this.txtEftpos.Enter += new System.EventHandler(this.posAmountBox_Enter);
            // 
            // txtCredit
            // 
            this.txtCredit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCredit.ContextMenuStrip = this.cmsValue;
            this.txtCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtCredit.Location = new System.Drawing.Point(131, 199);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Size = new System.Drawing.Size(122, 26);
            this.txtCredit.TabIndex = 5;
            this.txtCredit.Text = "0.00";
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCredit.TextChanged += new System.EventHandler(this.txtAmountBox_TextChanged);
            this.txtCredit.Enter += new System.EventHandler(this.posAmountBox_Enter);
            // 
            // txtDiscount
            // 
            this.txtDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscount.ContextMenuStrip = this.cmsValue;
            this.txtDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtDiscount.Location = new System.Drawing.Point(131, 231);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(122, 26);
            this.txtDiscount.TabIndex = 6;
            this.txtDiscount.Text = "0.00";
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtAmountBox_TextChanged);
            this.txtDiscount.Enter += new System.EventHandler(this.posAmountBox_Enter);
            // 
            // solveLabel1
            // 
            this.solveLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel1.AutoSize = true;
            this.solveLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel1.Location = new System.Drawing.Point(3, 0);
            this.solveLabel1.Name = "solveLabel1";
            this.solveLabel1.Size = new System.Drawing.Size(122, 32);
            this.solveLabel1.TabIndex = 7;
            this.solveLabel1.Text = "Amount";
            this.solveLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // solveLabel7
            // 
            this.solveLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel7.AutoSize = true;
            this.solveLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.solveLabel7.Location = new System.Drawing.Point(3, 228);
            this.solveLabel7.Name = "solveLabel7";
            this.solveLabel7.Size = new System.Drawing.Size(122, 32);
            this.solveLabel7.TabIndex = 14;
            this.solveLabel7.Text = "Discount";
            this.solveLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // solveLabel3
            // 
            this.solveLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel3.AutoSize = true;
            this.solveLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.solveLabel3.Location = new System.Drawing.Point(3, 260);
            this.solveLabel3.Name = "solveLabel3";
            this.solveLabel3.Size = new System.Drawing.Size(122, 32);
            this.solveLabel3.TabIndex = 15;
            this.solveLabel3.Text = "Tender";
            this.solveLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // solveLabel8
            // 
            this.solveLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solveLabel8.AutoSize = true;
            this.solveLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.solveLabel8.Location = new System.Drawing.Point(3, 292);
            this.solveLabel8.Name = "solveLabel8";
            this.solveLabel8.Size = new System.Drawing.Size(122, 32);
            this.solveLabel8.TabIndex = 16;
            this.solveLabel8.Text = "Change";
            this.solveLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTender
            // 
            this.txtTender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTender.ContextMenuStrip = this.cmsValue;
            this.txtTender.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtTender.Location = new System.Drawing.Point(131, 263);
            this.txtTender.Name = "txtTender";
            this.txtTender.ReadOnly = true;
            this.txtTender.Size = new System.Drawing.Size(122, 26);
            this.txtTender.TabIndex = 17;
            this.txtTender.Text = "0.00";
            this.txtTender.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkPrintInvoice
            // 
            this.chkPrintInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPrintInvoice.AutoSize = true;
            this.chkPrintInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkPrintInvoice.Location = new System.Drawing.Point(12, 486);
            this.chkPrintInvoice.Name = "chkPrintInvoice";
            this.chkPrintInvoice.Size = new System.Drawing.Size(99, 20);
            this.chkPrintInvoice.TabIndex = 25;
            this.chkPrintInvoice.Text = "Print Invoice";
            this.chkPrintInvoice.UseVisualStyleBackColor = true;
            // 
            // btnAutoSpendPoints
            // 
            this.btnAutoSpendPoints.AccessibleDescription = "Automatically spend the maximum points.";
            this.btnAutoSpendPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoSpendPoints.BackColor = System.Drawing.Color.White;
            this.btnAutoSpendPoints.Location = new System.Drawing.Point(137, 68);
            this.btnAutoSpendPoints.Name = "btnAutoSpendPoints";
            this.btnAutoSpendPoints.Size = new System.Drawing.Size(80, 26);
            this.btnAutoSpendPoints.TabIndex = 26;
            this.btnAutoSpendPoints.Text = "Auto Spend ";
            this.btnAutoSpendPoints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAutoSpendPoints.UseVisualStyleBackColor = false;
            this.btnAutoSpendPoints.Click += new System.EventHandler(this.btnAutoSpendPoints_Click);
            // 
            // btnSpendPoints
            // 
            this.btnSpendPoints.AccessibleDescription = "Spend a specific amount of points.";
            this.btnSpendPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpendPoints.BackColor = System.Drawing.Color.White;
            this.btnSpendPoints.Location = new System.Drawing.Point(51, 68);
            this.btnSpendPoints.Name = "btnSpendPoints";
            this.btnSpendPoints.Size = new System.Drawing.Size(80, 26);
            this.btnSpendPoints.TabIndex = 27;
            this.btnSpendPoints.Text = "Spend Points";
            this.btnSpendPoints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSpendPoints.UseVisualStyleBackColor = false;
            this.btnSpendPoints.Click += new System.EventHandler(this.btnSpendPoints_Click);
            // 
            // txtSpendPoints
            // 
            this.txtSpendPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpendPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtSpendPoints.Location = new System.Drawing.Point(3, 67);
            this.txtSpendPoints.Name = "txtSpendPoints";
            this.txtSpendPoints.Size = new System.Drawing.Size(42, 26);
            this.txtSpendPoints.TabIndex = 28;
            this.txtSpendPoints.TextChanged += new System.EventHandler(this.txtSpendPoints_TextChanged);
            // 
            // btnUndoPointsSpent
            // 
            this.btnUndoPointsSpent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndoPointsSpent.BackColor = System.Drawing.Color.White;
            this.btnUndoPointsSpent.Location = new System.Drawing.Point(223, 68);
            this.btnUndoPointsSpent.Name = "btnUndoPointsSpent";
            this.btnUndoPointsSpent.Size = new System.Drawing.Size(80, 26);
            this.btnUndoPointsSpent.TabIndex = 30;
            this.btnUndoPointsSpent.Text = "Undo Spend";
            this.btnUndoPointsSpent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUndoPointsSpent.UseVisualStyleBackColor = false;
            this.btnUndoPointsSpent.Click += new System.EventHandler(this.btnUndoPointsSpent_Click);
            // 
            // pnlPoints
            // 
            this.pnlPoints.Controls.Add(this.lblClientPointsInformation);
            this.pnlPoints.Controls.Add(this.txtSpendPoints);
            this.pnlPoints.Controls.Add(this.btnUndoPointsSpent);
            this.pnlPoints.Controls.Add(this.btnSpendPoints);
            this.pnlPoints.Controls.Add(this.btnAutoSpendPoints);
            this.pnlPoints.Location = new System.Drawing.Point(12, 342);
            this.pnlPoints.Name = "pnlPoints";
            this.pnlPoints.Size = new System.Drawing.Size(603, 97);
            this.pnlPoints.TabIndex = 31;
            // 
            // lblClientPointsInformation
            // 
            this.lblClientPointsInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClientPointsInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblClientPointsInformation.Location = new System.Drawing.Point(0, 3);
            this.lblClientPointsInformation.Name = "lblClientPointsInformation";
            this.lblClientPointsInformation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblClientPointsInformation.Size = new System.Drawing.Size(600, 59);
            this.lblClientPointsInformation.TabIndex = 31;
            this.lblClientPointsInformation.MouseLeave += new System.EventHandler(this.lblClientPointsInformation_MouseLeave);
            this.lblClientPointsInformation.MouseEnter += new System.EventHandler(this.lblClientPointsInformation_MouseEnter);
            // 
            // cmsValue
            // 
            this.cmsValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertCurrencyToolStripMenuItem});
            this.cmsValue.Name = "cmsValue";
            this.cmsValue.Size = new System.Drawing.Size(168, 48);
            // 
            // convertCurrencyToolStripMenuItem
            // 
            this.convertCurrencyToolStripMenuItem.Name = "convertCurrencyToolStripMenuItem";
            this.convertCurrencyToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.convertCurrencyToolStripMenuItem.Text = "Convert Currency";
            this.convertCurrencyToolStripMenuItem.Click += new System.EventHandler(this.convertCurrencyToolStripMenuItem_Click);
            // 
            // PaymentForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 518);
            this.ControlBox = false;
            this.Controls.Add(this.pnlPoints);
            this.Controls.Add(this.chkPrintInvoice);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn10);
            this.Controls.Add(this.btn20);
            this.Controls.Add(this.btn50);
            this.Controls.Add(this.btn100);
            this.Controls.Add(this.solveButton12);
            this.Controls.Add(this.solveButton11);
            this.Controls.Add(this.solveButton10);
            this.Controls.Add(this.solveButton9);
            this.Controls.Add(this.solveButton8);
            this.Controls.Add(this.solveButton7);
            this.Controls.Add(this.solveButton6);
            this.Controls.Add(this.solveButton5);
            this.Controls.Add(this.solveButton4);
            this.Controls.Add(this.solveButton3);
            this.Controls.Add(this.solveButton2);
            this.Controls.Add(this.solveButton1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PaymentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.PaymentForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlPoints.ResumeLayout(false);
            this.pnlPoints.PerformLayout();
            this.cmsValue.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Read by the caller after the dialog closes; starts from the Print setting and follows
        /// the checkbox.
        /// </summary>
        public bool PrintInvoice
        {
            get { return this.chkPrintInvoice.Checked; }
        }



        /// <summary>
        /// Keys typed since the focused box was entered or cleared. The whole buffer is parsed on
        /// each key, so the box shows the buffer's value, not its old text plus the new digit.
        /// </summary>
        String buttonBuffer = "";

        public PaymentForm(Invoice invoice)
        {
            this.invoice = invoice;
            this.ttPoints = new ToolTip();
            this.ttPoints.Active = false;
            this.pointsString = "test";
            this.ignoreTextUpdate = false;
            InitializeComponent();
            // Set after InitializeComponent, because the checkbox exists only from then on.
            this.chkPrintInvoice.Checked = Settings.Print;
        }

        private void btnNumPad_Click(object sender, EventArgs e)
        {
            //Gets the button value
            Button btn = (Button)sender;

            if (buttonBuffer.Contains(".") && btn.Text == ".") { return; } //Stops users entering two decimal points

            //Appends the number to the current buffer.
            buttonBuffer += btn.Text;

            Double num;

            // Keys 1, 2, ., 5 build "12.5", shown as 12.50. A buffer that is only "." does not
            // parse; the exception is swallowed and the box keeps its value, and the next digit
            // gives ".5", shown as 0.50.
            try
            {
                //Returns a valid double from the string.
                num = Double.Parse(buttonBuffer);


                //Sets the selected amount box to this value.
                if (txtFocus != null)
                {
                    txtFocus.Text = num.ToString("0.00");
                }
            }
            catch
            {

            }
        }

        private void btnNotes_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;


            //Adds the current number buffer to the note value.
            try
            {
                double oldValue = Double.Parse(txtFocus.Text);
                // Substring drops the leading currency sign, so "$20" adds 20 and a box at 12.50
                // becomes 32.50. If no box has focus or its text is not a number, the exception is
                // swallowed and nothing changes.
                double addvalue = Double.Parse(btn.Text.Substring(1));

                //Adds together.
                txtFocus.Text = (oldValue + addvalue).ToString("0.00");

                // Rebuilds the keypad buffer from the new total, less its trailing zeros and point.
                // For example, "35.50" gives "35.5" and "20.00" gives "20".
                buttonBuffer = txtFocus.Text.TrimEnd('0').TrimEnd('.');
            }
            catch
            {
            }
        }

        private void posAmountBox_Enter(object sender, EventArgs e)
        {
            // Entering the same box again keeps the buffer, so typing continues. Moving to another
            // box empties it, so the first key replaces that box's value instead of extending the
            // last one.
            if (txtFocus != (TextBox)sender)
            {
                txtFocus.BackColor = Color.White;
                txtFocus = (TextBox)sender;
                buttonBuffer = "";
                txtFocus.BackColor = Color.LightBlue;
            }

        }
        private void PaymentForm_Load(object sender, EventArgs e)
        {
            txtFocus = txtCash;
            txtFocus.BackColor = Color.LightBlue;
            txtFocus.SelectedText = buttonBuffer;
            // Without points or a client the form shrinks by the panel's height. OK, Cancel and
            // the print checkbox are anchored to the bottom, so they move up into the freed space.
            if (Settings.ClientPoints && invoice.Client != null)
                UpdatePointsControls();
            else
            {
                this.Height -= this.pnlPoints.Height;
                this.pnlPoints.Visible = false;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtFocus.Text = "0.00";
            buttonBuffer = "";
        }

        private void txtAmountBox_TextChanged(object sender, EventArgs e)
        {
            if (ignoreTextUpdate)
            {
                // Cleared here so that only the one change SpendPoints makes is skipped.
                ignoreTextUpdate = false;
                return;
            }
            UpdateValues();
        }

        private void UpdateValues()
        {
            // If any of the four boxes is not a number, the whole update is abandoned and the
            // other boxes keep their last values.
            try
            {
                double cash = double.Parse(this.txtCash.Text);
                double eftpos = double.Parse(this.txtEftpos.Text);
                double credit = double.Parse(this.txtCredit.Text);
                double discount = double.Parse(this.txtDiscount.Text);

                if (discount > this.invoice.TotalOwing)
                {
                    discount = this.invoice.TotalOwing;
                    // Writing the corrected discount fires TextChanged, so UpdateValues runs again
                    // on the clamped value before this pass carries on with the same numbers.
                    this.txtDiscount.Text = discount.ToString("0.00");
                }


                // The discount can't go below what the spent points are worth. With 300 points at
                // 0.01, a typed 1.00 becomes 3.00, so points discount is removed only by undoing
                // the points.
                double pointDiscount = this.pointsSpent * Settings.PointsToCurrencyRatio;
                if (discount < pointDiscount)
                {
                    discount = pointDiscount;
                    this.txtDiscount.Text = discount.ToString("0.00");
                }

                double tender = cash + eftpos + credit + discount;

                // Example: owing 50.00, cash 20.00 and EFTPOS 40.00 give tender 60.00, owing
                // -10.00 shown as 0.00, and change 10.00. Only one of owing and change can end
                // above zero.
                double owing = this.invoice.TotalOwing - tender;
                double change = tender - this.invoice.TotalOwing;

                if (owing < 0) { owing = 0.00; }
                if (change < 0) { change = 0.00; }

                this.txtOwing.Text = owing.ToString("0.00");
                this.txtChange.Text = change.ToString("0.00");
                this.txtTender.Text = tender.ToString("0.00");
                this.txtAmount.Text = this.invoice.Total.ToString("0.00");

                UpdatePointsControls();
            }
            catch { }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double cash, eftpos, credit, discount, change;
            // An amount that is not a number records nothing: as Cancel, the spent points go back
            // and the dialog closes.
            if (!double.TryParse(this.txtCash.Text, out cash) || !double.TryParse(this.txtEftpos.Text, out eftpos) ||
                !double.TryParse(this.txtCredit.Text, out credit) || !double.TryParse(this.txtDiscount.Text, out discount) ||
                !double.TryParse(this.txtChange.Text, out change))
            {
                MessageBox.Show(this, "Each amount must be a number, so no payment was recorded.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                btnCancel_Click(sender, e);
                // The OK button has already set OK on the form before this handler runs, and
                // btnCancel_Click does not change it, so Cancel is set here.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // With nothing entered the dialog closes as Cancel and no payment is recorded.
            if (cash == 0 && eftpos == 0 && credit == 0 && discount == 0)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            else if (Settings.CashDrawer == true)
            {

                string message = "Couldn't open the cash drawer.";
                try
                {

                    OpenUSBcr();
                    int open = DrawerOpen(drawerNumber); //Attempt to open drawer
                    int state = DrawerState(drawerNumber); //Check drawer state to be sure

                    // A message appears only when neither call reports success. Either way the
                    // payment below is still recorded.
                    if (open != drawerSuccess && state != drawerSuccess)
                    {
                        MessageBox.Show(message);
                    }

                    CloseUSBcr();
                }
                catch (Exception ex)
                {
                    // Failures such as the library not loading are logged, not shown, and the
                    // payment below is still recorded.
                    Error.Log(ex + "\n" + message);
                }
            }

            try
            {
                Payment payment = new Payment();
                payment.Date = DateTime.Now;
                payment.Cash = cash;
                payment.Eftpos = eftpos;
                payment.Credit = credit;
                payment.Discount = discount;
                payment.Change = change;

                this.invoice.Pay(payment);

                // Uses the owing figure that UpdateValues last displayed; it is not recomputed
                // from the payment.
                if (double.Parse(this.txtOwing.Text) > 0.0)
                {
                    this.PaidInFull = false;
                }
                else
                {
                    this.PaidInFull = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString() + "Error saving payment details to database, please keep a manual record of this transaction.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // None replaces the OK result the button gave the form, so the dialog stays open
                // and the user can retry or cancel.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Returns the smaller of the client's balance and what the per-visit cap still allows. A
        /// balance of 900, a cap of 1000 and 300 already spent give 700. It returns 0 without a
        /// client and turns a null balance into 0 as a side effect.
        /// </summary>
        private int GetPointsLeftToSpend()
        {
            int pointsLeftToSpend = 0;
            if (invoice.Client != null)
            {
                if (!invoice.Client.Points.HasValue)
                {
                    invoice.Client.Points = 0;
                }
                pointsLeftToSpend = invoice.Client.Points.Value;

                //Prevents a client from spending points over their limit for this visit.
                if (pointsLeftToSpend > Settings.MaximumPointsPerVisit - this.pointsSpent)
                {
                    pointsLeftToSpend = Settings.MaximumPointsPerVisit - this.pointsSpent;
                }
            }
            return pointsLeftToSpend;
        }

        private void btnAutoSpendPoints_Click(object sender, EventArgs e)
        {
            int pointsToSpend = GetPointsLeftToSpend();

            // A zero result means nothing is left to spend, so no zero-point call reaches
            // SpendPoints.
            if (pointsToSpend != 0)
            {
                SpendPoints(pointsToSpend);
            }
        }

        private void SpendPoints(int pointsToSpend)
        {
            double discount = pointsToSpend * Settings.PointsToCurrencyRatio;

            double currentOwing;
            if (!double.TryParse(this.txtDiscount.Text, out currentOwing))
            {
                // An emptied box counts as the points' discount alone, the least that UpdateValues
                // allows.
                currentOwing = this.pointsSpent * Settings.PointsToCurrencyRatio;
            }

            double discountAdded = discount;

            //Prevents the discount being more than the amount owing.
            if (this.invoice.TotalOwing - currentOwing < discountAdded)
            {
                // Example: owing 40.00 with 38.00 already in the discount box lets a 5.00 spend
                // add only 2.00.
                discountAdded = this.invoice.TotalOwing - currentOwing;
            }

            currentOwing += discountAdded;
            // Without the flag this write would run UpdateValues while pointsSpent still held the
            // old count. On undo that pass would raise the lowered discount back to the old points
            // value. The flag is cleared again below in case the text did not change and no event
            // fired.
            this.ignoreTextUpdate = true;
            this.txtDiscount.Text = currentOwing.ToString("0.00");
            this.ignoreTextUpdate = false;


            // Points whose value did not fit under the amount owing are not charged. With a ratio
            // of 0.01, spending 500 points gives a 5.00 discount. If only 3.00 is left, then 3.00
            // is added, 200 points are lost and 300 are spent. A point only partly used is lost
            // too (rounded off to ignore binary fractions), so the points spent are never worth
            // more than the discount, which UpdateValues would otherwise raise and cap in turn.
            int lostPoints = 0;
            if ((discount - discountAdded) != 0 && Settings.PointsToCurrencyRatio != 0)
            {
                lostPoints = (int)Math.Ceiling(Math.Round((discount - discountAdded) / Settings.PointsToCurrencyRatio, 6));
            }

            this.pointsSpent += pointsToSpend - lostPoints;


            //Adjust this clients point balance
            if (this.invoice.Client != null)
            {
                // Lowers the client object's balance at once. The negative count from undo raises
                // it again.
                this.invoice.Client.Points -= (pointsToSpend - lostPoints);
            }



            UpdateValues();
        }

        private void UpdatePointsControls()
        {

            if (!Settings.ClientPoints || invoice.Client == null)
            {
                //Hides the points controls.
                this.btnAutoSpendPoints.Visible = false;
                this.btnSpendPoints.Visible = false;
                this.txtSpendPoints.Visible = false;
                return;
            }

            if (!invoice.Client.Points.HasValue)
            {
                invoice.Client.Points = 0;
            }

            double pointsGenerated = 0.0;
            try
            {
                double cash = double.Parse(this.txtCash.Text);
                double eftpos = double.Parse(this.txtEftpos.Text);
                double credit = double.Parse(this.txtCredit.Text);

                double change = double.Parse(this.txtChange.Text);

                // Points come only from money taken, less change; discount earns none. Cash 60.00
                // with change 10.00 and a ratio of 1 gives 50 points, and the int cast cuts off
                // fractions. If a box is not a number, 0 points are shown.
                double generationBasis = (cash + eftpos + credit) - change;

                pointsGenerated = (int)(generationBasis * Settings.CurrencyToPointsRatio);
            }
            catch { }

            // Client.Points is already net of the points spent here, so adding pointsSpent back
            // gives the balance the client came in with.
            pointsString = invoice.Client.FullName + "'s Points Before Payment: " + (invoice.Client.Points + pointsSpent).ToString() +
                "\n" + invoice.Client.FullName + "'s Points After Payment: " + (invoice.Client.Points + pointsGenerated).ToString();

            pointsString += "\nPoints Generated From This Payment: " + pointsGenerated.ToString(); 
            pointsString += "\nPoints Spent In This Payment: " + pointsSpent; 
            pointsString += "\nPoint $ Discount In This Payment: " + (pointsSpent * Settings.PointsToCurrencyRatio).ToString("$0.00");


            // The label holds a short summary; the full text in pointsString appears as the
            // tooltip on hover.
            lblClientPointsInformation.Text = "Points Generated: " + pointsGenerated.ToString();
            lblClientPointsInformation.Text += "\nPoints Spent: " + pointsSpent;
        }

        private void btnUndoPointsSpent_Click(object sender, EventArgs e)
        {
            // Spending the negative of pointsSpent lowers the discount box by their value, returns
            // them to the client and brings pointsSpent back to 0. For example, 300 points at 0.01
            // take 3.00 off.
            SpendPoints(-pointsSpent);
        }

        private void btnSpendPoints_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Int32.Parse(this.txtSpendPoints.Text);

                // Amounts below one or over the remaining limit are ignored without a message. Text
                // that is not a number throws and is swallowed.
                if (value > 0 && value <= GetPointsLeftToSpend())
                {
                    SpendPoints(value);
                }
            }
            catch { }

        }

        private void txtSpendPoints_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //Prevents a higher number of points being entered then he actually has.
                if (this.txtSpendPoints.Text.Length > 0 &&
                    Int32.Parse(this.txtSpendPoints.Text) > GetPointsLeftToSpend())
                {
                    // Writing Text here fires this handler again with the capped value, which then
                    // passes. With 700 left, a typed 900 becomes 700, and text that is not a
                    // number becomes "0".
                    this.txtSpendPoints.Text = GetPointsLeftToSpend().ToString();
                }
            }
            catch
            {
                this.txtSpendPoints.Text = "0";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns any spent points to the client, so cancelling leaves the balance as it was;
            // the button's own Cancel result closes the form.
            btnUndoPointsSpent_Click(sender, e);
        }

        private void lblClientPointsInformation_MouseEnter(object sender, EventArgs e)
        {
            this.ttPoints.Active = true;
            // The tooltip shows for ten seconds, or until the mouse leaves and MouseLeave
            // deactivates it.
            this.ttPoints.Show(pointsString, this.lblClientPointsInformation, 10000);
        }

        private void lblClientPointsInformation_MouseLeave(object sender, EventArgs e)
        {
            this.ttPoints.Active = false;
        }

        private void convertCurrencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SourceControl is the amount box the menu was opened on.
            TextBox senderBox = this.cmsValue.SourceControl as TextBox;
            double val;
            // An emptied box opens the converter at 0.
            double.TryParse(senderBox.Text, out val);
            using (CurrencyConverterForm currencyForm = new CurrencyConverterForm(val))
            {
                currencyForm.ShowDialog();
            }
        }

    }
}
