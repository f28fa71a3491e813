// Stand-in for the Tuxedo services of the code-table screens whose callers need more than the
// generic maintenance rule (Services.Maintain): the tax rates of FormACAAM12 and the bank
// balances of FormACAAP22.
using EI;
using Mono.Data.Sqlite;

namespace Server
{
	public static partial class Services
	{
		// FormACAAM12 sends its grid and then sets company_code on row 1 only (the chosen ledger):
		// a new row further down takes the ledger of row 1.
		private static void acaamh_ins(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo block = request.blk_info[0];
			string ledger = block.Get(1, "company_code");
			for (int r = 2; r <= block.Row; r++)
				if (block.Get(r, "company_code").Trim() == "")
					request.SetColVal(1, r, "company_code", ledger);
			Maintain(db, "tacaamh", "ins", request, reply);
		}

		// The callers send the period as account_perd; the table keeps it as check_account_perd.
		private static void acaa33_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo filter = new EIInfo();
			foreach (string name in request.blk_info[0].names)
				filter.SetColVal(1, name == "account_perd" ? "check_account_perd" : name, request.GetColVal(1, 1, name));
			Maintain(db, "tacaa33", "inq", filter, reply);
		}
	}
}
