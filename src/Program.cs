using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

using SolveIT2.Database;
using SolveIT2.Database.SQL;
using SolveIT2.Utilities;
using SolveIT2.Objects;
using SolveIT2.SolveControls;

using BelreTro.Core;
using BelreTro.Forms;
using BelreTro.Objects;
using BelreTro.Modules;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;

namespace BelreTro
{
    /// <summary>
    /// Static entry point and data-access hub. Every loader here reads through the single Database
    /// field, so all of them assume ConnectToDatabase has already succeeded.
    /// </summary>
    public static class Program
    {
        private static Forms.ProgressForm progressForm;
        private static MainForm mainForm;
        private static SolveScreen prevScreen;

        // the current database opened
        private static FbDatabase Database = null;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // set the registry settings
            RegistrySettings.ProgramName = "BelreTro";

            // Keep retrying the connection until it works. Each failure shows the settings dialog,
            // and cancelling that dialog ends the program before any form is created.
            while (!ConnectToDatabase())
            {
                DatabaseSettingsForm settingsForm = new DatabaseSettingsForm();
                if (settingsForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // set the database setting on the registry
            RegistrySettings.DatabasePath = Database.Path;

            // Suburbs and currency rates are loaded before MainForm is built, so anything the form
            // reads from them at construction is already filled in.
            LoadSuburbs();
            
            LoadCurrencyRates();
            
            mainForm = new MainForm();
            Application.Run(mainForm);

            // Run only after the main form closes and the message loop returns.
            Database.Close();
        }

        /// <summary>
        /// Connect to the database, usually some error happens
        /// so keep trying until we connect
        /// </summary>
        /// <returns>True if connection succesful</returns>
        public static bool ConnectToDatabase()
        {
            // Any exception, including one from the upgrade, is shown to the user and reported as
            // false, which sends Main back to the settings dialog.
            try
            {
                // create the database
                Database = new FbDatabase(
                    RegistrySettings.DatabaseUsername, RegistrySettings.DatabasePassword,
                    RegistrySettings.DatabasePath, RegistrySettings.DatabaseServer,
                    RegistrySettings.DatabasePort);

                // must open the connection to test it first
                if (Database.Open())
                {
                    // These handlers are set on every successful open, so each progress event
                    // fires once however often this method runs.
                    Upgrader.OnStartProgress = new StartProgressEvent(OnStartProgress);
                    Upgrader.OnEndProgress = new EndProgressEvent(OnEndProgress);
                    Upgrader.OnProgress = new ProgressEvent(OnProgress);

                    // upgrade the database if needed
                    if (!Upgrader.UpgradeDatabase(Database))
                    {
                        // A failed upgrade counts as a failed connection, so the user is prompted
                        // for settings again.
                        Database.Close();
                        return false;
                    }

                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                // The inner exception message is appended because provider errors often carry
                // their detail there.
                string err = ex.Message;
                if (ex.InnerException != null)
                {
                    err += "\r\n" + ex.InnerException.Message;
                }
                MessageBox.Show(err);
                return false;
            }
        }

        public static void LoadCurrencyRates()
        {
            CurrencyConverter.AddRates(Database.RowList<CurrencyRate>());
        }

        public static void LoadSuburbs()
        {
            // Reads every suburb row into the static Suburb lookup.
            FbDataReader reader =
                (FbDataReader)Database.ExecuteLoad("select * from SUBURB");
            while (reader.Read())
            {
                string state = reader["STATE"].ToString();
                string name = reader["SUBURB"].ToString();
                string postcode = reader["POSTCODE"].ToString();
                string district = reader["DISTRICT"].ToString();

                Core.Suburb.Add(name, postcode, state, district);
            }
            reader.Close();
        }

        /// <summary>
        /// Only one progress form is tracked at a time. OnProgress and OnEndProgress assume
        /// OnStartProgress ran first, otherwise progressForm is null.
        /// </summary>
        static void OnStartProgress(string task, int max)
        {
            progressForm = new Forms.ProgressForm(task + "...", max);
            progressForm.Show();
        }
        static void OnProgress(int val)
        {
            progressForm.Value = val;
        }
        static void OnEndProgress()
        {
            progressForm.Close();
            progressForm = null;
        }

        // load the current registration info
        internal static Registration LoadCurrentRegistration()
        {
            // The first registration row is the current one. Returns null when the table is empty.
            Registration[] items = Database.RowList<Registration>();
            if (items.Length == 0)
            {
                return null;
            }
            else
                return items[0];            
        }
        // load the appointments for a day
        internal static Appointment[] LoadAppointments(DateTime date)
        {
            // Matches on the "start" field against midnight of the given day. Whether this finds
            // every appointment later that day depends on how RowList compares the value.
            return Database.RowList<Appointment>("start", date.Date);
        }

        // Load staff schedules
        internal static Schedule[] LoadSchedules(DateTime date)
        {
            List<Schedule> list = new List<Schedule>();

            // Filters in memory: every schedule is loaded, then kept only if IsValidForDate
            // accepts the date.
            foreach (Schedule sc in Database.RowList<Schedule>())
            {
                if (sc.IsValidForDate(date))
                {
                    list.Add(sc);
                }
            }
            return list.ToArray();
        }
      
        internal static Appointment[] LoadCurrentAppointments(Client client)
        {
            // Current means starting on or after today's midnight, neither cancelled nor missed
            // (did not attend). An appointment from earlier today still counts as current.
            WhereSQL where = new WhereSQL(Database.GetField<Appointment>("contact_id"), OperatorSQL.Equal, client.Id);
            where.And(Database.GetField<Appointment>("start"), OperatorSQL.LaterThanEqual, DateTime.Now.Date);
            where.And(Database.GetField<Appointment>("status"), OperatorSQL.NotEqual, (int)AppointmentStatus.Cancelled);
            where.And(Database.GetField<Appointment>("status"), OperatorSQL.NotEqual, (int)AppointmentStatus.DidNotAttend);

            return Database.RowList<Appointment>(where);
        }

        internal static Appointment[] LoadHistoricalAppointments(Client client)
        {
            // Historical is the complement of the current query: starts before today's midnight,
            // with cancelled and did-not-attend appointments excluded.
            WhereSQL where = new WhereSQL(Database.GetField<Appointment>("contact_id"), OperatorSQL.Equal, client.Id);
            where.And(Database.GetField<Appointment>("start"), OperatorSQL.EarlierThan, DateTime.Now.Date);
            where.And(Database.GetField<Appointment>("status"), OperatorSQL.NotEqual, (int)AppointmentStatus.Cancelled);
            where.And(Database.GetField<Appointment>("status"), OperatorSQL.NotEqual, (int)AppointmentStatus.DidNotAttend);

            return Database.RowList<Appointment>(where);
        }

        internal static Appointment[] LoadCancelledAppointments(Client client)
        {
            // Two separate queries, one per status, are appended in turn. Cancelled appointments
            // come first in the result, followed by those not attended, with no further sorting.
            List<Appointment> list = new List<Appointment>();
            WhereSQL where = new WhereSQL(Database.GetField<Appointment>("contact_id"), OperatorSQL.Equal, client.Id);
            where.And(Database.GetField<Appointment>("status"), OperatorSQL.Equal, (int)AppointmentStatus.Cancelled);
            list.AddRange(Database.RowList<Appointment>(where));

            where = new WhereSQL(Database.GetField<Appointment>("contact_id"), OperatorSQL.Equal, client.Id);
            where.And(Database.GetField<Appointment>("status"), OperatorSQL.Equal, (int)AppointmentStatus.DidNotAttend);
            list.AddRange(Database.RowList<Appointment>(where));

            return list.ToArray();
        }

        internal static Appointment[] LoadAppointments(Client client)
        {
            return Database.RowList<Appointment>("contact_id", client.Id);
        }

        //load the associate Appointment for invoice
        internal static Appointment LoadAppointment(Invoice invoice)
        {
            // If several appointments share the invoice, the first returned wins. Returns null
            // when none match.
            Appointment ret = null;
            Appointment[] list = Database.RowList<Appointment>("invoice_id", invoice.Id);
            if (list.Length > 0)
            {
                ret = list[0];
            }
            return ret;
        }

        // load all active users
        internal static Staff[] LoadActiveUsers()
        {
            // Returns null rather than an empty array when no database is open.
            if (Database == null)
            {
                return null;
            }
            return Database.RowList<Staff>();
        }

        // load all clients
        internal static Client[] LoadClients()
        {
            return Database.RowList<Client>();
        }

        //does not match needs to be outside the DB partially because of case sensitivity
        private static bool PossibleMatch(string str1, string str2)
        {
            // An empty search term matches anything. A null term is not treated as empty and goes
            // on to the comparison.
            if (str2 == "") {
                return true;
            }

            // Comparison ignores case and surrounding spaces but needs an exact match otherwise.
            // For example, " Smith" matches "smith" but "Smi" does not. A null client field throws
            // here when the term is non-empty.
            str1 = str1.ToLower().Trim();
            str2 = str2.ToLower().Trim();

            return str1 == str2;
        }

        // load clients matching a first/last or phone
        internal static Client[] LoadClients(string firstName, string lastName, string phoneNumber)
        {
            List<Client> list = new List<Client>();

            // Every client is loaded and filtered in memory, so search cost grows with the whole
            // client table.
            foreach (Client client in Database.RowList<Client>()) {
                if (PossibleMatch(client.ContactDetails.Surname, lastName) && 
                    PossibleMatch(client.ContactDetails.FirstName, firstName) && 
                    PossibleMatch(client.ContactDetails.PrimaryPhone, phoneNumber)) {
                    list.Add(client);
                }
            }
            return list.ToArray();
        }

        // load a user with specific id
        internal static Staff LoadUser(int id)
        {
            // Indexes the first result directly, so an id with no row throws rather than returning
            // null.
            return Database.RowList<Staff>(id)[0];
        }

        // load groups
        internal static Group[] LoadGroups()
        {
            return Database.RowList<Group>();
        }
        // load the groups which a pack is in
        internal static Group[] LoadGroups(Pack pack)
        {
            PackGroup[] packItems = Database.RowList<PackGroup>("pack_id", pack.Id);
            List<Group> items = new List<Group>();
            foreach (PackGroup packItem in packItems)
            {
                items.Add(packItem.Group);
            }
            return items.ToArray();
        }
        // load the groups which an item is in
        internal static Group[] LoadGroups(Item item)
        {
            ItemGroup[] packItems = Database.RowList<ItemGroup>("item_id", item.Id);
            List<Group> items = new List<Group>();
            foreach (ItemGroup packItem in packItems)
            {
                items.Add(packItem.Group);
            }
            return items.ToArray();
        }
        // laod the packgroups the group belongs to
        internal static PackGroup[] LoadPackGroups(Group group)
        {
            return Database.RowList<PackGroup>("group_id", group.Id);
        }
        // load the packgroups the pack belongs to
        internal static PackGroup[] LoadPackGroups(Pack pack)
        {
            return Database.RowList<PackGroup>("pack_id", pack.Id);
        }
        // load the ItemGroups the item belongs to
        internal static ItemGroup[] LoadItemGroups(Item item)
        {
            return Database.RowList<ItemGroup>("item_id", item.Id);
        }
        // load the ItemGroups the group belongs to
        internal static ItemGroup[] LoadItemGroups(Group group)
        {
            return Database.RowList<ItemGroup>("group_id", group.Id);
        }

        // load packs
        internal static Pack[] LoadPacks()
        {
            return Database.RowList<Pack>();
        }
        // load packs for a group
        internal static Pack[] LoadPacks(Group group)
        {
            PackGroup[] packGroups = LoadPackGroups(group);
            List<Pack> packs = new List<Pack>();
            foreach (PackGroup packGroup in packGroups)
            {
                packs.Add(packGroup.Pack);
            }
            return packs.ToArray();
        }

        // load items
        internal static Item[] LoadItems()
        {
            return Database.RowList<Item>();
        }
        // load items for the group
        internal static Item[] LoadItems(Group group)
        {
            ItemGroup[] itemGroups = LoadItemGroups(group);
            List<Item> items = new List<Item>();
            foreach (ItemGroup itemGroup in itemGroups)
            {
                items.Add(itemGroup.Item);
            }
            return items.ToArray();
        }

        // load the items for the pack
        internal static PackItem[] LoadItemPacks(Pack pack)
        {
            return Database.RowList<PackItem>("pack_id", pack.Id);
        }

        // update appointment status and open POS
        internal static void FinishAppointment(Appointment app)
        {
            // A paid appointment keeps its status. Anything else becomes FinishedUnpaid, which
            // through the Status setter also stamps ActualFinish. A null appointment still opens
            // the point of sale.
            if (app != null && app.Status != AppointmentStatus.FinishedPaid) {
                app.Status = AppointmentStatus.FinishedUnpaid;
            }

            mainForm.SwitchToPointOfSale(app);
        }

        // load the items for this invoice
        internal static InvoiceItem[] LoadInvoiceItems(Invoice invoice)
        {
            // An invoice not yet saved has no id and returns null, not an empty array. Callers
            // must check for null.
            if (!invoice.Id.HasValue)
            {
                return null;
            }
            return Database.RowList<InvoiceItem>("invoice_id", invoice.Id);
        }

        // load the payments for this invoice
        internal static Payment[] LoadPayments(Invoice invoice)
        {
            if (!invoice.Id.HasValue)
            {
                return null;
            }
            return Database.RowList<Payment>("invoice_id", invoice.Id);
        }

        public static Report[] LoadReports()
        {
            return Database.RowList<Report>();
        }

        internal static ReportField[] LoadReportFields(Report report)
        {
            return Database.RowList<ReportField>("report_id", report.Id);
        }

        internal static ReportParam[] LoadReportParameters(Report report)
        {
            return Database.RowList<ReportParam>("report_id", report.Id);
        }

        //loads and displays the apointment screen
        internal static void SwitchToAppointments()
        {
            mainForm.SwitchToAppointments();
        }
        //load all suppliers
        internal static Client[] LoadSuppliers()
        {
            // Suppliers are clients linked to a company, meaning company_id is not 0.
            return Database.RowList<Client>("company_id", OperatorSQL.NotEqual, 0);
        }
        //load all companys
        internal static Company[] LoadCompanies()
        {
            return Database.RowList<Company>();
        }
        // Loads all invoices created on a specific day
        internal static Invoice[] LoadInvoices(DateTime dateTime)
        {
            return Database.RowList<Invoice>("date",dateTime.Date);
        }

        // checks whether the progarm is minimized
        internal static bool IsMinimised()
        {
            return (mainForm.WindowState == FormWindowState.Minimized);
        }

        public static void OpenAppointment(SolveScreen screen, Appointment app)
        {
            // Remembers the calling screen before switching to the point of sale.
            prevScreen = screen;
            mainForm.SwitchToPointOfSale(app);
        }

        // Loads all invoices between two dates
        internal static Invoice[] LoadInvoices(DateTime from, DateTime to)
        {

            // Both ends are inclusive. If "to" carries a time, only invoices up to that moment
            // qualify.
            WhereSQL sql = new WhereSQL(Database.GetField<Invoice>("date"), OperatorSQL.LaterThanEqual, from);
            sql.And(Database.GetField<Invoice>("date"), OperatorSQL.EarlierThanEqual, to);

            return Database.RowList<Invoice>(sql);
        }
        internal static void BackupDatabase(string filename, ServiceOutputEventHandler outputHandler)
        {
            Database.Backup(filename, outputHandler);
        }
        internal static void RestoreDatabase(string backupFile, string restoreFile, ServiceOutputEventHandler outputHandler)
        {
            Database.Restore(backupFile, restoreFile, outputHandler);
        }

        internal static BusinessHours[] LoadBusinessHours()
        {
            return Database.RowList<BusinessHours>();
        }

        // True if anyone has any points
        internal static bool HasPoints()
        {
            bool ret = false;
            FbDataReader reader =
                (FbDataReader)Database.ExecuteLoad("SELECT COUNT(*) FROM CONTACT C WHERE C.POINTS > 0");
            reader.Read();
            double num = double.Parse(reader[0].ToString());
            ret = num > 0;

            reader.Close();

            return ret;
        }

        // issue points based on the paid pos
        internal static void RetroactivelyIssuePoints()
        {
            string sql = "update CONTACT c1 set c1.POINTS = ";
            // Points are payments received minus change given, multiplied by the ratio. For
            // example, cash 100 plus EFTPOS 50 minus change 10 at a ratio of 0.5 gives 70 points.
            // In SQL, a sum over no payments is null, so coalesce gives such contacts 0 points.
            sql += "(select coalesce(sum(p2.CASH) + sum(p2.EFTPOS) + sum(p2.CREDIT) - sum(p2.CHANGE), 0) ";
            sql += "from CONTACT c2 left join INVOICE i2 on c2.id = i2.CONTACT_ID left join PAYMENT p2 on p2.INVOICE_ID = i2.ID ";
            sql += "where c2.ID = c1.ID ";
            sql += "group by c2.ID) ";
            // Invariant culture keeps the ratio's decimal point as "." in the SQL on every locale,
            // so "0.5" is never written as "0,5".
            sql += "* " + Convert.ToString(Settings.CurrencyToPointsRatio, CultureInfo.InvariantCulture);
            Database.ExecuteOther(sql);
        }

        internal static void ClearPoints()
        {
            string sql = "update CONTACT c1 set c1.POINTS = 0";
            Database.ExecuteOther(sql);
        }

        internal static Setting GetSetting(string name)
        {
            Setting setting = null;
            // Returns the first setting with this name, or null when it does not exist.
            Setting[] list = Database.RowList<Setting>("SettingName", name);
            if (list.Length > 0)
            {
                setting = list[0];
            }
            return setting;
        }

    }
}
