// Stand-in for the Tuxedo services of the code-table screens ACAAM02 (departments, tacaami) and
// ACAAM04 (holder-code types, tacaam3) where the generic rule of Services.Maintain is not enough;
// ACAAM05/06/07/09 use the generic rule on tacaam4/5/6/9.
using System;
using System.Collections.Generic;
using EI;
using Mono.Data.Sqlite;

namespace Server
{
	public static partial class Services
	{
		// The rows of tacaami, each with the ledger's name from tacaam1.
		private static void acaami_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Maintain(db, "tacaami", "inq", request, reply);
			for (int r = 1; r <= reply.blk_info[0].Row; r++)
				using (SqliteCommand cmd = Command(db, null, "select company_cname from tacaam1 where company_code = @c",
					new Dictionary<string, object> { { "@c", reply.GetColVal(1, r, "company_code") } }))
					reply.SetColVal(1, r, "company_cname", Convert.ToString(cmd.ExecuteScalar()) ?? " ");
		}

		// ACAAM04 sends the ledger once, on row 1 of the grid block; a row without its own ledger
		// (a new one) is of that ledger. A ledger not in tacaam1 is refused on insert with flag -3.
		private static void acaam3_ins(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			using (SqliteCommand cmd = Command(db, null, "select count(*) from tacaam1 where company_code = @c",
				new Dictionary<string, object> { { "@c", request.GetColVal(1, 1, "company_code").Trim() } }))
				if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
				{
					Fail(reply, -3, "录入的帐套不存在", "");
					reply.sys_info.flag = -3;
					return;
				}
			HolderTypes(db, "ins", request, reply);
		}

		private static void acaam3_upd(SqliteConnection db, EIInfo request, EIInfo reply) { HolderTypes(db, "upd", request, reply); }

		private static void acaam3_del(SqliteConnection db, EIInfo request, EIInfo reply) { HolderTypes(db, "del", request, reply); }

		private static void HolderTypes(SqliteConnection db, string op, EIInfo request, EIInfo reply)
		{
			string ledger = request.GetColVal(1, 1, "company_code").Trim();
			for (int r = 2; r <= request.blk_info[0].Row; r++)
				if (request.GetColVal(1, r, "company_code").Trim() == "")
					request.SetColVal(1, r, "company_code", ledger);
			Maintain(db, "tacaam3", op, request, reply);
		}
	}
}
