// Stand-in for the Tuxedo services of posting and period end: posting and its reversal (ACAAP31),
// closing a period (ACAAP32) and reopening it (ACAAP14), the carry-forwards with their vouchers and
// resets: exchange difference (ACAAM2/ACAAP33), expenses (ACAAP41), profit (ACAAP42), manufacturing
// overhead (ACAAP61), and typed bank lines turned into a voucher (ACAAP15). Written from what the
// callers send and read.
// Posting books each line on the balance row of its own account (tacaa05 by holder, tacaa06 by
// reference when the line has one); parent accounts are summed when read (Accounts.cs).
// A generated voucher is entered (10) with proce_code = the screen, the ledger's first voucher type
// and the entry screens' default date; its lines come in balanced pairs. Mappings:
//   ACAAP41  tacaamn (ACAAM19): account -> debit_account_title, for accounts no centre (tacaamp) names;
//   ACAAP61  tacaamp (ACAAM20) centre + account + fee_flag, with tacaamn's debit account of that
//            account and fee_flag; the posted lines of the centre;
//   ACAAP42  tacaam7 (ACAAM22) of the period's year: account_title_code_1 -> Dr _d / Cr _c;
//   ACAAP33  the ledger parameter (tacaa96, data_code ACAAP33) names the exchange gain/loss account;
//   ACAAP15  the ledger parameters ACAAP15 (bank-deposit account) and ACAAP15C (counter account).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using EI;
using Mono.Data.Sqlite;

namespace Server
{
	static partial class Services
	{
		// The result's rows, each by column name in lower case (looked up in any case); null is " ".
		private static List<Dictionary<string, string>> Rows(SqliteConnection db, SqliteTransaction tx, string sql, Dictionary<string, object> args)
		{
			var rows = new List<Dictionary<string, string>>();
			using (SqliteCommand cmd = Command(db, tx, sql, args))
			using (IDataReader r = cmd.ExecuteReader())
				while (r.Read())
				{
					var row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					for (int c = 0; c < r.FieldCount; c++)
						row[r.GetName(c).ToLowerInvariant()] = r.IsDBNull(c) ? " " : Convert.ToString(r.GetValue(c), CultureInfo.InvariantCulture);
					rows.Add(row);
				}
			return rows;
		}

		// ---- Balances

		// Adds (sign 1) or takes back (-1) the lines of one voucher on the balance rows of its period.
		private static void Book(SqliteConnection db, SqliteTransaction tx, string company, string perd, string no, int sign, string user)
		{
			var key = new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@n", no } };
			string now = DateTime.Now.ToString("yyyyMMddHHmmss");
			foreach (var l in Rows(db, tx, "select l.account_title_code, coalesce(a.account_title_cname, ' ') as cname, coalesce(l.id_code, ' ') as id_code, coalesce(l.id_desc, ' ') as id_desc, "
				+ "coalesce(l.ref_code, ' ') as ref_code, coalesce(l.ref_desc, ' ') as ref_desc, l.debit_credit, coalesce(l.rmb_amt, 0) as amt, coalesce(l.foreign_amt, 0) as foreign_amt, coalesce(l.qty, 0) as qty "
				+ "from tacaa08 l left join tacaam2 a on a.company_code = l.company_code and a.account_title_code = l.account_title_code "
				+ "where l.company_code = @c and l.account_perd = @p and l.voucher_no = @n", key))
			{
				string side = l["debit_credit"].Trim() == "1" ? "debit" : "credit";
				foreach (string table in new[] { "tacaa05", "tacaa06" })
				{
					bool byRef = table == "tacaa06";
					if (byRef && l["ref_code"].Trim() == "") continue;
					var args = new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@a", l["account_title_code"] }, { "@cn", l["cname"] },
						{ "@i", l["id_code"].Trim() == "" ? " " : l["id_code"] }, { "@id", l["id_desc"] }, { "@r", l["ref_code"] }, { "@rd", l["ref_desc"] }, { "@u", user }, { "@t", now },
						{ "@amt", sign * Num(l["amt"]) }, { "@f", sign * Num(l["foreign_amt"]) }, { "@q", sign * Num(l["qty"]) } };
					string match = "company_code = @c and account_perd = @p and account_title_code = @a and id_code = @i" + (byRef ? " and ref_code = @r" : "");
					Execute(db, tx, "insert or ignore into " + table + " (company_code, account_perd, account_title_code, account_title_cname, id_code, id_desc, "
						+ (byRef ? "ref_code, ref_desc, " : "") + "update_by, update_time) values (@c, @p, @a, @cn, @i, @id, " + (byRef ? "@r, @rd, " : "") + "@u, @t)", args);
					Execute(db, tx, "update " + table + " set " + side + "_amt = round(" + side + "_amt + @amt, 2), " + side + "_amt_foreign = round(" + side + "_amt_foreign + @f, 2), "
						+ side + "_qty = " + side + "_qty + @q, update_by = @u, update_time = @t where " + match, args);
				}
			}
			Recompute(db, tx, company, perd);
		}

