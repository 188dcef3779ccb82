/*
 * Maps a string name and value onto the Setting table's SettingName and SettingValue columns,
 * exposing the value as an object that reads as an empty string when unset.
 */
using SolveIT2.Database;
namespace BelreTro.Objects
{
    [DBTable("Setting")]
    public class Setting : DBRow
    {
        [DBField("SettingName")] public string Name;
        [DBField("SettingValue")] public string value;

        public Setting()
            : base()
        {
            
        }
        public object Value
        {
            get
            {
                // A null field is replaced with "" and kept, so later reads of the field see it
                // too.
                if (value == null)
                {
                    value = "";
                }
                return value;
            }
            // Stores whatever ToString gives, so a null assignment throws.
            set { this.value = value.ToString(); }
        }

        public override string ToString()
        {
            string res = "";
            try
            {
                res = Value.ToString();
            }
            catch { }
            return res;
        }
    }
}
