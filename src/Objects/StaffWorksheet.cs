/*
 * Maps a staff worksheet row: the staff member, start and finish times, hourly rate, and the
 * linked payment.
 */
using System;
using SolveIT2.Database;

namespace BelreTro.Objects
{
	[DBTable("Staff_Worksheet")]
	public class StaffWorksheet : DBRow
	{
		[DBField("User_Id")]
		public Staff User;
		[DBField("Start")]
		public DateTime Start;
		[DBField("Finish")]
		public DateTime Finish;
		[DBField("Hourly_Rate")]
		public double HourlyRate;
		[DBField("Payment_Id")]
		public StaffPayment Payment;
	}
}
