// Stand-in for the Tuxedo services of the chart of accounts (tacaam2: ACAAM03, the account picker
// ACAAPOPX), the general-ledger balances (tacaa05 by holder, tacaa06 by reference: ACAAM18,
// ACAAM29) and the account rules and mappings that show account names (tacaam7: ACAAM22,
// tacaamn: ACAAM19, tacaamp: ACAAM20). Written from what the callers send and read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EI;
using Mono.Data.Sqlite;

namespace Server
{
	static partial class Services
	{
		private const string AccountColumns = "a.account_title_code, a.account_title_cname, a.account_title_ename, a.id_code_type, "
			+ "a.id_code_desc as id_code_type_desc, a.id_code_desc, a.ref_code_type, a.ref_code_desc as ref_code_type_desc, a.ref_code_desc, "
			+ "a.title_balance_flag, a.qty_flag, a.qty_unit, a.exchange_adjust, a.start_use_flag, a.voucher_or_not_flag, a.end_balance_flag, "
			+ "a.del_flag, a.currency_kind, (select currency_cname from tacaam5 c where c.company_code = a.company_code and c.currency_kind = a.currency_kind) as currency_cname";

		// Row 1 value of the request, trimmed.
		private static string Arg(EIInfo request, string name) { return request.GetColVal(1, 1, name).Trim(); }

		// Adds "sql" with its value to the filter when the value is not blank.
		private static void Where(List<string> where, Dictionary<string, object> args, string sql, string value)
		{
			if (value == "") return;
			args["@p" + args.Count] = value;
			where.Add(sql.Replace("@", "@p" + (args.Count - 1)));
		}

		private static string And(List<string> where) { return where.Count > 0 ? " where " + string.Join(" and ", where) : ""; }

