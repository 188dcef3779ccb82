/*
 * Represents one row of the Item_Pack table, which links a pack to an item with a quantity and a
 * discount. The row's price is derived from the item's unit price and is not stored. Setting the
 * price rewrites the discount instead. GetValue exposes the same values to the grid by column key.
 */
using SolveIT2.Database;
using SolveIT2.SolveControls.Solve_iGrid;
using SolveIT2.SolveControls;

namespace BelreTro.Objects
{
    [DBTable("Item_Pack")]
    public class PackItem : DBRow,ISolveListItem,ISolve_iGridRow
    {
        [DBField("Pack_Id")]
        public Pack Pack;
        [DBField("Item_Id")]
        public Item Item;
        [DBField("Quantity")]
        public double Quantity;
        [DBField("Discount")]
        public double Discount;

        public override string ToString()
        {
            return Item.Name + " x " + Quantity.ToString();
        }
        /// <summary>
        /// The price is the full price less the discount. With a quantity of 3 and a unit price of
        /// 10, the full price is 30. Setting Price to 25 stores a Discount of 5.
        /// </summary>
        public double Price
        {
            get
            {
                return NormalFullPrice - Discount;
            }
            set
            {
                Discount = NormalFullPrice - value;
            }
        }
        public double NormalFullPrice
        {
            get
            {
                return Quantity * Item.PricePerUnit;
            }
        }
        #region ISolve_iGridRow Members

        public string Text
        {
            get
            {
                return Item.Name;
            }
        }

        public string SubText
        {
            get
            {
                return Item.Name + " x " + Quantity.ToString();
            }
        }

        /// <summary>
        /// An unknown key returns an empty string rather than null.
        /// </summary>
        public object GetValue(string key)
        {
            switch (key)
            {
                case "Name":
                    return Item.Name;
                case "Price":
                    return this.Price;
                case "Discount":
                    return this.Discount;
                case "Quantity":
                    return this.Quantity;
                case "Pack_Id":
                    return Pack;
                case "Item_Id":
                    return Item;
                default: return "";
            }
        }

        #endregion
    }
}
