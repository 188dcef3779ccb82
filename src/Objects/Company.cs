/*
 * Maps a company row's Name column and uses that name as its display text.
 */
using SolveIT2.Database;

namespace BelreTro.Objects
{
	[DBTable("Company")]
	public class Company : DBRow
	{
		[DBField("Name")] public string Name;

		public override string ToString()
		{
			return Name;
		}
	}
}