		// Accounts of a ledger: code as a prefix, Chinese name as a part, code length (0 or blank: any).
		private static void Accounts(SqliteConnection db, EIInfo request, EIInfo reply, string columns, string length)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "a.company_code = @", Arg(request, "company_code"));
			Where(where, args, "a.account_title_code like @ || '%'", Arg(request, "account_title_code"));
			Where(where, args, "a.account_title_cname like '%' || @ || '%'", Arg(request, "account_title_cname"));
			Where(where, args, "length(a.account_title_code) = cast(@ as integer)", length == "0" ? "" : length);
			Query(db, "select " + columns + " from tacaam2 a" + And(where) + " order by a.account_title_code", args, reply);
		}

		static void acaam03_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Accounts(db, request, reply, AccountColumns, Arg(request, "account_title_length"));
		}

		// The direct sub-accounts of one account (three characters longer).
		static void acaam03_inq_1(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Accounts(db, request, reply, AccountColumns, (Arg(request, "account_title_code").Length + 3).ToString());
		}

		static void acaam03_inq_3(SqliteConnection db, EIInfo request, EIInfo reply) { acaam03_inq_1(db, request, reply); }

		static void acaamcc_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Query(db, "select " + AccountColumns + ", a.exchange_adjust as EXCHANGE_ADJUST, a.ref_code_type as reference_code_type, a.end_balance_flag as end_date_flag"
				+ " from tacaam2 a where a.company_code = @c and a.account_title_code = @a",
				new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@a", Arg(request, "account_title_code") } }, reply);
		}

		// The account picker: level 1/2/3 = code length 4/7/10, 0 = any.
		static void acaapopx_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string level = Arg(request, "level");
			Accounts(db, request, reply, "a.account_title_code, a.account_title_cname, a.id_code_type, a.id_code_desc, a.ref_code_type, a.ref_code_desc, "
				+ "a.currency_kind, a.qty_flag, a.qty_unit, a.start_use_flag, a.voucher_or_not_flag, a.del_flag",
				level == "1" || level == "2" || level == "3" ? (int.Parse(level) * 3 + 1).ToString() : "");
		}

		static void acaam2_pop_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Accounts(db, request, reply, "a.account_title_code, a.account_title_cname", "");
		}

		// One account from the edit area of ACAAM03 (row 1; EXCHANGE_ADJUST in upper case). A new
		// account is not deleted; a change leaves del_flag as it is.
		static void acaam03_ins(SqliteConnection db, EIInfo request, EIInfo reply) { Account(db, request, reply, "ins"); }
		static void acaam03_upd(SqliteConnection db, EIInfo request, EIInfo reply) { Account(db, request, reply, "upd"); }

		private static void Account(SqliteConnection db, EIInfo request, EIInfo reply, string op)
		{
			var values = new Dictionary<string, object>();
			foreach (string c in Columns(db, "tacaam2").Keys)
				if (request.blk_info[0].names.Contains(c, StringComparer.OrdinalIgnoreCase))
					values["@" + c] = request.GetColVal(1, 1, c).Trim() == "" ? " " : request.GetColVal(1, 1, c).Trim();
			values["@update_by"] = request.sys_info.userid;
			values["@update_time"] = DateTime.Now.ToString("yyyyMMddHHmmss");
			var names = values.Keys.Select(k => k.Substring(1)).ToList();
			if (op == "ins")
			{
				Execute(db, null, "insert into tacaam2 (" + string.Join(", ", names) + ") values (" + string.Join(", ", values.Keys) + ")", values);
				reply.sys_info.msg = "新增成功！";
			}
			else if (Execute(db, null, "update tacaam2 set " + string.Join(", ", names.Where(n => n != "company_code" && n != "account_title_code" && !n.StartsWith("create_")).Select(n => n + " = @" + n))
				+ " where company_code = @company_code and account_title_code = @account_title_code", values) == 0)
				Fail(reply, 1403, "未查询到此科目代码", "");
		}

		// Deleting an account marks it deleted: vouchers and balances may still name it.
		static void acaam03_del(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			if (Execute(db, null, "update tacaam2 set del_flag = 'Y', update_by = @u, update_time = @t where company_code = @c and account_title_code = @a",
				new Dictionary<string, object> { { "@u", request.sys_info.userid }, { "@t", DateTime.Now.ToString("yyyyMMddHHmmss") },
					{ "@c", Arg(request, "company_code") }, { "@a", Arg(request, "account_title_code") } }) == 0)
				Fail(reply, 1403, "未查询到此科目代码", "");
		}

		// Account names of the rules, mappings and centres.
		private static string Name(string code) { return "(select account_title_cname from tacaam2 m where m.company_code = t.company_code and m.account_title_code = t." + code + ")"; }

		static void acaam7_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "t.company_code = @", Arg(request, "company_code"));
			Where(where, args, "t.account_year = @", Arg(request, "account_year"));
			Query(db, "select t.account_year, t.company_code, t.account_title_code_1, " + Name("account_title_code_1") + " as account_code_cname, t.account_title_code_d, "
				+ Name("account_title_code_d") + " as d_account_code_name, t.account_title_code_c, " + Name("account_title_code_c") + " as c_account_code_name, t.update_by"
				+ " from tacaam7 t" + And(where) + " order by t.account_title_code_1", args, reply);
		}

		static void acaamn_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "t.company_code = @", Arg(request, "company_code"));
			Where(where, args, "t.account_title_code like @ || '%'", Arg(request, "account_title_code"));
			Query(db, "select t.company_code, t.account_title_code, " + Name("account_title_code") + " as account_title_cname, t.debit_account_title, "
				+ Name("debit_account_title") + " as account_title_cname_d, t.fee_flag from tacaamn t" + And(where) + " order by t.account_title_code", args, reply);
		}

		// The centre's name comes from tacaami (the department screens' table) when it is there.
		static void acaamp_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "t.company_code = @", Arg(request, "company_code"));
			Where(where, args, "t.resp_code = @", Arg(request, "resp_code"));
			Where(where, args, "t.account_title_code like @ || '%'", Arg(request, "account_title_code"));
			string resp = Columns(db, "tacaami").ContainsKey("resp_name")
				? "(select max(resp_name) from tacaami i where i.company_code = t.company_code and i.resp_code = t.resp_code)" : "' '";
			Query(db, "select t.company_code, t.resp_code, " + resp + " as resp_name, t.account_title_code, " + Name("account_title_code") + " as account_title_cname, "
				+ "t.fee_flag, t.fee_flag_desc from tacaamp t" + And(where) + " order by t.resp_code, t.account_title_code", args, reply);
		}

		// ---- General-ledger balances: tacaa05 by holder (acaam18, acaam28), tacaa06 by reference
		// (acaam19, acaam29). A blank holder or reference is stored as ' ' so that it keys a row.

		private const string BalanceColumns = "company_code, account_perd, account_title_code, account_title_cname, id_code, id_desc, {ref}"
			+ "debit_credit_start, start_balance, start_balance_foreign, start_qty, debit_amt, debit_amt_foreign, debit_qty, "
			+ "credit_amt, credit_amt_foreign, credit_qty, debit_credit_end, end_balance, end_balance_foreign, end_qty, update_by";

		private static string Cols(string table) { return BalanceColumns.Replace("{ref}", table == "tacaa06" ? "ref_code, ref_desc, " : ""); }

		private static void BalanceFilter(EIInfo request, string table, List<string> where, Dictionary<string, object> args)
		{
			Where(where, args, "company_code = @", Arg(request, "company_code"));
			Where(where, args, "account_perd = @", Arg(request, "account_perd"));
			Where(where, args, "account_title_code like @ || '%'", Arg(request, "account_title_code"));
			Where(where, args, "id_code = @", Arg(request, "id_code"));
			if (table == "tacaa06") Where(where, args, "ref_code = @", Arg(request, "ref_code"));
		}

		private static void BalanceInq(SqliteConnection db, string table, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			BalanceFilter(request, table, where, args);
			Query(db, "select " + Cols(table) + " from " + table + And(where) + " order by account_title_code, id_code" + (table == "tacaa06" ? ", ref_code" : ""), args, reply);
		}

		// Ticked rows of block 1 by the table's key; columns the row leaves blank are not written.
		private static void BalanceRows(SqliteConnection db, string table, string op, EIInfo request, EIInfo reply)
		{
			Dictionary<string, bool> columns = Columns(db, table);
			EIInfo.blkinfo block = request.blk_info[0];
			WriteTicked(db, table, columns.Where(c => c.Value).Select(c => c.Key).ToList(), op, request, reply, r =>
			{
				var values = new Dictionary<string, object>();
				foreach (var c in columns)
				{
					string v = block.Get(r, c.Key).Trim();
					if (c.Value) values["@" + c.Key] = v == "" ? " " : v;
					else if (v != "" && block.names.Contains(c.Key, StringComparer.OrdinalIgnoreCase)) values["@" + c.Key] = v;
				}
				values["@update_by"] = request.sys_info.userid;
				values["@update_time"] = DateTime.Now.ToString("yyyyMMddHHmmss");
				return values;
			});
		}

		static void acaam18_inq(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceInq(db, "tacaa05", request, reply); }
		static void acaam18_ins(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa05", "ins", request, reply); }
		static void acaam18_upd(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa05", "upd", request, reply); }
		static void acaam18_del(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa05", "del", request, reply); }
		static void acaam19_inq(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceInq(db, "tacaa06", request, reply); }
		static void acaam19_ins(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa06", "ins", request, reply); }
		static void acaam19_upd(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa06", "upd", request, reply); }
		static void acaam19_del(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa06", "del", request, reply); }
		static void acaam28_upd(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa05", "upd", request, reply); }
		static void acaam28_del(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa05", "del", request, reply); }
		static void acaam29_upd(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa06", "upd", request, reply); }
		static void acaam29_del(SqliteConnection db, EIInfo request, EIInfo reply) { BalanceRows(db, "tacaa06", "del", request, reply); }
		static void acaam28_inq(SqliteConnection db, EIInfo request, EIInfo reply) { OpeningInq(db, "tacaa05", request, reply); }
		static void acaam29_inq(SqliteConnection db, EIInfo request, EIInfo reply) { OpeningInq(db, "tacaa06", request, reply); }
		static void acaam28_ins(SqliteConnection db, EIInfo request, EIInfo reply) { OpeningIns(db, "tacaa05", request, reply); }
		static void acaam29_ins(SqliteConnection db, EIInfo request, EIInfo reply) { OpeningIns(db, "tacaa06", request, reply); }

		// Opening balances: the rows entered (down to holder or reference), and for every parent
		// account (code length 4/7/10/13) a row summing its sub-accounts; only accounts whose code
		// is at most account_title_length long (13 or more: all).
		private static void OpeningInq(SqliteConnection db, string table, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			BalanceFilter(request, table, where, args);
			int length;
			if (!int.TryParse(Arg(request, "account_title_length"), out length) || length >= 13) length = 99;
			args["@len"] = length;
			string prefix = Arg(request, "account_title_code");
			args["@prefix"] = prefix;
			string sums = string.Join(", ", Cols(table).Split(',').Select(c => c.Trim()).Skip(table == "tacaa06" ? 8 : 6).Select(c =>
				c.StartsWith("debit_credit") || c == "update_by" ? "' '" : "total(l." + c + ")"));
			Query(db, "with leaf as (select * from " + table + And(where) + "), lens(n) as (values (4), (7), (10), (13)) "
				+ "select " + Cols(table) + " from leaf where length(account_title_code) <= @len union all "
				+ "select l.company_code, l.account_perd, substr(l.account_title_code, 1, n), (select account_title_cname from tacaam2 m where m.company_code = l.company_code "
				+ "and m.account_title_code = substr(l.account_title_code, 1, n)), ' ', ' ', " + (table == "tacaa06" ? "' ', ' ', " : "") + sums
				+ " from leaf l join lens on length(l.account_title_code) > n where n <= @len and substr(l.account_title_code, 1, n) like @prefix || '%' "
				+ "group by l.company_code, l.account_perd, substr(l.account_title_code, 1, n) order by 3, 5" + (table == "tacaa06" ? ", 7" : ""), args, reply);
		}

		// One opening balance from the record area: nothing booked yet, so the end equals the start.
		private static void OpeningIns(SqliteConnection db, string table, EIInfo request, EIInfo reply)
		{
			var values = new Dictionary<string, object>();
			foreach (string c in new[] { "company_code", "account_perd", "account_title_code", "account_title_cname", "id_code", "id_desc", "ref_code", "ref_desc" })
				if (table == "tacaa06" || !c.StartsWith("ref_"))
					values["@" + c] = Arg(request, c) == "" ? " " : Arg(request, c);
			foreach (string c in new[] { "start_balance", "start_balance_foreign", "start_qty" })
			{
				decimal v;
				decimal.TryParse(Arg(request, c), NumberStyles.Any, CultureInfo.InvariantCulture, out v);
				values["@" + c] = v;
				values["@" + c.Replace("start", "end")] = v;
			}
			decimal start = (decimal)values["@start_balance"];
			values["@debit_credit_start"] = values["@debit_credit_end"] = start > 0 ? "1" : start < 0 ? "2" : "3";
			values["@update_by"] = request.sys_info.userid;
			values["@update_time"] = DateTime.Now.ToString("yyyyMMddHHmmss");
			Execute(db, null, "insert into " + table + " (" + string.Join(", ", values.Keys.Select(k => k.Substring(1))) + ") values (" + string.Join(", ", values.Keys) + ")", values);
		}
	}
}
