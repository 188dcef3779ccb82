namespace BelreTro.Objects
{
    /// <summary>
    /// What an item is; stored as an integer in the item's Type column.
    /// </summary>
    public enum StockType
    {
        Product,
        Service
    }
}
