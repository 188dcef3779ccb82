// Replacement for the outside SolveIT2 library's DBRow and DBAccess, written from their callers in this program.
namespace SolveIT2.Database
{
    /// <summary>
    /// A row of the table named by the class's DBTable; every table has ID and DISABLED columns.
    /// </summary>
    public abstract class DBRow
    {
        public int? Id { get; internal set; }

        public bool Disabled { get; internal set; }

        // true once the row is saved
        public bool Exists
        {
            get { return Id.HasValue; }
        }

        // disabled rows are left out of lists once saved
        public void Disable()
        {
            Disabled = true;
        }

        // rows loaded twice are equal (a combo box finds a loaded row among its items)
        public override bool Equals(object obj)
        {
            DBRow row = obj as DBRow;
            return row == this || Exists && row != null && row.GetType() == GetType() && row.Id == Id;
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        /// <summary>
        /// Inserts or updates the row, after saving the rows its fields refer to. Returns the id.
        /// </summary>
        public virtual int? Save()
        {
            return DBAccess.Database.Save(this);
        }
    }

    public static class DBAccess
    {
        // the database opened last
        public static FbDatabase Database;
    }
}
