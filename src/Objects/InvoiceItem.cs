/*
 * Maps an invoice line to the Invoice_Item table through its field attributes. It derives the
 * charged amount as price minus discount, builds a negated refund copy, and supplies grid cell
 * values by column key.
 */
using System;

using SolveIT2;
using SolveIT2.Database;
using SolveIT2.SolveControls.Solve_iGrid;

namespace BelreTro.Objects
{
    [DBTable("Invoice_Item")]
    public class InvoiceItem : DBRow, ISolve_iGridRow
    {
        [DBField("Item_Id")]
        public Item Item;

        [DBField("Name")]
        public string Name;

        [DBField("Invoice_Id")]
        public int? InvoiceId;

        [DBField("Quantity")]
        public double Quantity;
        [DBField("Price")]
        public double Price;
        [DBField("Discount")]
        public double Discount;
        [DBField("Tax")]
        public double Tax;


        public string Key { get { return Name.ToLower(); } }

        public override string ToString()
        {
            return Name;
        }

        public double ActualPrice
        {
            get { return Price - Discount; }
            // Price stays fixed and the difference goes into Discount: Price 10, set to 8, gives
            // Discount 2.
            set { Discount = Price-value; }
        }

        public double UnitPrice
        {
            // With Quantity 0, such as a refund made without stock recovery, double division
            // yields infinity or NaN rather than throwing.
            get { return ActualPrice / Quantity; }
        }

        public InvoiceItem CreateRefundItem(bool recoverStock)
        {
            InvoiceItem item = new InvoiceItem();

            item.Item = Item;
            item.Name = Name;

            item.InvoiceId = InvoiceId;
            
            // Quantity stays 0 unless stock is recovered, so the refund moves money but no stock.
            item.Quantity = 0;
            if (recoverStock)
            {
                item.Quantity = -this.Quantity;
                
            }
            // Negating both Price and Discount makes ActualPrice negative, which
            // IsRefundInvoiceItem tests: Price 10, Discount 2 becomes -10 minus -2, which is -8.
            item.Price = -this.Price;
            item.Discount = -this.Discount;
            item.Tax = -this.Tax;

            return item;
        }

        public bool IsRefundInvoiceItem() {
            return ActualPrice < 0;
        }

        #region ISolve_iGridRow Members

        public object GetValue(string key)
        {
            switch (key)
            {
                case "Item": return Item.Name;
                case "Quantity": return Quantity;
                case "Price": return Price;
                case "ActualPrice": return ActualPrice;
            }
            // Unrecognised column keys show an empty cell.
            return "";
        }

        #endregion
    }
}
