/*
 * A payment row linked to an optional invoice, splitting the money by tender type. CurrencyAmount
 * nets cash, Eftpos and credit against the change given, Amount adds the discount, and
 * IsRefundPayment treats a negative Amount as a refund. TypeBreakdown and GetValue expose these
 * values for display.
 */
using System;
using System.Collections.Generic;
using SolveIT2.Database;
using SolveIT2.SolveControls;

namespace BelreTro.Objects
{
    [DBTable("Payment")]
    public class Payment : DBRow, SolveIT2.SolveControls.Solve_iGrid.ISolve_iGridRow
    {
        [DBField("Invoice_Id")]
        public int? InvoiceId;

        [DBField("Date")]
        public DateTime Date;

        [DBField("Cash")]
        public double Cash;

        [DBField("Eftpos")]
        public double Eftpos;

        [DBField("Credit")]
        public double Credit;

        [DBField("Change")]
        public double Change;

        [DBField("Discount")]
        public double Discount;

        public double Amount
        {
            get
            {
                // For example, Cash 50, Change 5 and Discount 10 give CurrencyAmount 45 and Amount
                // 55.
                return CurrencyAmount + Discount;
            }
        }

        public double CurrencyAmount
        {
            get
            {
                return Cash + Eftpos + Credit - Change;
            }
        }

        public Dictionary<string, double> TypeBreakdown
        {
            get
            {
                Dictionary<string, double> ret = new Dictionary<string, double>();

                // Zero parts are left out, so an all-zero payment gives an empty dictionary.
                if (Cash != 0)
                    ret.Add("Cash", Cash);
                if (Eftpos != 0)
                    ret.Add("Eftpos", Eftpos);
                if (Credit != 0)
                    ret.Add("Credit", Credit);
                if (Discount != 0)
                    ret.Add("Discount / Voucher", Discount);
                // Change is negated so the entries sum to Amount, as in 50 + 10 − 5 = 55.
                if (Change != 0)
                    ret.Add("Change", Change * -1);

                return ret;
            }
        }

        public bool IsRefundPayment()
        {
            // A zero Amount does not count as a refund.
            return Amount < 0;
        }

        public object GetValue(string key)
        {
            switch (key)
            {
                case "Date":
                    return Date;
                case "Amount":
                    return Amount;
            }

            // Any key other than Date or Amount yields an empty string.
            return "";
        }
    }
}
