namespace BelreTro.Screens
{
  partial class ClientScreen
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern5 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern6 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern7 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern8 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern9 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern10 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern11 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern12 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern13 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern14 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern15 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern16 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern17 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern18 = new TenTec.Windows.iGridLib.iGColPattern();
      TenTec.Windows.iGridLib.iGColPattern iGColPattern19 = new TenTec.Windows.iGridLib.iGColPattern();
      this.igrClientCol0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol7CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol7ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol8CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol8ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol10CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol10ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol3CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol3ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol4CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol4ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol5CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol5ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol6CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol6ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol11CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol11ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol9CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol9ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrClientCol2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrClientCol2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrAppointmentCol0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointmentCol0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrAppointmentCol1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointmentCol1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrAppointmentCol2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointmentCol2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrAppointmentCol3CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointmentCol3ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrAppointmentCol4CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointmentCol4ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrAppointmentCol5CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointmentCol5ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.igrAppointmentCol6CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointmentCol6ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.btnNew = new SolveIT2.SolveControls.SolveButton();
      this.btnEdit = new SolveIT2.SolveControls.SolveButton();
      this.btnRemove = new SolveIT2.SolveControls.SolveButton();
      this.txtSearchFirstName = new SolveIT2.SolveControls.SolveTextBox();
      this.txtSearchLastName = new SolveIT2.SolveControls.SolveTextBox();
      this.solveLabel5 = new SolveIT2.SolveControls.SolveLabel();
      this.solveLabel6 = new SolveIT2.SolveControls.SolveLabel();
      this.igrClient = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
      this.solve_iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.solve_iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.solve_iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.igrAppointment = new SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid("aQAgAE0AZABvAGkAVgBXAE8ALgBsAFQATQBuAGUAbwBsAHQAMAAzAHQAbABuAEcASgBWAGkAZAA5AEQATQB5AGEAcgBzAHkATgBTADkASgB2ADYAdAAgADcASQByADAAZABUADIAbABhADkAIABhADkAUAB0ACAAQQBiADEAZQBpAEwAMQAuAHUAMAB5AHMAMAAgADYAMAAuAHoAdABhAA==");
      this.solve_iGrid1DefaultCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.solve_iGrid1DefaultColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.solve_iGrid1RowTextColCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.solveLabel4 = new SolveIT2.SolveControls.SolveLabel();
      this.rdoAll = new System.Windows.Forms.RadioButton();
      this.rdoCurrent = new System.Windows.Forms.RadioButton();
      this.rdoCancelled = new System.Windows.Forms.RadioButton();
      this.lblMatches = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.igrClient)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.igrAppointment)).BeginInit();
      this.SuspendLayout();
      // 
      // igrClientCol11CellStyle
      // 
      this.igrClientCol11CellStyle.FormatString = "{0:d}";
      // 
      // igrAppointmentCol0CellStyle
      // 
      this.igrAppointmentCol0CellStyle.FormatString = "{0:d}";
      // 
      // igrAppointmentCol3CellStyle
      // 
      this.igrAppointmentCol3CellStyle.FormatString = "{0} mins";
      this.igrAppointmentCol3CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
      // 
      // btnNew
      // 
      this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNew.BackColor = System.Drawing.Color.White;
      this.btnNew.Location = new System.Drawing.Point(902, 122);
      this.btnNew.Name = "btnNew";
      this.btnNew.Size = new System.Drawing.Size(80, 60);
      this.btnNew.TabIndex = 3;
      this.btnNew.Text = "New";
      this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnNew.UseVisualStyleBackColor = false;
      this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // btnEdit
      // 
      this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnEdit.BackColor = System.Drawing.Color.White;
      this.btnEdit.Location = new System.Drawing.Point(902, 188);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size(80, 60);
      this.btnEdit.TabIndex = 4;
      this.btnEdit.Text = "Edit";
      this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnEdit.UseVisualStyleBackColor = false;
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // btnRemove
      // 
      this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRemove.BackColor = System.Drawing.Color.White;
      this.btnRemove.Location = new System.Drawing.Point(902, 254);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(80, 60);
      this.btnRemove.TabIndex = 5;
      this.btnRemove.Text = "Remove";
      this.btnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.btnRemove.UseVisualStyleBackColor = false;
      this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
      // 
      // txtSearchFirstName
      // 
      this.txtSearchFirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtSearchFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtSearchFirstName.Location = new System.Drawing.Point(13, 90);
      this.txtSearchFirstName.Name = "txtSearchFirstName";
      this.txtSearchFirstName.Size = new System.Drawing.Size(132, 24);
      this.txtSearchFirstName.TabIndex = 0;
      this.txtSearchFirstName.TextChanged += new System.EventHandler(this.txtSearchFirstName_TextChanged);
      // 
      // txtSearchLastName
      // 
      this.txtSearchLastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtSearchLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtSearchLastName.Location = new System.Drawing.Point(151, 90);
      this.txtSearchLastName.Name = "txtSearchLastName";
      this.txtSearchLastName.Size = new System.Drawing.Size(132, 24);
      this.txtSearchLastName.TabIndex = 1;
      this.txtSearchLastName.TextChanged += new System.EventHandler(this.txtSearchLastName_TextChanged);
      // 
      // solveLabel5
      // 
      this.solveLabel5.AutoSize = true;
      this.solveLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.solveLabel5.Location = new System.Drawing.Point(10, 70);
      this.solveLabel5.Name = "solveLabel5";
      this.solveLabel5.Size = new System.Drawing.Size(76, 17);
      this.solveLabel5.TabIndex = 15;
      this.solveLabel5.Text = "First Name";
      // 
      // solveLabel6
      // 
      this.solveLabel6.AutoSize = true;
      this.solveLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.solveLabel6.Location = new System.Drawing.Point(148, 70);
      this.solveLabel6.Name = "solveLabel6";
      this.solveLabel6.Size = new System.Drawing.Size(76, 17);
      this.solveLabel6.TabIndex = 16;
      this.solveLabel6.Text = "Last Name";
      // 
      // igrClient
      // 
      this.igrClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.igrClient.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.Flat;
      this.igrClient.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
      this.igrClient.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10,
            iGColPattern11,
            iGColPattern12});
      this.igrClient.DefaultCol.CellStyle = this.solve_iGrid1DefaultCellStyle;
      this.igrClient.DefaultCol.ColHdrStyle = this.solve_iGrid1DefaultColHdrStyle;
      this.igrClient.FocusRect = false;
      this.igrClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.igrClient.Header.Height = 21;
      this.igrClient.Location = new System.Drawing.Point(13, 120);
      this.igrClient.Name = "igrClient";
      this.igrClient.ReadOnly = true;
      this.igrClient.RowMode = true;
      this.igrClient.RowTextCol.CellStyle = this.solve_iGrid1RowTextColCellStyle;
      this.igrClient.SingleClickEdit = true;
      this.igrClient.Size = new System.Drawing.Size(883, 274);
      this.igrClient.TabIndex = 17;
      this.igrClient.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.igrClient_CellDoubleClick);
      this.igrClient.CurRowChanged += new System.EventHandler(this.igrClient_CurRowChanged);
      // 
      // igrClientCol0CellStyle
      // 
      this.igrClientCol0CellStyle.Name = "igrClientCol0CellStyle";
      // 
      // igrClientCol0ColHdrStyle
      // 
      this.igrClientCol0ColHdrStyle.Name = "igrClientCol0ColHdrStyle";
      // 
      // igrClientCol1CellStyle
      // 
      this.igrClientCol1CellStyle.Name = "igrClientCol1CellStyle";
      // 
      // igrClientCol1ColHdrStyle
      // 
      this.igrClientCol1ColHdrStyle.Name = "igrClientCol1ColHdrStyle";
      // 
      // igrClientCol7CellStyle
      // 
      this.igrClientCol7CellStyle.Name = "igrClientCol7CellStyle";
      // 
      // igrClientCol7ColHdrStyle
      // 
      this.igrClientCol7ColHdrStyle.Name = "igrClientCol7ColHdrStyle";
      // 
      // igrClientCol8CellStyle
      // 
      this.igrClientCol8CellStyle.Name = "igrClientCol8CellStyle";
      // 
      // igrClientCol8ColHdrStyle
      // 
      this.igrClientCol8ColHdrStyle.Name = "igrClientCol8ColHdrStyle";
      // 
      // igrClientCol10CellStyle
      // 
      this.igrClientCol10CellStyle.Name = "igrClientCol10CellStyle";
      // 
      // igrClientCol10ColHdrStyle
      // 
      this.igrClientCol10ColHdrStyle.Name = "igrClientCol10ColHdrStyle";
      // 
      // igrClientCol3CellStyle
      // 
      this.igrClientCol3CellStyle.Name = "igrClientCol3CellStyle";
      // 
      // igrClientCol3ColHdrStyle
      // 
      this.igrClientCol3ColHdrStyle.Name = "igrClientCol3ColHdrStyle";
      // 
      // igrClientCol4CellStyle
      // 
      this.igrClientCol4CellStyle.Name = "igrClientCol4CellStyle";
      // 
      // igrClientCol4ColHdrStyle
      // 
      this.igrClientCol4ColHdrStyle.Name = "igrClientCol4ColHdrStyle";
      // 
      // igrClientCol5CellStyle
      // 
      this.igrClientCol5CellStyle.Name = "igrClientCol5CellStyle";
      // 
      // igrClientCol5ColHdrStyle
      // 
      this.igrClientCol5ColHdrStyle.Name = "igrClientCol5ColHdrStyle";
      // 
      // igrClientCol6CellStyle
      // 
      this.igrClientCol6CellStyle.Name = "igrClientCol6CellStyle";
      // 
      // igrClientCol6ColHdrStyle
      // 
      this.igrClientCol6ColHdrStyle.Name = "igrClientCol6ColHdrStyle";
      // 
      // igrClientCol11CellStyle
      // 
      this.igrClientCol11CellStyle.Name = "igrClientCol11CellStyle";
      // 
      // igrClientCol11ColHdrStyle
      // 
      this.igrClientCol11ColHdrStyle.Name = "igrClientCol11ColHdrStyle";
      // 
      // igrClientCol9CellStyle
      // 
      this.igrClientCol9CellStyle.Name = "igrClientCol9CellStyle";
      // 
      // igrClientCol9ColHdrStyle
      // 
      this.igrClientCol9ColHdrStyle.Name = "igrClientCol9ColHdrStyle";
      // 
      // igrClientCol2CellStyle
      // 
      this.igrClientCol2CellStyle.Name = "igrClientCol2CellStyle";
      // 
      // igrClientCol2ColHdrStyle
      // 
      this.igrClientCol2ColHdrStyle.Name = "igrClientCol2ColHdrStyle";
      // 
      // iGColPattern1
      // 
      iGColPattern1.CellStyle = this.igrClientCol0CellStyle;
      iGColPattern1.ColHdrStyle = this.igrClientCol0ColHdrStyle;
      iGColPattern1.Key = "FirstName";
      iGColPattern1.Text = "First Name";
      iGColPattern1.Width = 76;
      // 
      // iGColPattern2
      // 
      iGColPattern2.CellStyle = this.igrClientCol1CellStyle;
      iGColPattern2.ColHdrStyle = this.igrClientCol1ColHdrStyle;
      iGColPattern2.Key = "Surname";
      iGColPattern2.Text = "Last Name";
      iGColPattern2.Width = 75;
      // 
      // iGColPattern3
      // 
      iGColPattern3.CellStyle = this.igrClientCol7CellStyle;
      iGColPattern3.ColHdrStyle = this.igrClientCol7ColHdrStyle;
      iGColPattern3.Key = "Phone";
      iGColPattern3.Text = "Phone";
      iGColPattern3.Width = 50;
      // 
      // iGColPattern4
      // 
      iGColPattern4.CellStyle = this.igrClientCol8CellStyle;
      iGColPattern4.ColHdrStyle = this.igrClientCol8ColHdrStyle;
      iGColPattern4.Key = "Mobile";
      iGColPattern4.Text = "Mobile";
      iGColPattern4.Width = 50;
      // 
      // iGColPattern5
      // 
      iGColPattern5.CellStyle = this.igrClientCol10CellStyle;
      iGColPattern5.ColHdrStyle = this.igrClientCol10ColHdrStyle;
      iGColPattern5.Key = "Email";
      iGColPattern5.Text = "Email";
      iGColPattern5.Width = 44;
      // 
      // iGColPattern6
      // 
      iGColPattern6.CellStyle = this.igrClientCol3CellStyle;
      iGColPattern6.ColHdrStyle = this.igrClientCol3ColHdrStyle;
      iGColPattern6.Key = "Street";
      iGColPattern6.Text = "Street";
      iGColPattern6.Width = 47;
      // 
      // iGColPattern7
      // 
      iGColPattern7.CellStyle = this.igrClientCol4CellStyle;
      iGColPattern7.ColHdrStyle = this.igrClientCol4ColHdrStyle;
      iGColPattern7.Key = "Suburb";
      iGColPattern7.Text = "Suburb";
      iGColPattern7.Width = 54;
      // 
      // iGColPattern8
      // 
      iGColPattern8.CellStyle = this.igrClientCol5CellStyle;
      iGColPattern8.ColHdrStyle = this.igrClientCol5ColHdrStyle;
      iGColPattern8.Key = "State";
      iGColPattern8.Text = "State";
      iGColPattern8.Width = 42;
      // 
      // iGColPattern9
      // 
      iGColPattern9.CellStyle = this.igrClientCol6CellStyle;
      iGColPattern9.ColHdrStyle = this.igrClientCol6ColHdrStyle;
      iGColPattern9.Key = "Postcode";
      iGColPattern9.Text = "Postcode";
      iGColPattern9.Width = 67;
      // 
      // iGColPattern10
      // 
      iGColPattern10.CellStyle = this.igrClientCol11CellStyle;
      iGColPattern10.ColHdrStyle = this.igrClientCol11ColHdrStyle;
      iGColPattern10.Key = "DateOfBirth";
      iGColPattern10.Text = "DOB";
      iGColPattern10.Width = 40;
      // 
      // iGColPattern11
      // 
      iGColPattern11.CellStyle = this.igrClientCol9CellStyle;
      iGColPattern11.ColHdrStyle = this.igrClientCol9ColHdrStyle;
      iGColPattern11.Key = "Sex";
      iGColPattern11.Text = "Gender";
      iGColPattern11.Width = 55;
      // 
      // iGColPattern12
      // 
      iGColPattern12.CellStyle = this.igrClientCol2CellStyle;
      iGColPattern12.ColHdrStyle = this.igrClientCol2ColHdrStyle;
      iGColPattern12.Key = "Notes";
      iGColPattern12.Text = "Notes";
      iGColPattern12.Width = 46;
      // 
      // igrAppointment
      // 
      this.igrAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.igrAppointment.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.Flat;
      this.igrAppointment.AutoResizeCols = true;
      this.igrAppointment.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
      this.igrAppointment.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern13,
            iGColPattern14,
            iGColPattern15,
            iGColPattern16,
            iGColPattern17,
            iGColPattern18,
            iGColPattern19});
      this.igrAppointment.DefaultCol.CellStyle = this.solve_iGrid1DefaultCellStyle1;
      this.igrAppointment.DefaultCol.ColHdrStyle = this.solve_iGrid1DefaultColHdrStyle1;
      this.igrAppointment.FocusRect = false;
      this.igrAppointment.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.igrAppointment.Header.Height = 22;
      this.igrAppointment.Location = new System.Drawing.Point(16, 417);
      this.igrAppointment.Name = "igrAppointment";
      this.igrAppointment.ReadOnly = true;
      this.igrAppointment.RowMode = true;
      this.igrAppointment.RowTextCol.CellStyle = this.solve_iGrid1RowTextColCellStyle1;
      this.igrAppointment.SingleClickEdit = true;
      this.igrAppointment.Size = new System.Drawing.Size(880, 166);
      this.igrAppointment.TabIndex = 18;
      this.igrAppointment.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.igrAppointment_CellDoubleClick);
      // 
      // igrAppointmentCol0CellStyle
      // 
      this.igrAppointmentCol0CellStyle.Name = "igrAppointmentCol0CellStyle";
      // 
      // igrAppointmentCol0ColHdrStyle
      // 
      this.igrAppointmentCol0ColHdrStyle.Name = "igrAppointmentCol0ColHdrStyle";
      // 
      // igrAppointmentCol1CellStyle
      // 
      this.igrAppointmentCol1CellStyle.Name = "igrAppointmentCol1CellStyle";
      // 
      // igrAppointmentCol1ColHdrStyle
      // 
      this.igrAppointmentCol1ColHdrStyle.Name = "igrAppointmentCol1ColHdrStyle";
      // 
      // igrAppointmentCol2CellStyle
      // 
      this.igrAppointmentCol2CellStyle.Name = "igrAppointmentCol2CellStyle";
      // 
      // igrAppointmentCol2ColHdrStyle
      // 
      this.igrAppointmentCol2ColHdrStyle.Name = "igrAppointmentCol2ColHdrStyle";
      // 
      // igrAppointmentCol3CellStyle
      // 
      this.igrAppointmentCol3CellStyle.Name = "igrAppointmentCol3CellStyle";
      // 
      // igrAppointmentCol3ColHdrStyle
      // 
      this.igrAppointmentCol3ColHdrStyle.Name = "igrAppointmentCol3ColHdrStyle";
      // 
      // igrAppointmentCol4CellStyle
      // 
      this.igrAppointmentCol4CellStyle.Name = "igrAppointmentCol4CellStyle";
      // 
      // igrAppointmentCol4ColHdrStyle
      // 
      this.igrAppointmentCol4ColHdrStyle.Name = "igrAppointmentCol4ColHdrStyle";
      // 
      // igrAppointmentCol5CellStyle
      // 
      this.igrAppointmentCol5CellStyle.Name = "igrAppointmentCol5CellStyle";
      // 
      // igrAppointmentCol5ColHdrStyle
      // 
      this.igrAppointmentCol5ColHdrStyle.Name = "igrAppointmentCol5ColHdrStyle";
      // 
      // igrAppointmentCol6CellStyle
      // 
      this.igrAppointmentCol6CellStyle.Name = "igrAppointmentCol6CellStyle";
      // 
      // igrAppointmentCol6ColHdrStyle
      // 
      this.igrAppointmentCol6ColHdrStyle.Name = "igrAppointmentCol6ColHdrStyle";
      // 
      // iGColPattern13
      // 
      iGColPattern13.CellStyle = this.igrAppointmentCol0CellStyle;
      iGColPattern13.ColHdrStyle = this.igrAppointmentCol0ColHdrStyle;
      iGColPattern13.Key = "Date";
      iGColPattern13.MinWidth = 80;
      iGColPattern13.Text = "Date";
      iGColPattern13.Width = 80;
      // 
      // iGColPattern14
      // 
      iGColPattern14.CellStyle = this.igrAppointmentCol1CellStyle;
      iGColPattern14.ColHdrStyle = this.igrAppointmentCol1ColHdrStyle;
      iGColPattern14.Key = "Start";
      iGColPattern14.MinWidth = 70;
      iGColPattern14.Text = "Start";
      iGColPattern14.Width = 70;
      // 
      // iGColPattern15
      // 
      iGColPattern15.CellStyle = this.igrAppointmentCol2CellStyle;
      iGColPattern15.ColHdrStyle = this.igrAppointmentCol2ColHdrStyle;
      iGColPattern15.Key = "Finish";
      iGColPattern15.MinWidth = 70;
      iGColPattern15.Text = "Finish";
      iGColPattern15.Width = 70;
      // 
      // iGColPattern16
      // 
      iGColPattern16.CellStyle = this.igrAppointmentCol3CellStyle;
      iGColPattern16.ColHdrStyle = this.igrAppointmentCol3ColHdrStyle;
      iGColPattern16.Key = "Length";
      iGColPattern16.MinWidth = 60;
      iGColPattern16.Text = "Length";
      iGColPattern16.Width = 60;
      // 
      // iGColPattern17
      // 
      iGColPattern17.CellStyle = this.igrAppointmentCol4CellStyle;
      iGColPattern17.ColHdrStyle = this.igrAppointmentCol4ColHdrStyle;
      iGColPattern17.Key = "Status";
      iGColPattern17.MinWidth = 100;
      iGColPattern17.Text = "Status";
      iGColPattern17.Width = 100;
      // 
      // iGColPattern18
      // 
      iGColPattern18.CellStyle = this.igrAppointmentCol5CellStyle;
      iGColPattern18.ColHdrStyle = this.igrAppointmentCol5ColHdrStyle;
      iGColPattern18.Key = "Staff";
      iGColPattern18.MinWidth = 100;
      iGColPattern18.Text = "Staff";
      iGColPattern18.Width = 100;
      // 
      // iGColPattern19
      // 
      iGColPattern19.CellStyle = this.igrAppointmentCol6CellStyle;
      iGColPattern19.ColHdrStyle = this.igrAppointmentCol6ColHdrStyle;
      iGColPattern19.Key = "Comments";
      iGColPattern19.Text = "Comments";
      iGColPattern19.Width = 398;
      // 
      // solveLabel4
      // 
      this.solveLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.solveLabel4.AutoSize = true;
      this.solveLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.solveLabel4.Location = new System.Drawing.Point(13, 397);
      this.solveLabel4.Name = "solveLabel4";
      this.solveLabel4.Size = new System.Drawing.Size(94, 17);
      this.solveLabel4.TabIndex = 19;
      this.solveLabel4.Text = "Appointments";
      // 
      // rdoAll
      // 
      this.rdoAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.rdoAll.AutoSize = true;
      this.rdoAll.Checked = true;
      this.rdoAll.Location = new System.Drawing.Point(902, 417);
      this.rdoAll.Name = "rdoAll";
      this.rdoAll.Size = new System.Drawing.Size(66, 17);
      this.rdoAll.TabIndex = 20;
      this.rdoAll.TabStop = true;
      this.rdoAll.Text = "Show All";
      this.rdoAll.UseVisualStyleBackColor = true;
      this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAppFilter_CheckedChanged);
      // 
      // rdoCurrent
      // 
      this.rdoCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.rdoCurrent.AutoSize = true;
      this.rdoCurrent.Location = new System.Drawing.Point(902, 440);
      this.rdoCurrent.Name = "rdoCurrent";
      this.rdoCurrent.Size = new System.Drawing.Size(59, 17);
      this.rdoCurrent.TabIndex = 21;
      this.rdoCurrent.Text = "Current";
      this.rdoCurrent.UseVisualStyleBackColor = true;
      this.rdoCurrent.CheckedChanged += new System.EventHandler(this.rdoAppFilter_CheckedChanged);
      // 
      // rdoCancelled
      // 
      this.rdoCancelled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.rdoCancelled.AutoSize = true;
      this.rdoCancelled.Location = new System.Drawing.Point(902, 463);
      this.rdoCancelled.Name = "rdoCancelled";
      this.rdoCancelled.Size = new System.Drawing.Size(72, 17);
      this.rdoCancelled.TabIndex = 22;
      this.rdoCancelled.Text = "Cancelled";
      this.rdoCancelled.UseVisualStyleBackColor = true;
      this.rdoCancelled.CheckedChanged += new System.EventHandler(this.rdoAppFilter_CheckedChanged);
      // 
      // lblMatches
      // 
      this.lblMatches.AutoSize = true;
      this.lblMatches.Location = new System.Drawing.Point(289, 96);
      this.lblMatches.Name = "lblMatches";
      this.lblMatches.Size = new System.Drawing.Size(82, 13);
      this.lblMatches.TabIndex = 23;
      this.lblMatches.Text = "0 client(s) found";
      // 
      // ClientScreen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblMatches);
      this.Controls.Add(this.rdoCancelled);
      this.Controls.Add(this.rdoCurrent);
      this.Controls.Add(this.rdoAll);
      this.Controls.Add(this.solveLabel4);
      this.Controls.Add(this.igrAppointment);
      this.Controls.Add(this.igrClient);
      this.Controls.Add(this.solveLabel6);
      this.Controls.Add(this.solveLabel5);
      this.Controls.Add(this.txtSearchLastName);
      this.Controls.Add(this.txtSearchFirstName);
      this.Controls.Add(this.btnRemove);
      this.Controls.Add(this.btnEdit);
      this.Controls.Add(this.btnNew);
      this.Name = "ClientScreen";
      this.Size = new System.Drawing.Size(995, 596);
      this.Title = "Client Management";
      ((System.ComponentModel.ISupportInitialize)(this.igrClient)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.igrAppointment)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private SolveIT2.SolveControls.SolveButton btnNew;
    private SolveIT2.SolveControls.SolveButton btnEdit;
    private SolveIT2.SolveControls.SolveButton btnRemove;
    private SolveIT2.SolveControls.SolveTextBox txtSearchFirstName;
    private SolveIT2.SolveControls.SolveTextBox txtSearchLastName;
    private SolveIT2.SolveControls.SolveLabel solveLabel5;
    private SolveIT2.SolveControls.SolveLabel solveLabel6;
    private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrClient;
    private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1DefaultCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle solve_iGrid1DefaultColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1RowTextColCellStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol0CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol0ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol1CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol1ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol2CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol2ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol3CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol3ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol4CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol4ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol5CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol5ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol6CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol6ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol7CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol7ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol8CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol8ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol9CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol9ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol10CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol10ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrClientCol11CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrClientCol11ColHdrStyle;
    private SolveIT2.SolveControls.Solve_iGrid.Solve_iGrid igrAppointment;
    private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1DefaultCellStyle1;
    private TenTec.Windows.iGridLib.iGColHdrStyle solve_iGrid1DefaultColHdrStyle1;
    private TenTec.Windows.iGridLib.iGCellStyle solve_iGrid1RowTextColCellStyle1;
    private TenTec.Windows.iGridLib.iGCellStyle igrAppointmentCol0CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrAppointmentCol0ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrAppointmentCol1CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrAppointmentCol1ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrAppointmentCol2CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrAppointmentCol2ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrAppointmentCol3CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrAppointmentCol3ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrAppointmentCol4CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrAppointmentCol4ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrAppointmentCol5CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrAppointmentCol5ColHdrStyle;
    private TenTec.Windows.iGridLib.iGCellStyle igrAppointmentCol6CellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle igrAppointmentCol6ColHdrStyle;
    private SolveIT2.SolveControls.SolveLabel solveLabel4;
    private System.Windows.Forms.RadioButton rdoAll;
    private System.Windows.Forms.RadioButton rdoCurrent;
    private System.Windows.Forms.RadioButton rdoCancelled;
    private System.Windows.Forms.Label lblMatches;
  }
}
