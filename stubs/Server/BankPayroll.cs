// Stand-in for the Tuxedo services of bank reconciliation and payroll vouchers: bank statement
// lines in tacaa31 (ACAAP21, the Excel import's check), the company-side journal in tacaa32
// imported from posted vouchers (ACAAP23), matching, its reset and cancelling (ACAAP24); salary
// and allowance vouchers (ACAAP51, ACAAP52) from the HR tables hr_fa_sal_ought_pay1..4 with the
// accounts of tacaapay. Written from what the callers send and read.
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
		private static Dictionary<string, object> BankKey(EIInfo request)
		{
			return new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@b", Arg(request, "bank_account_code") }, { "@p", Arg(request, "account_perd") } };
		}

		// ---- Statement lines (ACAAP21): the grid in block 1, the account and period in block 2
		// (merged into the rows by Maintain). A new line without a number gets the next one of its
		// ledger, account and period; blank amounts are 0. An insert with no ticked row (the Excel
		// import's last batch when the lines fill whole batches) stores nothing and succeeds.

		private static void StatementLines(SqliteConnection db, EIInfo request, EIInfo reply, string op)
		{
			EIInfo.blkinfo block = request.blk_info[0];
			if (op == "ins" && !Enumerable.Range(1, block.Row).Any(r => TickedRow(block, r))) return;
			var last = new Dictionary<string, int>();
			for (int r = 1; r <= block.Row; r++)
			{
				if (!TickedRow(block, r)) continue;
				// A line imported from Excel (FormACEXCEL) names its ledger and bank account as
				// acaa31_check reads them, and is of the period of its bank date.
				if (block.Get(r, "company_code").Trim() == "" && block.Get(r, "company_cname").Trim() != "")
				{
					string company, account = StatementAccount(db, block.Get(r, "company_cname").Trim(), block.Get(r, "bank_account").Trim(), out company);
					request.SetColVal(1, r, "company_code", company ?? "");
					request.SetColVal(1, r, "bank_account_code", account ?? "");
					request.SetColVal(1, r, "account_perd", block.Get(r, "bank_date").Trim().Substring(0, Math.Min(6, block.Get(r, "bank_date").Trim().Length)));
				}
				if (op == "ins" && block.Get(r, "bank_check_seq_no").Trim() == "")
				{
					var key = new Dictionary<string, object> { { "@c", Merged(request, r, "company_code") }, { "@b", Merged(request, r, "bank_account_code") }, { "@p", Merged(request, r, "account_perd") } };
					string k = string.Join("|", key.Values);
					int seq;
					if (!last.TryGetValue(k, out seq))
						seq = int.Parse(Scalar(db, null, "select coalesce(max(bank_check_seq_no), 0) from tacaa31 where company_code = @c and bank_account_code = @b and account_perd = @p", key), CultureInfo.InvariantCulture);
					last[k] = ++seq;
					request.SetColVal(1, r, "bank_check_seq_no", seq.ToString(CultureInfo.InvariantCulture));
				}
				foreach (string c in new[] { "debit_amt", "credit_amt", "bank_balance" })
					if (block.Get(r, c).Trim() == "")
						request.SetColVal(1, r, c, "0");
			}
			Maintain(db, "tacaa31", op, request, reply);
		}

		static void acaa31_ins(SqliteConnection db, EIInfo request, EIInfo reply) { StatementLines(db, request, reply, "ins"); }
		static void acaa31_upd(SqliteConnection db, EIInfo request, EIInfo reply) { StatementLines(db, request, reply, "upd"); }

		// Bank lines of an account and period; flag W: the unmatched ones only. local: amounts
		// times the line's rate (ACAAP24 check_mode 1), else as entered.
		private static void BankLines(SqliteConnection db, EIInfo request, EIInfo reply, bool local)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "company_code = @", Arg(request, "company_code"));
			Where(where, args, "bank_account_code = @", Arg(request, "bank_account_code"));
			Where(where, args, "account_perd = @", Arg(request, "account_perd"));
			if (Arg(request, "flag") == "W") where.Add("check_account_flag not in ('Y', 'S')");
			string rate = local ? " * coalesce(crrn_rate, 1), 2)" : ", 2)";
			Query(db, "select company_code, bank_account_code, account_perd, bank_check_seq_no, bank_date, add_desc, round(debit_amt" + rate + " as debit_amt, "
				+ "round(credit_amt" + rate + " as credit_amt, bank_balance, currency_kind, crrn_rate, check_account_flag, check_account_seq, check_date from tacaa31"
				+ And(where) + " order by bank_date, bank_check_seq_no", args, reply);
		}

		static void acaa31_inq_1(SqliteConnection db, EIInfo request, EIInfo reply) { BankLines(db, request, reply, false); }
		static void acaa31_inq(SqliteConnection db, EIInfo request, EIInfo reply) { BankLines(db, request, reply, Arg(request, "check_mode") == "1"); }

		// ---- The company-side journal (ACAAP23): the lines of posted vouchers of the period whose
		// 户号 is the bank account number (bank_code) in the account's currency, each once.

		static void acaa32_import(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var args = BankKey(request);
			args["@code"] = Arg(request, "bank_code");
			args["@k"] = Arg(request, "currency_kind");
			args["@u"] = request.sys_info.userid;
			args["@now"] = DateTime.Now.ToString("yyyyMMddHHmmss");
			Execute(db, null, "insert into tacaa32 (company_code, bank_account_code, account_perd, voucher_no, voucher_seq_no, voucher_date, add_desc, debit_amt, credit_amt, "
				+ "debit_amt_foreign, credit_amt_foreign, currency_kind, check_account_flag, create_by, create_time, update_by, update_time) "
				+ "select l.company_code, @b, l.account_perd, l.voucher_no, l.voucher_seq_no, h.voucher_date, l.add_desc, "
				+ "case when l.debit_credit = '1' then l.rmb_amt else 0 end, case when l.debit_credit = '2' then l.rmb_amt else 0 end, "
				+ "case when l.debit_credit = '1' then coalesce(l.foreign_amt, 0) else 0 end, case when l.debit_credit = '2' then coalesce(l.foreign_amt, 0) else 0 end, "
				+ "coalesce(nullif(trim(l.currency_kind), ''), '11'), 'N', @u, @now, @u, @now "
				+ "from tacaa08 l join tacaa07 h on h.company_code = l.company_code and h.account_perd = l.account_perd and h.voucher_no = l.voucher_no "
				+ "where l.company_code = @c and l.account_perd = @p and h.vchr_status = '30' and l.id_code = @code "
				+ "and (@k = '' or coalesce(nullif(trim(l.currency_kind), ''), '11') = @k) "
				+ "and not exists (select 1 from tacaa32 j where j.company_code = l.company_code and j.bank_account_code = @b and j.account_perd = l.account_perd "
				+ "and j.voucher_no = l.voucher_no and j.voucher_seq_no = l.voucher_seq_no) order by l.voucher_no, l.voucher_seq_no", args);
		}

		// The journal; check_mode 1 (ACAAP24 本位币) and 99 (ACAAP23, the journal as booked): local
		// amounts; otherwise (0, 原币) the original-currency amounts, local for RMB lines.
		static void acaa32_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "company_code = @", Arg(request, "company_code"));
			Where(where, args, "bank_account_code = @", Arg(request, "bank_account_code"));
			Where(where, args, "account_perd = @", Arg(request, "account_perd"));
			if (Arg(request, "flag") == "W") where.Add("check_account_flag not in ('Y', 'S')");
			string mode = Arg(request, "check_mode");
			string amounts = mode == "1" || mode == "99" ? "debit_amt, credit_amt"
				: "case when currency_kind = '11' then debit_amt else debit_amt_foreign end as debit_amt, case when currency_kind = '11' then credit_amt else credit_amt_foreign end as credit_amt";
			Query(db, "select company_code, bank_account_code, account_perd, voucher_no, voucher_seq_no, voucher_date, add_desc, " + amounts
				+ ", currency_kind, check_account_flag, check_account_seq, check_date from tacaa32" + And(where) + " order by voucher_date, voucher_no, voucher_seq_no", args, reply);
		}

		// ---- Matching (ACAAP24). A match group is a new check_account_seq of the account and period
		// on the bank lines and journal lines it joins.

		private static int NextMatch(SqliteConnection db, SqliteTransaction tx, Dictionary<string, object> key)
		{
			return int.Parse(Scalar(db, tx, "select coalesce(max(s), 0) + 1 from (select max(check_account_seq) as s from tacaa31 where company_code = @c and bank_account_code = @b and account_perd = @p "
				+ "union all select max(check_account_seq) from tacaa32 where company_code = @c and bank_account_code = @b and account_perd = @p)", key), CultureInfo.InvariantCulture);
		}

		private static void MarkBank(SqliteConnection db, SqliteTransaction tx, Dictionary<string, object> key, string seqNo, int match, string flag, string user)
		{
			Execute(db, tx, "update tacaa31 set check_account_flag = @f, check_account_seq = @m, check_date = @d, update_by = @u, update_time = @t "
				+ "where company_code = @c and bank_account_code = @b and account_perd = @p and bank_check_seq_no = @n",
				new Dictionary<string, object>(key) { { "@f", flag }, { "@m", match }, { "@d", DateTime.Today.ToString("yyyyMMdd") }, { "@u", user },
					{ "@t", DateTime.Now.ToString("yyyyMMddHHmmss") }, { "@n", seqNo } });
		}

		private static void MarkJournal(SqliteConnection db, SqliteTransaction tx, Dictionary<string, object> key, string voucherNo, string lineNo, int match, string flag, string user)
		{
			Execute(db, tx, "update tacaa32 set check_account_flag = @f, check_account_seq = @m, check_date = @d, update_by = @u, update_time = @t "
				+ "where company_code = @c and bank_account_code = @b and account_perd = @p and voucher_no = @v and voucher_seq_no = @n",
				new Dictionary<string, object>(key) { { "@f", flag }, { "@m", match }, { "@d", DateTime.Today.ToString("yyyyMMdd") }, { "@u", user },
					{ "@t", DateTime.Now.ToString("yyyyMMddHHmmss") }, { "@v", voucherNo }, { "@n", lineNo } });
		}

		// Pairs unmatched bank lines 1:1 with unmatched journal lines of the same amount, money in
		// (bank credit, company debit) or out (bank debit, company credit), dated at most
		// day_interval days apart. local: bank amount times its rate against the company's local
		// amount; else the bank amount as entered against the company's original-currency amount
		// (RMB lines have none: ACAAP11 books them in local currency only).
		private static void AutoMatch(SqliteConnection db, EIInfo request, EIInfo reply, bool local)
		{
			var key = BankKey(request);
			int days;
			int.TryParse(Arg(request, "day_interval"), out days);
			string bankAmt = local ? "round({0} * coalesce(crrn_rate, 1), 2)" : "{0}";
			string compAmt = local ? "{0}" : "{0}_foreign";
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				var bank = Rows(db, tx, "select bank_check_seq_no as n, bank_date as d, " + string.Format(bankAmt, "debit_amt") + " as dr, " + string.Format(bankAmt, "credit_amt")
					+ " as cr from tacaa31 where company_code = @c and bank_account_code = @b and account_perd = @p and check_account_flag not in ('Y', 'S') order by bank_date, bank_check_seq_no", key);
				var comp = Rows(db, tx, "select voucher_no as v, voucher_seq_no as n, voucher_date as d, " + string.Format(compAmt, "debit_amt") + " as dr, " + string.Format(compAmt, "credit_amt")
					+ " as cr from tacaa32 where company_code = @c and bank_account_code = @b and account_perd = @p and check_account_flag not in ('Y', 'S') order by voucher_date, voucher_no, voucher_seq_no", key);
				int match = NextMatch(db, tx, key);
				foreach (var b in bank)
				{
					decimal dr = Num(b["dr"]), cr = Num(b["cr"]);
					var c = comp.FirstOrDefault(j => (cr != 0 && dr == 0 && Num(j["dr"]) == cr && Num(j["cr"]) == 0 || dr != 0 && cr == 0 && Num(j["cr"]) == dr && Num(j["dr"]) == 0)
						&& Math.Abs((BankDay(b["d"]) - BankDay(j["d"])).TotalDays) <= days);
					if (c == null) continue;
					comp.Remove(c);
					MarkBank(db, tx, key, b["n"], match, "Y", request.sys_info.userid);
					MarkJournal(db, tx, key, c["v"], c["n"], match, "Y", request.sys_info.userid);
					match++;
				}
				tx.Commit();
			}
		}

		private static DateTime BankDay(string yyyymmdd)
		{
			DateTime d;
			return DateTime.TryParseExact(yyyymmdd.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
		}

		static void acaa31_auto_prc(SqliteConnection db, EIInfo request, EIInfo reply) { AutoMatch(db, request, reply, true); }
		static void acaa31_auto_prf(SqliteConnection db, EIInfo request, EIInfo reply) { AutoMatch(db, request, reply, false); }

		// The stored journal line of a grid row (its keys), null when there is none.
		private static Dictionary<string, string> JournalLine(SqliteConnection db, SqliteTransaction tx, EIInfo.blkinfo block, int r)
		{
			return Rows(db, tx, "select *, case when currency_kind = '11' then debit_amt else debit_amt_foreign end as dr, case when currency_kind = '11' then credit_amt else credit_amt_foreign end as cr "
				+ "from tacaa32 where company_code = @c and bank_account_code = @b and account_perd = @p and voucher_no = @v and voucher_seq_no = @n",
				new Dictionary<string, object> { { "@c", block.Get(r, "company_code").Trim() }, { "@b", block.Get(r, "bank_account_code").Trim() },
					{ "@p", block.Get(r, "account_perd").Trim() }, { "@v", block.Get(r, "voucher_no").Trim() }, { "@n", block.Get(r, "voucher_seq_no").Trim() } }).FirstOrDefault();
		}

		// Ticked bank lines (block 1) with ticked journal lines (block 2): unmatched, and the money
		// the bank took in (credit - debit) equal to what the company booked in (debit - credit), in
		// the account's currency. One new match group.
		static void acaa31_man_prc(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo bankRows = request.blk_info[0], compRows = request.blk_info[request.blk_info.Length - 1];
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				var bank = Enumerable.Range(1, bankRows.Row).Where(r => TickedRow(bankRows, r)).Select(r => Rows(db, tx, "select * from tacaa31 where company_code = @c and bank_account_code = @b "
					+ "and account_perd = @p and bank_check_seq_no = @n", new Dictionary<string, object> { { "@c", bankRows.Get(r, "company_code").Trim() },
						{ "@b", bankRows.Get(r, "bank_account_code").Trim() }, { "@p", bankRows.Get(r, "account_perd").Trim() }, { "@n", bankRows.Get(r, "bank_check_seq_no").Trim() } }).FirstOrDefault()).ToList();
				var comp = Enumerable.Range(1, compRows.Row).Where(r => TickedRow(compRows, r)).Select(r => JournalLine(db, tx, compRows, r)).ToList();
				if (bank.Count == 0 || comp.Count == 0 || bank.Contains(null) || comp.Contains(null)) { Fail(reply, 1403, "没有找到所选的对帐记录", ""); return; }
				if (bank.Concat(comp).Any(x => x["check_account_flag"] == "Y" || x["check_account_flag"] == "S")) { Fail(reply, -1, "所选记录已经对帐", ""); return; }
				decimal bankIn = bank.Sum(x => Num(x["credit_amt"]) - Num(x["debit_amt"])), compIn = comp.Sum(x => Num(x["dr"]) - Num(x["cr"]));
				if (bankIn != compIn) { Fail(reply, -1, "金额不符：银行" + bankIn.ToString(CultureInfo.InvariantCulture) + "，单位" + compIn.ToString(CultureInfo.InvariantCulture), ""); return; }
				var key = new Dictionary<string, object> { { "@c", bank[0]["company_code"] }, { "@b", bank[0]["bank_account_code"] }, { "@p", bank[0]["account_perd"] } };
				int match = NextMatch(db, tx, key);
				foreach (var x in bank) MarkBank(db, tx, key, x["bank_check_seq_no"], match, "Y", request.sys_info.userid);
				foreach (var x in comp) MarkJournal(db, tx, key, x["voucher_no"], x["voucher_seq_no"], match, "Y", request.sys_info.userid);
				tx.Commit();
			}
		}

		// Ticked journal lines alone (block 1) that offset each other (a receipt and its reversal).
		static void acaa31_spe_prc(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo rows = request.blk_info[0];
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				var comp = Enumerable.Range(1, rows.Row).Where(r => TickedRow(rows, r)).Select(r => JournalLine(db, tx, rows, r)).ToList();
				if (comp.Count == 0 || comp.Contains(null)) { Fail(reply, 1403, "没有找到所选的对帐记录", ""); return; }
				if (comp.Any(x => x["check_account_flag"] == "Y" || x["check_account_flag"] == "S")) { Fail(reply, -1, "所选记录已经对帐", ""); return; }
				if (comp.Sum(x => Num(x["debit_amt"]) - Num(x["credit_amt"])) != 0) { Fail(reply, -1, "所选单位记录借贷金额不相等，不能对帐", ""); return; }
				var key = new Dictionary<string, object> { { "@c", comp[0]["company_code"] }, { "@b", comp[0]["bank_account_code"] }, { "@p", comp[0]["account_perd"] } };
				int match = NextMatch(db, tx, key);
				foreach (var x in comp) MarkJournal(db, tx, key, x["voucher_no"], x["voucher_seq_no"], match, "S", request.sys_info.userid);
				tx.Commit();
			}
		}

		// Clears the match groups given (all of the account and period when seqs is null).
		private static int Unmatch(SqliteConnection db, SqliteTransaction tx, Dictionary<string, object> key, IEnumerable<string> seqs, string user)
		{
			int done = 0;
			var args = new Dictionary<string, object>(key) { { "@u", user }, { "@t", DateTime.Now.ToString("yyyyMMddHHmmss") } };
			foreach (string seq in seqs ?? new string[] { null })
			{
				args["@s"] = seq;
				foreach (string table in new[] { "tacaa31", "tacaa32" })
					done += Execute(db, tx, "update " + table + " set check_account_flag = 'N', check_account_seq = null, check_date = null, update_by = @u, update_time = @t "
						+ "where company_code = @c and bank_account_code = @b and account_perd = @p and (@s is null and check_account_flag <> 'N' or check_account_seq = @s)", args);
			}
			return done;
		}

		static void acaa31_reset(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				Unmatch(db, tx, BankKey(request), null, request.sys_info.userid);
				tx.Commit();
			}
		}

		static void acaa31_cancel(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (Unmatch(db, tx, BankKey(request), new[] { Arg(request, "check_account_seq") }, request.sys_info.userid) == 0) { Fail(reply, 1403, "没有找到该对帐记录", ""); return; }
				tx.Commit();
			}
		}

		// The match groups of the ticked journal lines of block 2.
		static void acaa31_cancel2(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo rows = request.blk_info[request.blk_info.Length - 1];
			var seqs = Enumerable.Range(1, rows.Row).Where(r => TickedRow(rows, r)).Select(r => rows.Get(r, "check_account_seq").Trim()).Where(s => s != "").Distinct().ToList();
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (seqs.Count == 0 || Unmatch(db, tx, BankKey(request), seqs, request.sys_info.userid) == 0) { Fail(reply, 1403, "所选记录没有对帐", ""); return; }
				tx.Commit();
			}
		}

		// ---- The Excel import (FormACEXCEL): has this account a statement for this date already?
		// flag 0: no; 1: yes; -1: the ledger name or account number is unknown.
		// The bank account code of a ledger's name and bank account number (null when none).
		private static string StatementAccount(SqliteConnection db, string companyName, string bankAccount, out string company)
		{
			company = Scalar(db, null, "select company_code from tacaam1 where company_cname = @n", new Dictionary<string, object> { { "@n", companyName } });
			return company == null ? null : Scalar(db, null, "select bank_account_code from tacaamg where company_code = @c and bank_account = @a",
				new Dictionary<string, object> { { "@c", company }, { "@a", bankAccount } });
		}

		static void acaa31_check(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company, account = StatementAccount(db, Arg(request, "company_cname"), Arg(request, "bank_account"), out company);
			if (account == null) { Fail(reply, -1, "帐套" + Arg(request, "company_cname") + "下没有银行帐号" + Arg(request, "bank_account"), ""); return; }
			if (Scalar(db, null, "select 1 from tacaa31 where company_code = @c and bank_account_code = @b and bank_date = @d",
				new Dictionary<string, object> { { "@c", company }, { "@b", account }, { "@d", Arg(request, "bank_date") } }) != null)
			{
				reply.sys_info.flag = 1;
				reply.sys_info.msg = "该银行帐号" + Arg(request, "bank_date") + "的对帐单已经导入";
			}
		}

		// ---- Payroll vouchers. The HR rows of the ledger (party_by) and period (record_date) by
		// department give per responsibility centre a debit of what is owed (ought_pay, or the
		// allowance salary_4jt) on the account of tacaapay; the credits are the bank (ACTUAL_PAY,
		// 户号 = the bank account number) and one line per deduction. official_flag N: the lines
		// only, flag -99; Y: saved as a voucher (status 10, its own number as voucher_no_r, which
		// ACAAP63 looks up) and shown with its number, flag 0; once per ledger, period and kind.

		private static readonly string[] Deductions = { "DORM_FEE", "HOUSE_FEE", "ACCUM_FEE", "INSURE_FEE", "HOSPITAL_PERSONAL", "UNEMP_INSURE", "AMERCE", "TAX", "union_fee", "OTHER_SUBTRACT" };

		private static void PayrollVoucher(SqliteConnection db, EIInfo request, EIInfo reply, string proce, string desc, string table, string filter, string party)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd"), bankNo = Arg(request, "bank_account");
			bool allowance = table == "hr_fa_sal_ought_pay4";
			var args = new Dictionary<string, object> { { "@party", party ?? company }, { "@p", perd }, { "@c", company } };
			if (filter != "") args["@r"] = Arg(request, "bianzhi_flag");
			string owed = allowance ? "salary_4jt" : "ought_pay";
			var groups = Rows(db, null, "select coalesce(a.resp_code, ' ') as resp_code, coalesce(a.resp_name, ' ') as resp_name, sum(t." + owed + ") as amt"
				+ (allowance ? ", sum(t.salary_4jt) as ACTUAL_PAY" : string.Concat(new[] { "ACTUAL_PAY" }.Concat(Deductions).Select(d => ", sum(t." + d + ") as " + d)))
				+ " from " + table + " t left join tacaad1 a on a.company_code = @c and a.dept_c = t.dept_c where t.party_by = @party and t.record_date = @p" + filter
				+ " group by a.resp_code, a.resp_name order by a.resp_code", args);
			if (groups.Count == 0) { Fail(reply, 1403, "没有" + perd + "期的" + desc + "数据！", ""); return; }
			// (account, 借/贷, amount, resp_code, resp_name, 户号)
			var lines = new List<string[]>();
			string owedAcct = Scalar(db, null, "select account_title_code from tacaapay where pay_item = @i", new Dictionary<string, object> { { "@i", owed } });
			foreach (var g in groups.Where(g => Num(g["amt"]) != 0))
				lines.Add(new[] { owedAcct, "1", g["amt"], g["resp_code"], g["resp_name"], " " });
			foreach (string item in new[] { "ACTUAL_PAY" }.Concat(allowance ? new string[0] : Deductions))
			{
				decimal sum = groups.Sum(g => Num(g[item]));
				if (sum != 0)
					lines.Add(new[] { Scalar(db, null, "select account_title_code from tacaapay where pay_item = @i", new Dictionary<string, object> { { "@i", item } }), "2",
						sum.ToString(CultureInfo.InvariantCulture), " ", " ", item == "ACTUAL_PAY" ? bankNo : " " });
			}
			var names = new Dictionary<string, string>();
			foreach (string acct in lines.Select(l => l[0]).Distinct())
			{
				string name = Scalar(db, null, "select account_title_cname from tacaam2 where company_code = @c and account_title_code = @a and coalesce(del_flag, ' ') <> 'Y'",
					new Dictionary<string, object> { { "@c", company }, { "@a", acct } });
				if (name == null) { Fail(reply, -1, "帐套" + company + "没有科目" + acct + "，不能生成" + desc + "凭证！", ""); return; }
				names[acct] = name;
			}
			string no = " ", date = DefaultDate(perd), now = DateTime.Now.ToString("yyyyMMddHHmmss"), user = request.sys_info.userid;
			string title = desc + perd;
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (Arg(request, "official_flag") == "Y")
				{
					var key = new Dictionary<string, object> { { "@c", company }, { "@p", perd } };
					if (!PeriodOpen(db, tx, company, perd)) { Fail(reply, -1, "会计期" + perd + "不存在或已关闭，不能抛帐！", ""); return; }
					string done = Scalar(db, tx, "select voucher_no from tacaa07 where company_code = @c and account_perd = @p and proce_code = @pc and voucher_desc = @d and vchr_status <> '90'",
						new Dictionary<string, object>(key) { { "@pc", proce }, { "@d", title } });
					if (done != null) { Fail(reply, -1, title + "已抛帐(凭证号" + done + ")，不能重复抛帐！", ""); return; }
					string type = Scalar(db, tx, "select min(voucher_type_code) from tacaam9 where company_code = @c", new Dictionary<string, object> { { "@c", company } });
					if (type == null) { Fail(reply, -1, "帐套" + company + "没有凭证分类！", ""); return; }
					no = NextNo(db, tx, company, perd, type);
					key["@n"] = no;
					Execute(db, tx, "insert into tacaa07 (company_code, account_perd, voucher_no, voucher_date, voucher_type_code, account_year, system_id, proce_code, vchr_status, "
						+ "del_flag, voucher_affix_num, voucher_desc, input_voucher_id, input_voucher, voucher_no_r, create_by, create_time, update_by, update_time) "
						+ "values (@c, @p, @n, @d, @t, substr(@p, 1, 4), 'ACAA', @pc, '10', ' ', '0', @desc, @u, @un, @n, @u, @now, @u, @now)",
						new Dictionary<string, object>(key) { { "@d", date }, { "@t", type }, { "@pc", proce }, { "@desc", title }, { "@u", user },
							{ "@un", request.sys_info.username }, { "@now", now } });
					int seq = 0;
					foreach (var l in lines)
						Execute(db, tx, "insert into tacaa08 (company_code, account_perd, voucher_no, voucher_seq_no, voucher_date, account_title_code, debit_credit, rmb_amt, add_desc, "
							+ "qty, qty_unit, currency_kind, crrn_rate, foreign_amt, id_code, id_code_type, id_desc, ref_code, ref_code_type, ref_desc, resp_code, remark, "
							+ "voucher_type_code, system_id, proce_code, del_flag, create_by, create_time, update_by, update_time) "
							+ "values (@c, @p, @n, @seq, @d, @a, @dc, @amt, @desc, 0, ' ', '11', 1, 0, @id, ' ', ' ', ' ', ' ', ' ', @resp, ' ', @t, 'ACAA', @pc, ' ', @u, @now, @u, @now)",
							new Dictionary<string, object>(key) { { "@seq", ++seq }, { "@d", date }, { "@a", l[0] }, { "@dc", l[1] }, { "@amt", Num(l[2]) }, { "@desc", desc },
								{ "@id", l[5] }, { "@resp", l[3] }, { "@t", type }, { "@pc", proce }, { "@u", user }, { "@now", now } });
				}
				tx.Commit();
			}
			string[] cols = { "voucher_no", "voucher_date", "account_title_code", "account_title_cname", "resp_code", "resp_name", "id_code", "debit_credit", "rmb_amt", "add_desc" };
			for (int c = 0; c < cols.Length; c++) reply.SetColName(c + 1, cols[c]);
			for (int r = 0; r < lines.Count; r++)
			{
				string[] l = lines[r];
				string[] values = { no, date, l[0], names[l[0]], l[3], l[4], l[5], l[1], Num(l[2]).ToString(CultureInfo.InvariantCulture), desc };
				for (int c = 0; c < cols.Length; c++) reply.SetColVal(r + 1, cols[c], values[c]);
			}
			if (no == " ") reply.sys_info.flag = -99;
		}

		static void acaap51_salary(SqliteConnection db, EIInfo request, EIInfo reply) { PayrollVoucher(db, request, reply, "ACAAP51", "付正式员工工资", "hr_fa_sal_ought_pay1", "", null); }
		static void acaap51_salwei(SqliteConnection db, EIInfo request, EIInfo reply) { PayrollVoucher(db, request, reply, "ACAAP51", "付委外员工工资", "hr_fa_sal_ought_pay2", "", null); }
		static void acaap51_salwx(SqliteConnection db, EIInfo request, EIInfo reply) { PayrollVoucher(db, request, reply, "ACAAP51", "付无锡杨市员工工资", "hr_fa_sal_ought_pay3", "", null); }
		static void acaap51_kou_b(SqliteConnection db, EIInfo request, EIInfo reply) { PayrollVoucher(db, request, reply, "ACAAP51", "付正式员工工资", "hr_fa_sal_ought_pay1", "", null); }
		static void acaap51_kou_w(SqliteConnection db, EIInfo request, EIInfo reply) { PayrollVoucher(db, request, reply, "ACAAP51", "付委外员工工资", "hr_fa_sal_ought_pay2", "", null); }

		private static void Allowance(SqliteConnection db, EIInfo request, EIInfo reply, string party)
		{
			string kind = Arg(request, "bianzhi_flag");
			PayrollVoucher(db, request, reply, "ACAAP52", kind == "1" ? "付正式员工津贴" : kind == "2" ? "付委外员工津贴" : "付无锡杨市员工津贴", "hr_fa_sal_ought_pay4", " and t.regim_c = @r", party);
		}

		static void acaap52_allow(SqliteConnection db, EIInfo request, EIInfo reply) { Allowance(db, request, reply, null); }
		static void acaap52_kou(SqliteConnection db, EIInfo request, EIInfo reply) { Allowance(db, request, reply, null); }
		static void acaap52_allwx(SqliteConnection db, EIInfo request, EIInfo reply) { Allowance(db, request, reply, "WX"); }
	}
}
