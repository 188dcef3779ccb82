/*
 * Modal picker that lists ISolve_iGridRow objects in a read-only, single-column grid and hands
 * back the chosen one through SelectedItem once it closes. Typing in the search box drives the
 * grid's search-as-type, and the Down arrow moves focus into the grid. OK, a row double-click or
 * New each set selectedItem before the dialog ends. New is shown only when a template object is
 * passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolveIT2;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;

namespace BelreTro.Forms {
	public class SearchForm : SolveForm {
		protected ISolve_iGridRow newObject = null;
		protected ISolve_iGridRow selectedItem = null;
		protected ISolve_iGridRow[] items;
		/// <summary>
		/// When true, OK with no row selected closes the dialog normally and leaves selectedItem
		/// null.
		/// </summary>
		protected bool allowNullSelectedItem = false;
		
		private System.ComponentModel.IContainer components = null;
		protected SolveButton btnCancel;
		protected SolveButton btnOK;
		private SolveTextBox txtSearch;
		protected SolveButton btnNew;
		private Solve_iGrid igrItems;
		private TenTec.Windows.iGridLib.iGCellStyle igrItemsCol0CellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle igrItemsCol0ColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1DefaultCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle solve_iGrid1DefaultColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1RowTextColCellStyle;
		private SolveLabel lblmessage;
		
		public bool AllowNullSelectedItem {
			get {
				return allowNullSelectedItem;
			}
			set {
				allowNullSelectedItem = value;
			}
		}
		public string SearchText {
			get {
				return txtSearch.Text;
			}
		}
		public ISolve_iGridRow SelectedItem {
			get {
				return selectedItem;
			}
		}
		public TenTec.Windows.iGridLib.iGColCollection Columns {
			get {
				return igrItems.Cols;
			}
		}
		

		public SearchForm(ISolve_iGridRow[] items) {
			this.InitializeComponent();
			this.items = items;
		}
		public SearchForm(ISolve_iGridRow[] items, ISolve_iGridRow newObject) {
			this.InitializeComponent();
			this.items = items;
			this.newObject = newObject;
			this.btnNew.Visible = true;
		}
		/// <summary>
		/// Load runs after the constructor has stored items, so the grid is filled and then sorted
		/// on its first column.
		/// </summary>
		protected void SearchForm_Load(object sender, EventArgs e) {
			this.igrItems.FillRows(this.items);
			igrItems.SortObject.Add(0);
			igrItems.Sort();
		}
		protected void btnOK_Click(object sender, EventArgs e) {
			if (igrItems.SelectedRows.Count == 0) {
				if (AllowNullSelectedItem) {
					selectedItem = null;
					return;
				}
				MessageBox.Show("No item selected. Please select an item, click cancel or press ESC", "No item", MessageBoxButtons.OK);
				selectedItem = null;
				// btnOK carries DialogResult.OK, so the form would close after this handler;
				// setting None keeps the dialog open.
				this.DialogResult = DialogResult.None;
				return;
			}
			// Each row's Tag holds the object that row was filled from.
			selectedItem = (ISolve_iGridRow)igrItems.SelectedRows[0].Tag;
		}
		protected void txtSearch_TextChanged(object sender, EventArgs e) {
			igrItems.SearchAsType.DisplaySearchText = false;
			igrItems.SearchAsType.DisplayKeyboardHint = false;
			// The grid searches for rows whose text begins with what was typed, rather than
			// matching anywhere in the text.
			igrItems.SearchAsType.MatchRule = TenTec.Windows.iGridLib.iGMatchRule.Beginning;
			igrItems.SearchAsType.Mode = TenTec.Windows.iGridLib.iGSearchAsTypeMode.FreeText;
			igrItems.SearchAsType.SearchText = (this.txtSearch.Text);
		}
		protected void txtSearch_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Down) {
				igrItems.Focus();
			}
		}
		protected void btnNew_Click(object sender, EventArgs e) {
			// Returns the template given to the constructor as it is. It is null with the
			// one-argument constructor, but New stays hidden in that case.
			selectedItem = newObject;
			DialogResult = DialogResult.OK;
			this.Close();
		}
		protected void igrItems_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e) {
			if (igrItems.SelectedRows.Count > 0) {
				selectedItem = (ISolve_iGridRow)igrItems.SelectedRows[0].Tag;
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			TenTec.Windows.iGridLib.iGColPattern nameColPattern = new TenTec.Windows.iGridLib.iGColPattern();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
			this.igrItemsCol0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.igrItemsCol0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.btnOK = new SolveButton();
			this.btnCancel = new SolveButton();
			this.txtSearch = new SolveTextBox();
			this.btnNew = new SolveButton();
			this.igrItems = new Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
			this.solve_iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.solve_iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.solve_iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.lblmessage = new SolveLabel();
			((System.ComponentModel.ISupportInitialize)(this.igrItems)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.White;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(259, 353);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 60);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(345, 353);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 60);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.txtSearch.Location = new System.Drawing.Point(12, 12);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(413, 26);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
			this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnNew.BackColor = System.Drawing.Color.White;
			this.btnNew.Location = new System.Drawing.Point(12, 354);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(80, 60);
			this.btnNew.TabIndex = 2;
			this.btnNew.Text = "New";
			this.btnNew.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnNew.UseVisualStyleBackColor = false;
			this.btnNew.Visible = false;
			this.btnNew.Click += new EventHandler(this.btnNew_Click);
			// 
			// igrItems
			// 
			this.igrItems.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.igrItems.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
			this.igrItems.AutoResizeCols = true;
			this.igrItems.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
			nameColPattern.CellStyle = this.igrItemsCol0CellStyle;
			nameColPattern.ColHdrStyle = this.igrItemsCol0ColHdrStyle;
			nameColPattern.Key = "Name";
			nameColPattern.Text = "Name";
			nameColPattern.Width = 411;
			this.igrItems.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
				nameColPattern});
			this.igrItems.DateTimeEditMode = DateTimeEditMode.Default;
			this.igrItems.DefaultCol.CellStyle = this.solve_iGrid1DefaultCellStyle;
			this.igrItems.DefaultCol.ColHdrStyle = this.solve_iGrid1DefaultColHdrStyle;
			this.igrItems.FocusRect = false;
			this.igrItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.igrItems.Header.Height = 21;
			this.igrItems.Location = new System.Drawing.Point(12, 44);
			this.igrItems.Name = "igrItems";
			this.igrItems.ProcessEnter = false;
			this.igrItems.ReadOnly = true;
			this.igrItems.RowMode = true;
			this.igrItems.RowTextCol.CellStyle = this.solve_iGrid1RowTextColCellStyle;
			this.igrItems.SingleClickEdit = true;
			this.igrItems.Size = new System.Drawing.Size(413, 303);
			this.igrItems.StaySorted = true;
			this.igrItems.TabIndex = 5;
			this.igrItems.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.igrItems_CellDoubleClick);
			// 
			// lblmessage
			// 
			this.lblmessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblmessage.Location = new System.Drawing.Point(98, 354);
			this.lblmessage.Name = "lblmessage";
			this.lblmessage.Size = new System.Drawing.Size(155, 59);
			this.lblmessage.TabIndex = 6;
			// 
			// SearchForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(437, 425);
			this.Controls.Add(this.igrItems);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblmessage);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "SearchForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Search";
			this.Load += new EventHandler(this.SearchForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.igrItems)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