		// End = start + debit - credit (amount, foreign, quantity); 1 借, 2 贷, 3 平 by the sign.
		private static void Recompute(SqliteConnection db, SqliteTransaction tx, string company, string perd)
		{
			foreach (string table in new[] { "tacaa05", "tacaa06" })
				Execute(db, tx, "update " + table + " set end_balance = round(start_balance + debit_amt - credit_amt, 2), "
					+ "end_balance_foreign = round(start_balance_foreign + debit_amt_foreign - credit_amt_foreign, 2), end_qty = start_qty + debit_qty - credit_qty, "
					+ "debit_credit_end = case when round(start_balance + debit_amt - credit_amt, 2) > 0 then '1' when round(start_balance + debit_amt - credit_amt, 2) < 0 then '2' else '3' end "
					+ "where company_code = @c and account_perd = @p", new Dictionary<string, object> { { "@c", company }, { "@p", perd } });
		}

		// ---- Posting (ACAAP31)

		static void acaap31_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "company_code = @", Arg(request, "company_code"));
			Where(where, args, "voucher_type_code = @", Arg(request, "voucher_type_code"));
			Where(where, args, "voucher_date >= @", Arg(request, "voucher_date_from"));
			Where(where, args, "voucher_date <= @", Arg(request, "voucher_date_to"));
			Where(where, args, "voucher_no >= @", Arg(request, "voucher_no_from"));
			Where(where, args, "voucher_no <= @", Arg(request, "voucher_no_to"));
			Where(where, args, "vchr_status = @", Arg(request, "flag") == "Y" ? "30" : "20");
			Query(db, "select company_code, voucher_no, vchr_status, voucher_date, account_perd, voucher_type_code from tacaa07" + And(where)
				+ " order by account_perd, voucher_no", args, reply);
		}

		static void acaap31_prc(SqliteConnection db, EIInfo request, EIInfo reply) { Post(db, request, reply, false); }
		static void acaap31_c_prc(SqliteConnection db, EIInfo request, EIInfo reply) { Post(db, request, reply, true); }

		// Posting: approved (20) -> posted (30), lines added to the balances; reversal the other way.
		// The vouchers are found by ledger, number and date; their period must be open.
		private static void Post(SqliteConnection db, EIInfo request, EIInfo reply, bool reverse)
		{
			EIInfo.blkinfo block = request.blk_info[0];
			int done = 0;
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				for (int r = 1; r <= block.Row; r++)
				{
					string company = block.Get(r, "company_code").Trim(), no = block.Get(r, "voucher_no").Trim();
					if (no == "") continue;
					var found = Rows(db, tx, "select account_perd, vchr_status from tacaa07 where company_code = @c and voucher_no = @n and voucher_date = @d",
						new Dictionary<string, object> { { "@c", company }, { "@n", no }, { "@d", block.Get(r, "voucher_date").Trim() } });
					if (found.Count == 0) { Fail(reply, 1403, "没有找到凭证" + no + "！", ""); return; }
					string perd = found[0]["account_perd"];
					if (found[0]["vchr_status"] != (reverse ? "30" : "20"))
					{ Fail(reply, -1, "凭证" + no + (reverse ? "未记帐，不能过帐回退！" : "状态不为审核，不能记帐！"), ""); return; }
					if (!PeriodOpen(db, tx, company, perd)) { Fail(reply, -1, "凭证" + no + "所在会计期" + perd + "已关帐！", ""); return; }
					Book(db, tx, company, perd, no, reverse ? -1 : 1, request.sys_info.userid);
					Execute(db, tx, "update tacaa07 set vchr_status = @s, posting_memb = @m, update_by = @u, update_time = @t where company_code = @c and account_perd = @p and voucher_no = @n",
						new Dictionary<string, object> { { "@s", reverse ? "20" : "30" }, { "@m", reverse ? " " : request.sys_info.username }, { "@u", request.sys_info.userid },
							{ "@t", DateTime.Now.ToString("yyyyMMddHHmmss") }, { "@c", company }, { "@p", perd }, { "@n", no } });
					done++;
				}
				tx.Commit();
			}
			reply.sys_info.msg = (reverse ? "过帐回退完成，本次回退" : "记帐完成，本次记帐") + done + "张凭证！";
		}

		// ---- Closing (ACAAP32) and reopening (ACAAP14)

		static void acaap32_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			if (Arg(request, "company_code") == "") { Fail(reply, -1, "请选择帐套！", ""); return; }
			Maintain(db, "tacaam8", "inq", request, reply);
		}

		static void acaap14_query(SqliteConnection db, EIInfo request, EIInfo reply) { Maintain(db, "tacaam8", "inq", request, reply); }

		// Closing: the period is open, every earlier one closed, and no voucher of it waits for
		// approval or posting. The next period is opened and starts from this one's end balances.
		static void acaap32_prc(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd");
			var key = new Dictionary<string, object> { { "@c", company }, { "@p", perd } };
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				string status = Scalar(db, tx, "select account_perd_status from tacaam8 where company_code = @c and account_perd = @p", key);
				if (status == null) { Fail(reply, 1403, "会计期" + perd + "不存在！", ""); return; }
				if (status != "O") { Fail(reply, -1, "会计期" + perd + "已关帐！", ""); return; }
				if (Scalar(db, tx, "select min(account_perd) from tacaam8 where company_code = @c and account_perd < @p and account_perd_status = 'O'", key) != null)
				{ Fail(reply, -1, "以前的会计期尚未关帐，不能关帐！", ""); return; }
				if (Scalar(db, tx, "select 1 from tacaa07 where company_code = @c and account_perd = @p and vchr_status in ('00', '10', '20')", key) != null)
				{ Fail(reply, -1, "本期存在未记帐凭证，不能关帐！", ""); return; }
				string next = DateTime.ParseExact(perd + "01", "yyyyMMdd", CultureInfo.InvariantCulture).AddMonths(1).ToString("yyyyMM");
				var args = new Dictionary<string, object>(key) { { "@x", next }, { "@u", request.sys_info.userid }, { "@t", DateTime.Now.ToString("yyyyMMddHHmmss") } };
				Execute(db, tx, "update tacaam8 set account_perd_status = 'C' where company_code = @c and account_perd = @p", key);
				Execute(db, tx, "insert or ignore into tacaam8 (company_code, account_perd, account_year, acc_perd_sta_date, acc_perd_end_date, account_perd_status) "
					+ "values (@c, @x, substr(@x, 1, 4), @x || '01', @x || '25', 'O')", args);
				foreach (string table in new[] { "tacaa05", "tacaa06" })
				{
					string keys = "account_title_code, id_code" + (table == "tacaa06" ? ", ref_code" : "");
					string same = string.Join(" and ", keys.Split(',').Select(k => "o." + k.Trim() + " = " + table + "." + k.Trim()));
					Execute(db, tx, "insert or ignore into " + table + " (company_code, account_perd, " + keys + ", account_title_cname, id_desc, " + (table == "tacaa06" ? "ref_desc, " : "")
						+ "update_by, update_time) select company_code, @x, " + keys + ", account_title_cname, id_desc, " + (table == "tacaa06" ? "ref_desc, " : "") + "@u, @t from " + table
						+ " where company_code = @c and account_perd = @p", args);
					Execute(db, tx, "update " + table + " set " + string.Join(", ", new[] { "balance", "balance_foreign", "qty" }.Select(c => "start_" + c + " = (select o.end_" + c + " from "
						+ table + " o where o.company_code = @c and o.account_perd = @p and " + same + ")")) + ", debit_credit_start = (select o.debit_credit_end from " + table
						+ " o where o.company_code = @c and o.account_perd = @p and " + same + ") where company_code = @c and account_perd = @x and exists (select 1 from " + table
						+ " o where o.company_code = @c and o.account_perd = @p and " + same + ")", args);
				}
				Recompute(db, tx, company, next);
				tx.Commit();
			}
		}

		// Reopening the ticked closed period (no later period closed); the carry-forwards flagged
		// "1" are undone for it so they can be done again.
		static void acaap14_c_prc(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo block = request.blk_info[0];
			string company = Arg(request, "company_code_1");
			var ticked = Enumerable.Range(1, block.Row).Where(r => TickedRow(block, r)).ToList();
			if (ticked.Count != 1) { Fail(reply, -1, "请选择一个会计期！", ""); return; }
			string perd = block.Get(ticked[0], "account_perd").Trim();
			var key = new Dictionary<string, object> { { "@c", company }, { "@p", perd } };
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (Scalar(db, tx, "select account_perd_status from tacaam8 where company_code = @c and account_perd = @p", key) != "C")
				{ Fail(reply, -1, "会计期" + perd + "不存在或未关帐！", ""); return; }
				if (Scalar(db, tx, "select min(account_perd) from tacaam8 where company_code = @c and account_perd > @p and account_perd_status = 'C'", key) != null)
				{ Fail(reply, -1, "以后的会计期已关帐，不能反开帐！", ""); return; }
				Execute(db, tx, "update tacaam8 set account_perd_status = 'O' where company_code = @c and account_perd = @p", key);
				string user = request.sys_info.userid;
				if (Arg(request, "huidui_jz_flag") == "1") ResetFx(db, tx, company, perd, user);
				if (Arg(request, "feiyong_jz_flag") == "1") Undo(db, tx, company, perd, "ACAAP41", user);
				if (Arg(request, "lirun_jz_flag") == "1") Undo(db, tx, company, perd, "ACAAP42", user);
				tx.Commit();
			}
		}

		// ---- Carry-forward vouchers

		private class Line
		{
			public string Account, Id = " ", IdDesc = " ", Resp = " ", Currency = " ", Desc = " ", Dc;
			public decimal Amt, Rate, Foreign;
			public Line Copy() { return (Line)MemberwiseClone(); }
		}

		// Two lines of one amount, the debit then the credit one; a negative amount swaps the sides.
		private static void Pair(List<Line> lines, Line debit, Line credit, decimal amt)
		{
			amt = Math.Round(amt, 2);
			if (amt == 0) return;
			Line d = (amt > 0 ? debit : credit).Copy(), c = (amt > 0 ? credit : debit).Copy();
			d.Dc = "1";
			c.Dc = "2";
			d.Amt = c.Amt = Math.Abs(amt);
			lines.Add(d);
			lines.Add(c);
		}

		private static string Setting(SqliteConnection db, SqliteTransaction tx, string company, string code)
		{
			string v = Scalar(db, tx, "select data_value from tacaa96 where company_code = @c and data_code = @d", new Dictionary<string, object> { { "@c", company }, { "@d", code } });
			return v == null || v.Trim() == "" ? null : v.Trim();
		}

		// Stores the voucher of a carry-forward; returns its number, or null (reply failed).
		private static string NewVoucher(SqliteConnection db, SqliteTransaction tx, EIInfo reply, string company, string perd, string proce, string desc, List<Line> lines, string user, string userName)
		{
			var key = new Dictionary<string, object> { { "@c", company }, { "@p", perd } };
			string type = Scalar(db, tx, "select min(voucher_type_code) from tacaam9 where company_code = @c", key);
			if (type == null) { Fail(reply, -1, "帐套" + company + "没有凭证分类，不能生成凭证！", ""); return null; }
			string no = NextNo(db, tx, company, perd, type), date = DefaultDate(perd), now = DateTime.Now.ToString("yyyyMMddHHmmss");
			key["@n"] = no;
			Execute(db, tx, "insert into tacaa07 (company_code, account_perd, voucher_no, voucher_date, voucher_type_code, account_year, system_id, proce_code, vchr_status, "
				+ "del_flag, voucher_affix_num, voucher_desc, input_voucher_id, input_voucher, order_no_bill, voucher_no_r, create_by, create_time, update_by, update_time) "
				+ "values (@c, @p, @n, @d, @t, substr(@p, 1, 4), 'ACAA', @pc, '10', ' ', '0', @desc, @u, @un, ' ', ' ', @u, @now, @u, @now)",
				new Dictionary<string, object>(key) { { "@d", date }, { "@t", type }, { "@pc", proce }, { "@desc", desc }, { "@u", user }, { "@un", userName ?? user }, { "@now", now } });
			int seq = 0;
			foreach (Line l in lines)
				Execute(db, tx, "insert into tacaa08 (company_code, account_perd, voucher_no, voucher_seq_no, voucher_date, account_title_code, debit_credit, rmb_amt, add_desc, "
					+ "qty, qty_unit, currency_kind, crrn_rate, foreign_amt, id_code, id_code_type, id_desc, ref_code, ref_code_type, ref_desc, resp_code, remark, "
					+ "voucher_type_code, system_id, proce_code, del_flag, create_by, create_time, update_by, update_time) "
					+ "select @c, @p, @n, @seq, @d, @a, @dc, @amt, @desc, 0, ' ', @cur, @rate, @f, @i, coalesce(a.id_code_type, ' '), @id, ' ', ' ', ' ', @r, ' ', "
					+ "@t, 'ACAA', @pc, ' ', @u, @now, @u, @now from (select 1) left join tacaam2 a on a.company_code = @c and a.account_title_code = @a",
					new Dictionary<string, object>(key) { { "@seq", ++seq }, { "@d", date }, { "@a", l.Account }, { "@dc", l.Dc }, { "@amt", l.Amt }, { "@desc", l.Desc },
						{ "@cur", l.Currency }, { "@rate", l.Rate }, { "@f", l.Foreign }, { "@i", l.Id }, { "@id", l.IdDesc }, { "@r", l.Resp }, { "@t", type }, { "@pc", proce },
						{ "@u", user }, { "@now", now } });
			return no;
		}

		// Deletes the period's vouchers of one carry-forward, taking posted ones off the balances first.
		private static void Undo(SqliteConnection db, SqliteTransaction tx, string company, string perd, string proce, string user)
		{
			var key = new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@pc", proce } };
			foreach (var v in Rows(db, tx, "select voucher_no, vchr_status from tacaa07 where company_code = @c and account_perd = @p and proce_code = @pc", key))
			{
				if (v["vchr_status"] == "30") Book(db, tx, company, perd, v["voucher_no"], -1, user);
				var one = new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@n", v["voucher_no"] } };
				Execute(db, tx, "delete from tacaa08 where company_code = @c and account_perd = @p and voucher_no = @n", one);
				Execute(db, tx, "delete from tacaa07 where company_code = @c and account_perd = @p and voucher_no = @n", one);
			}
		}

		private static void ResetFx(SqliteConnection db, SqliteTransaction tx, string company, string perd, string user)
		{
			Undo(db, tx, company, perd, "ACAAP33", user);
			Execute(db, tx, "update tacaam6 set jz_flag = 'N' where company_code = @c and account_perd = @p", new Dictionary<string, object> { { "@c", company }, { "@p", perd } });
		}

		private static bool Done(SqliteConnection db, SqliteTransaction tx, string company, string perd, string proce)
		{
			return Scalar(db, tx, "select 1 from tacaa07 where company_code = @c and account_perd = @p and proce_code = @pc",
				new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@pc", proce } }) != null;
		}

		// The lines of the period's vouchers of one carry-forward, as the 28-column grids show them.
		private static void CarryLines(SqliteConnection db, EIInfo request, EIInfo reply, string proce)
		{
			Query(db, "select l.company_code, l.account_perd, l.voucher_no, l.voucher_seq_no, l.voucher_date, h.vchr_status, l.account_title_code, "
				+ "coalesce(a.account_title_cname, ' ') as account_title_cname, l.debit_credit, l.rmb_amt, l.add_desc, l.qty, l.qty_unit, l.currency_kind, l.crrn_rate, l.foreign_amt, "
				+ "l.id_code, l.id_desc, l.ref_code, l.ref_desc, l.resp_code, l.remark, l.voucher_type_code, l.system_id, l.proce_code, l.create_by, l.create_time "
				+ "from tacaa08 l join tacaa07 h on h.company_code = l.company_code and h.account_perd = l.account_perd and h.voucher_no = l.voucher_no "
				+ "left join tacaam2 a on a.company_code = l.company_code and a.account_title_code = l.account_title_code "
				+ "where l.company_code = @c and l.account_perd = @p and h.proce_code = @pc order by l.voucher_no, l.voucher_seq_no",
				new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@p", Arg(request, "account_perd") }, { "@pc", proce } }, reply);
		}

		static void acaap33_inq(SqliteConnection db, EIInfo request, EIInfo reply) { CarryLines(db, request, reply, "ACAAP33"); }
		static void acaap41_inq(SqliteConnection db, EIInfo request, EIInfo reply) { CarryLines(db, request, reply, "ACAAP41"); }
		static void acaap42_inq(SqliteConnection db, EIInfo request, EIInfo reply) { CarryLines(db, request, reply, "ACAAP42"); }
		static void acaap61_inq(SqliteConnection db, EIInfo request, EIInfo reply) { CarryLines(db, request, reply, "ACAAP61"); }

		// A carry-forward of one period: open, not yet done (ACAAP61 replaces its voucher), then the
		// lines from build; none to carry is refused.
		private static void Carry(SqliteConnection db, EIInfo request, EIInfo reply, string company, string perd, string proce, string desc, string doneMsg,
			Func<SqliteTransaction, List<Line>> build)
		{
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (company == "" || !PeriodOpen(db, tx, company, perd)) { Fail(reply, -1, "会计期" + perd + "不存在或已关帐，不能结转！", ""); return; }
				if (doneMsg == null) Undo(db, tx, company, perd, proce, request.sys_info.userid);
				else if (Done(db, tx, company, perd, proce)) { Fail(reply, -1, doneMsg, ""); return; }
				List<Line> lines = build(tx);
				if (lines == null) return;
				if (lines.Count == 0) { Fail(reply, -1, "本期没有需要结转的金额！", ""); return; }
				if (NewVoucher(db, tx, reply, company, perd, proce, desc, lines, request.sys_info.userid, request.sys_info.username) == null) return;
				tx.Commit();
			}
		}

		// Expenses: each mapped account's net movement of the period, per holder, to its debit account.
		static void acaap41_jz(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd");
			Carry(db, request, reply, company, perd, "ACAAP41", "费用结转", "本期费用已结转！", tx =>
			{
				var lines = new List<Line>();
				foreach (var b in Rows(db, tx, "select n.account_title_code, n.debit_account_title, b.id_code, b.id_desc, b.debit_amt - b.credit_amt as net "
					+ "from (select account_title_code, min(debit_account_title) as debit_account_title from tacaamn m where m.company_code = @c and not exists "
					+ "(select 1 from tacaamp p where p.company_code = m.company_code and p.account_title_code = m.account_title_code) group by account_title_code) n "
					+ "join tacaa05 b on b.company_code = @c and b.account_perd = @p and b.account_title_code = n.account_title_code order by n.account_title_code, b.id_code",
					new Dictionary<string, object> { { "@c", company }, { "@p", perd } }))
					Pair(lines, new Line { Account = b["debit_account_title"], Desc = "费用结转" },
						new Line { Account = b["account_title_code"], Id = b["id_code"], IdDesc = b["id_desc"], Desc = "费用结转" }, Num(b["net"]));
				return lines;
			});
		}

		// Profit: each rule's first-level account, its sub-accounts' net movement per holder,
		// against the rule's other account (the P&L account is the debit one when _d is under it).
		static void acaap42_jz(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd");
			Carry(db, request, reply, company, perd, "ACAAP42", "利润结转", "本期利润已结转！", tx =>
			{
				var lines = new List<Line>();
				foreach (var rule in Rows(db, tx, "select account_title_code_1, account_title_code_d, account_title_code_c from tacaam7 where company_code = @c and account_year = substr(@p, 1, 4) "
					+ "order by account_title_code_1", new Dictionary<string, object> { { "@c", company }, { "@p", perd } }))
				{
					string first = rule["account_title_code_1"].Trim();
					bool plDebit = rule["account_title_code_d"].Trim().StartsWith(first);
					foreach (var b in Rows(db, tx, "select account_title_code, id_code, id_desc, debit_amt - credit_amt as net from tacaa05 where company_code = @c and account_perd = @p "
						+ "and account_title_code like @a || '%' order by account_title_code, id_code", new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@a", first } }))
					{
						var leaf = new Line { Account = b["account_title_code"], Id = b["id_code"], IdDesc = b["id_desc"], Desc = "利润结转" };
						if (plDebit) Pair(lines, leaf, new Line { Account = rule["account_title_code_c"].Trim(), Desc = "利润结转" }, -Num(b["net"]));
						else Pair(lines, new Line { Account = rule["account_title_code_d"].Trim(), Desc = "利润结转" }, leaf, Num(b["net"]));
					}
				}
				return lines;
			});
		}

		// Manufacturing overhead: per centre and account (tacaamp) the net of the period's posted
		// lines of that centre, to tacaamn's debit account for the account and fee flag. Redoing
		// replaces the period's voucher.
		static void acaap61_jz(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd");
			Carry(db, request, reply, company, perd, "ACAAP61", "制造费用结转", null, tx =>
			{
				var lines = new List<Line>();
				foreach (var b in Rows(db, tx, "select p.resp_code, p.account_title_code, n.debit_account_title, l.id_code, max(l.id_desc) as id_desc, "
					+ "sum(case when l.debit_credit = '1' then l.rmb_amt else -l.rmb_amt end) as net from tacaamp p "
					+ "join tacaamn n on n.company_code = p.company_code and n.account_title_code = p.account_title_code and n.fee_flag = p.fee_flag "
					+ "join tacaa08 l on l.company_code = p.company_code and l.account_perd = @p and l.account_title_code = p.account_title_code and l.resp_code = p.resp_code "
					+ "join tacaa07 h on h.company_code = l.company_code and h.account_perd = l.account_perd and h.voucher_no = l.voucher_no and h.vchr_status = '30' and h.proce_code <> 'ACAAP61' "
					+ "where p.company_code = @c group by p.resp_code, p.account_title_code, n.debit_account_title, l.id_code order by p.resp_code, p.account_title_code, l.id_code",
					new Dictionary<string, object> { { "@c", company }, { "@p", perd } }))
					Pair(lines, new Line { Account = b["debit_account_title"], Resp = b["resp_code"], Desc = "制造费用结转" },
						new Line { Account = b["account_title_code"], Id = b["id_code"], IdDesc = b["id_desc"], Resp = b["resp_code"], Desc = "制造费用结转" }, Num(b["net"]));
				return lines;
			});
		}

		static void acaap41_reset(SqliteConnection db, EIInfo request, EIInfo reply) { Reset(db, request, reply, "ACAAP41"); }
		static void acaap42_reset(SqliteConnection db, EIInfo request, EIInfo reply) { Reset(db, request, reply, "ACAAP42"); }
		static void acaa33_reset(SqliteConnection db, EIInfo request, EIInfo reply) { Reset(db, request, reply, "ACAAP33"); }

		private static void Reset(SqliteConnection db, EIInfo request, EIInfo reply, string proce)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd");
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (company == "" || !PeriodOpen(db, tx, company, perd)) { Fail(reply, -1, "会计期" + perd + "不存在或已关帐，不能重置！", ""); return; }
				if (proce == "ACAAP33") ResetFx(db, tx, company, perd, request.sys_info.userid);
				else Undo(db, tx, company, perd, proce, request.sys_info.userid);
				tx.Commit();
			}
		}

		// ---- Exchange difference (ACAAP33)

		private const string FxList = "select a.account_title_code, a.account_title_cname, a.currency_kind, round(coalesce(sum(b.end_balance_foreign), 0), 2) as end_balance_foreign, "
			+ "r.adjust_rate, round(coalesce(sum(b.end_balance), 0), 2) as end_balance, "
			+ "round(coalesce(sum(b.end_balance_foreign), 0) * cast(r.adjust_rate as real) - coalesce(sum(b.end_balance), 0), 2) as diff_amt "
			+ "from tacaam2 a left join tacaa05 b on b.company_code = a.company_code and b.account_perd = @p and b.account_title_code = a.account_title_code "
			+ "left join tacaam6 r on r.company_code = a.company_code and r.account_perd = @p and r.currency_kind = a.currency_kind "
			+ "where a.company_code = @c and a.exchange_adjust = 'Y' and coalesce(a.del_flag, ' ') <> 'Y' group by a.account_title_code order by a.account_title_code";

		// Blocks 1 and 2: the accounts to revalue (the count, efGrid2); block 3: the period's rates.
		static void acaam2_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var args = new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@p", Arg(request, "account_perd") } };
			Query(db, FxList, args, reply);
			EIInfo list = new EIInfo(), rates = new EIInfo();
			Query(db, FxList, args, list);
			Query(db, "select currency_kind, currency_cname, start_rate, adjust_rate, jz_flag from tacaam6 where company_code = @c and account_perd = @p order by currency_kind", args, rates);
			reply.AddNewBlock();
			reply.blk_info[1] = list.blk_info[0];
			reply.AddNewBlock();
			reply.blk_info[2] = rates.blk_info[0];
		}

		// The ticked accounts (block 1), per holder: end foreign balance x adjust rate - end balance,
		// against the exchange gain/loss account; the rates of their currencies are marked carried.
		static void acaa33_jz(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo block = request.blk_info[0], head = request.blk_info[request.blk_info.Length - 1];
			string company = head.Get(1, "company_code").Trim(), perd = head.Get(1, "account_perd").Trim();
			var accounts = Enumerable.Range(1, block.Row).Where(r => TickedRow(block, r)).Select(r => block.Get(r, "account_title_code").Trim()).Where(a => a != "").ToList();
			string user = request.sys_info.userid;
			Carry(db, request, reply, company, perd, "ACAAP33", "汇兑损益结转", "本月汇兑损益已经结转！", tx =>
			{
				string fx = Setting(db, tx, company, "ACAAP33");
				if (fx == null) { Fail(reply, -1, "请先在帐套参数(ACAAP33)中设定汇兑损益科目！", ""); return null; }
				var lines = new List<Line>();
				var currencies = new HashSet<string>();
				foreach (string account in accounts)
					foreach (var b in Rows(db, tx, "select a.currency_kind, r.adjust_rate, b.id_code, b.id_desc, "
						+ "round(b.end_balance_foreign * cast(r.adjust_rate as real) - b.end_balance, 2) as diff from tacaam2 a "
						+ "join tacaa05 b on b.company_code = a.company_code and b.account_perd = @p and b.account_title_code = a.account_title_code "
						+ "left join tacaam6 r on r.company_code = a.company_code and r.account_perd = @p and r.currency_kind = a.currency_kind "
						+ "where a.company_code = @c and a.account_title_code = @a order by b.id_code", new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@a", account } }))
					{
						if (b["adjust_rate"].Trim() == "") { Fail(reply, -1, "币种" + b["currency_kind"] + "本期没有调整汇率！", ""); return null; }
						currencies.Add(b["currency_kind"]);
						Pair(lines, new Line { Account = account, Id = b["id_code"], IdDesc = b["id_desc"], Currency = b["currency_kind"], Rate = Num(b["adjust_rate"]), Desc = "汇兑损益结转" },
							new Line { Account = fx, Desc = "汇兑损益结转" }, Num(b["diff"]));
					}
				foreach (string cur in currencies)
					Execute(db, tx, "update tacaam6 set jz_flag = 'Y', update_by = @u, update_time = @t where company_code = @c and account_perd = @p and currency_kind = @k",
						new Dictionary<string, object> { { "@u", user }, { "@t", DateTime.Now.ToString("yyyyMMddHHmmss") }, { "@c", company }, { "@p", perd }, { "@k", cur } });
				return lines;
			});
		}

		// ---- Typed bank lines to a voucher (ACAAP15): each ticked amount on the bank-deposit account
		// of the bank account (holder = its number) against the counter account; a negative amount
		// is money paid out.
		static void acaap15_prc(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo block = request.blk_info[0], head = request.blk_info[request.blk_info.Length - 1];
			string company = head.Get(1, "company_code").Trim(), perd = head.Get(1, "account_perd").Trim();
			if (perd == "") { Fail(reply, -1, "请选择会计期！", ""); return; }
			string no = null;
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (!PeriodOpen(db, tx, company, perd)) { Fail(reply, -1, "会计期" + perd + "不存在或已关帐！", ""); return; }
				string bank = Setting(db, tx, company, "ACAAP15"), other = Setting(db, tx, company, "ACAAP15C");
				if (bank == null || other == null) { Fail(reply, -1, "请先在帐套参数(ACAAP15/ACAAP15C)中设定银行存款科目和对方科目！", ""); return; }
				var lines = new List<Line>();
				for (int r = 1; r <= block.Row; r++)
					if (TickedRow(block, r))
					{
						string desc = block.Get(r, "add_desc").Trim() == "" ? " " : block.Get(r, "add_desc").Trim();
						Pair(lines, new Line { Account = bank, Id = head.Get(1, "bank_account").Trim(), IdDesc = head.Get(1, "bank_name").Trim(), Currency = head.Get(1, "currency_kind").Trim(), Desc = desc },
							new Line { Account = other, Desc = desc }, Num(block.Get(r, "rmb_amt")));
					}
				if (lines.Count == 0) { Fail(reply, -1, "没有金额不为零的记录！", ""); return; }
				no = NewVoucher(db, tx, reply, company, perd, "ACAAP15", "银行抛帐", lines, request.sys_info.userid, request.sys_info.username);
				if (no == null) return;
				tx.Commit();
			}
			reply.SetColName(1, "voucher_no");
			reply.SetColName(2, "voucher_date");
			reply.SetColVal(1, "voucher_no", no);
			reply.SetColVal(1, "voucher_date", Scalar(db, null, "select voucher_date from tacaa07 where company_code = @c and account_perd = @p and voucher_no = @n",
				new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@n", no } }));
		}
	}
}
