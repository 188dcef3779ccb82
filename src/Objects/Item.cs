/*
 * Maps a stock item row, either a product or a service, with cost and sale prices plus their
 * per-unit GST, stock counts and an optional supplier contact, and presents it to lists, views and
 * grids. The GST flags are not stored; they are derived from the stored tax amounts, and setting
 * them works the tax out again from the current price. Groups load from Program the first time
 * they are read and are cached after that.
 */
using System;
using System.Collections.Generic;
using SolveIT2.Database;
using System.Drawing;
using SolveIT2.Objects;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using System.ComponentModel;
using System.Drawing.Design;
using SolveIT2.Utilities;

namespace BelreTro.Objects
{
    [DBTable("Item")]
    public class Item : DBRow, ISolveListItem, ISolveViewItem, ISolve_iGridRow
    {
        [DBField("Reorder_Code")]
        public string ReorderCode;
        [DBField("Name", OrderBy = true)]
        public string Name;
        [DBField("Description")]
        public string Description;
        [DBField("Type")]
        public StockType Type;
        [DBField("Barcode")]
        public string Barcode;
        [DBField("Contact_Id")]
        public Client Supplier;
        [DBField("Unit_Id")]
        public UnitType Unit;
        [DBField("Cost_Per_Unit")]
        public double CostPerUnit;
        [DBField("Cost_Tax_Per_Unit")]
        public double CostTaxPerUnit;
        [DBField("Price_Per_Unit")]
        public double PricePerUnit;
        [DBField("Price_Tax_Per_Unit")]
        public double PriceTaxPerUnit;
        [DBField("Stock_Required")]
        public double StockRequired;
        /// <summary>
        /// Invoice.Pay subtracts line quantities from this for product lines and saves the item.
        /// </summary>
        [DBField("Stock_Count")]
        public double StockCount;
        [DBField("Length")]
        public double Length;
        
        private List<Group> groups;


        public bool Product
        { get { return Type == StockType.Product; } }
        public bool Service
        { get { return Type == StockType.Service; } }
        /// <summary>
        /// True whenever any cost tax is stored. Setting it true takes one eleventh of CostPerUnit
        /// as the tax part of a price that includes tax, so a cost of 11 gives tax 1. Set
        /// CostPerUnit first, because a later change to it does not update the tax.
        /// </summary>
        public bool CostGST
        {
            get {return CostTaxPerUnit > 0; }
            set 
            {
                if (value)
                    CostTaxPerUnit = CostPerUnit / 11;
                else
                    CostTaxPerUnit = 0;
            }
        }
        /// <summary>
        /// Same rule for the sale price; Invoice.AddItem and Invoice.Save read PriceTaxPerUnit when
        /// working out line tax.
        /// </summary>
        public bool PriceGST
        {
            get { return PriceTaxPerUnit > 0; }
            set
            {
                if (value)
                    PriceTaxPerUnit = PricePerUnit / 11;
                else
                    PriceTaxPerUnit = 0;
            }
        }

        public List<Group> Groups
        {
            get
            {
                // Loads only once and returns the cached list itself, so changes a caller makes to
                // it stay on this object.
                if (groups == null)
                    groups = new List<Group>(Program.LoadGroups(this));
                return groups;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        #region ISolveListItem Members

        public string Text
        {
            get { return Name; }
        }

        public string SubText
        {
            get { return Description; }
        }

        public Color Colour
        {
            get
            {
                // Any type other than Product, including Service, is shown in light green.
                if (Type == StockType.Product)
                    return Color.LightCoral;
                else
                    return Color.LightGreen;
            }
        }
        #endregion

        #region ISolve_iGridRow Members
        public object GetValue(string key)
        {
        	// The supplier text is worked out before the switch and stays empty when there is no
        	// supplier.
        	string supplier = "";
        	if(Supplier != null)
        	{
        		supplier = Supplier.Text;
        	}
            switch (key)
            {
                // Name and Item both return the same column.
                case "Name":
                case "Item":
                    return Name;
                case "Code":
                    return ReorderCode;
                case "Description":
                    return Description;
                case "Type":
                    return Type;
                case "Cost":
                    return CostPerUnit;
                case "Price":
                    return PricePerUnit;
                // Returns the derived PriceGST flag, not the tax amount.
                case "GST":
                    return PriceGST;
                case "Supplier":
                    return supplier;
                case "Count":
                    return StockCount;
                case "Required":
                    return StockRequired;
                case "Length":
                    return Length; 
                // An unknown key gives an empty string.
                default:
                    return "";
            }
        }
        #endregion
    }
}
