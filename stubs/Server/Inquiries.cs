// Stand-in for the Tuxedo services of the ledger inquiries: the journals (ACAAI01, ACAAI03,
// ACAAI05, ACAAI06), the balance tables (ACAAI04 with its drill-down and check, ACAAI09, ACAAI10),
// the voucher summary by account (ACAAP60) and the pickers of holders (ACAAPOPY, ACAAPOPM),
// references (ACAAPOPZ), voucher summaries (ACAAPOP1, ACAAM10) and users (FORMSASOPOP01).
// Written from what the callers send and read.
// The ledger of a holder (tacaa05) or reference (tacaa06) of a leaf account starts with start_* of
// its earliest balance row (the opening balance); the voucher lines of that period on follow it:
// posted only = status 30, with unposted = every status but 90 (void). Amounts are signed, debit
// positive; a reply shows them unsigned with the direction 1 借, 2 贷, 3 平.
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
		private class Entry
		{
			public string Perd, Date = "", No = "", Account, Id, IdDesc, Ref = "", RefDesc = "", Desc = "";
			public long Seq;
			public bool Opening;
			public decimal Amt, Famt, Qty, Debit, Credit, DebitF, CreditF, DebitQ, CreditQ;
		}

		private static string Trimmed(object v) { return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.InvariantCulture).Trim(); }
		private static decimal Amount(object v) { return Num(Trimmed(v)); }
		private static string NumberText(decimal d) { return d == 0 ? "0" : d.ToString("0.############", CultureInfo.InvariantCulture); }
		private static string Dir(decimal d) { return d > 0 ? "1" : d < 0 ? "2" : "3"; }
		private static string SpaceIfBlank(string s) { return s == "" ? " " : s; }
		private static string Key(Entry e, bool byRef) { return e.Account + "\t" + e.Id + (byRef ? "\t" + e.Ref : ""); }

		// The ledger of a company up to period `to`: the opening entries, then the voucher lines.
		private static List<Entry> Ledger(SqliteConnection db, string company, string to, bool unposted, bool byRef)
		{
			var entries = new List<Entry>();
			var start = new Dictionary<string, string>();
			var args = new Dictionary<string, object> { { "@c", company }, { "@to", to } };
			using (SqliteCommand cmd = Command(db, null, "select account_perd, account_title_code, id_code, id_desc, " + (byRef ? "ref_code, ref_desc" : "' ', ' '")
				+ ", start_balance, start_balance_foreign, start_qty from " + (byRef ? "tacaa06" : "tacaa05") + " b where company_code = @c and account_perd <= @to "
				+ "and not exists (select 1 from tacaam2 s where s.company_code = b.company_code and s.account_title_code like b.account_title_code || '_%') order by account_perd", args))
			using (IDataReader r = cmd.ExecuteReader())
				while (r.Read())
				{
					var e = new Entry { Perd = Trimmed(r[0]), Account = Trimmed(r[1]), Id = Trimmed(r[2]), IdDesc = Trimmed(r[3]), Ref = Trimmed(r[4]), RefDesc = Trimmed(r[5]), Opening = true,
						Amt = Amount(r[6]), Famt = Amount(r[7]), Qty = Amount(r[8]) };
					if (start.ContainsKey(Key(e, byRef))) continue;
					start[Key(e, byRef)] = e.Perd;
					entries.Add(e);
				}
			using (SqliteCommand cmd = Command(db, null, "select l.account_perd, h.voucher_date, l.voucher_no, l.voucher_seq_no, l.account_title_code, l.id_code, l.id_desc, "
				+ "l.ref_code, l.ref_desc, l.add_desc, l.debit_credit, l.rmb_amt, l.foreign_amt, l.qty from tacaa08 l join tacaa07 h on h.company_code = l.company_code "
				+ "and h.account_perd = l.account_perd and h.voucher_no = l.voucher_no where l.company_code = @c and l.account_perd <= @to and "
				+ (unposted ? "h.vchr_status <> '90' and coalesce(h.del_flag, ' ') <> 'Y'" : "h.vchr_status = '30'")
				+ " order by l.account_perd, h.voucher_date, l.voucher_no, l.voucher_seq_no", args))
			using (IDataReader r = cmd.ExecuteReader())
				while (r.Read())
				{
					var e = new Entry { Perd = Trimmed(r[0]), Date = Trimmed(r[1]), No = Trimmed(r[2]), Seq = Convert.ToInt64(r[3]), Account = Trimmed(r[4]), Id = Trimmed(r[5]), IdDesc = Trimmed(r[6]),
						Ref = Trimmed(r[7]), RefDesc = Trimmed(r[8]), Desc = Trimmed(r[9]) };
					string from;
					if (start.TryGetValue(Key(e, byRef), out from) && string.CompareOrdinal(e.Perd, from) < 0) continue;
					decimal amt = Amount(r[11]), f = Amount(r[12]), q = Amount(r[13]);
					if (Trimmed(r[10]) == "1") { e.Debit = amt; e.DebitF = f; e.DebitQ = q; }
					else { e.Credit = amt; e.CreditF = f; e.CreditQ = q; }
					e.Amt = e.Debit - e.Credit;
					e.Famt = e.DebitF - e.CreditF;
					e.Qty = e.DebitQ - e.CreditQ;
					entries.Add(e);
				}
			return entries;
		}

		private static bool Before(Entry e, string from) { return e.Opening || string.CompareOrdinal(e.Perd, from) < 0; }

		// Writes rows of name/value pairs into the reply's newest block, columns in the given order.
		private static void Rows(EIInfo reply, string[] columns, IEnumerable<Dictionary<string, string>> rows)
		{
			int block = reply.blk_info.Length;
			for (int c = 0; c < columns.Length; c++)
				reply.SetColName(block, c + 1, columns[c]);
			int row = 0;
			foreach (var values in rows)
			{
				row++;
				foreach (string c in columns)
				{
					string v;
					reply.SetColVal(block, row, c, values.TryGetValue(c, out v) && v != null && v != "" ? v : " ");
				}
			}
		}

		// ---- Journals: an opening row (期初余额), then each line of the periods from..to with the
		// balance after it; block 2 row 1 fetchRowCount = the number of lines.

		private static readonly string[] JournalColumns = { "company_code", "account_perd", "voucher_date", "voucher_no", "account_title_code", "id_code", "id_code_desc",
			"ref_code", "ref_desc", "add_desc", "debit_amt", "credit_amt", "debit_qty", "credit_qty", "debit_amt_foreign", "credit_amt_foreign", "debit_credit", "balance",
			"qty", "balance_foreign" };

		private static void Journal(SqliteConnection db, EIInfo request, EIInfo reply, bool unposted, bool byRef, Func<Entry, bool> filter)
		{
			string company = Arg(request, "company_code"), from = Arg(request, "account_perd_from"), to = Arg(request, "account_perd_to");
			List<Entry> ledger = Ledger(db, company, to, unposted, byRef).Where(filter).ToList();
			decimal bal = ledger.Where(e => Before(e, from)).Sum(e => e.Amt), f = ledger.Where(e => Before(e, from)).Sum(e => e.Famt),
				q = ledger.Where(e => Before(e, from)).Sum(e => e.Qty);
			var rows = new List<Dictionary<string, string>>();
			rows.Add(new Dictionary<string, string> { { "company_code", company }, { "account_perd", from }, { "account_title_code", Arg(request, "account_title_code") },
				{ "id_code", Arg(request, "id_code") }, { "ref_code", Arg(request, "ref_code") }, { "add_desc", "期初余额" }, { "debit_amt", "0" }, { "credit_amt", "0" },
				{ "debit_qty", "0" }, { "credit_qty", "0" }, { "debit_amt_foreign", "0" }, { "credit_amt_foreign", "0" }, { "debit_credit", Dir(bal) },
				{ "balance", NumberText(Math.Abs(bal)) }, { "qty", NumberText(Math.Abs(q)) }, { "balance_foreign", NumberText(Math.Abs(f)) } });
			List<Entry> lines = ledger.Where(e => !Before(e, from)).ToList();
			foreach (Entry e in lines)
			{
				bal += e.Amt;
				f += e.Famt;
				q += e.Qty;
				rows.Add(new Dictionary<string, string> { { "company_code", company }, { "account_perd", e.Perd }, { "voucher_date", e.Date }, { "voucher_no", e.No },
					{ "account_title_code", e.Account }, { "id_code", e.Id }, { "id_code_desc", e.IdDesc }, { "ref_code", e.Ref }, { "ref_desc", e.RefDesc }, { "add_desc", e.Desc },
					{ "debit_amt", NumberText(e.Debit) }, { "credit_amt", NumberText(e.Credit) }, { "debit_qty", NumberText(e.DebitQ) }, { "credit_qty", NumberText(e.CreditQ) },
					{ "debit_amt_foreign", NumberText(e.DebitF) }, { "credit_amt_foreign", NumberText(e.CreditF) }, { "debit_credit", Dir(bal) }, { "balance", NumberText(Math.Abs(bal)) },
					{ "qty", NumberText(Math.Abs(q)) }, { "balance_foreign", NumberText(Math.Abs(f)) } });
			}
			Rows(reply, JournalColumns, rows);
			reply.AddNewBlock();
			reply.SetColName(2, 1, "fetchRowCount");
			reply.SetColVal(2, 1, "fetchRowCount", lines.Count.ToString(CultureInfo.InvariantCulture));
		}

		private static Func<Entry, bool> Code(string account) { return e => e.Account.StartsWith(account, StringComparison.Ordinal); }

		private static bool Match(string value, string filter, bool fuzzy) { return fuzzy ? value.Contains(filter) : value == filter; }

		// ACAAI01: query_flag 1 posted + bank, 2 posted, 3 with unposted + bank, 4 with unposted; the
		// bank is the bank account number as the lines' holder.
		static void acaai01_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string flag = Arg(request, "query_flag"), bank = Arg(request, "id_code");
			Func<Entry, bool> code = Code(Arg(request, "account_title_code"));
			Journal(db, request, reply, flag == "3" || flag == "4", false, e => code(e) && (flag != "1" && flag != "3" || e.Id == bank));
		}

		// ACAAI03: flag A with unposted, Y posted only.
		static void acaai03_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Journal(db, request, reply, Arg(request, "flag") == "A", false, Code(Arg(request, "account_title_code")));
		}

		// ACAAI05: query_flag 1 posted, account; 2 posted, account + holder; 3, 4 the same with
		// unposted; 5 with unposted, 7 posted, no account (the holder when given); mohu_flag 1 = the
		// holder code is a part.
		static void acaai05_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string flag = Arg(request, "query_flag"), id = Arg(request, "id_code"), account = Arg(request, "account_title_code");
			bool fuzzy = Arg(request, "mohu_flag") == "1", byId = flag == "2" || flag == "4" || ((flag == "5" || flag == "7") && id != "");
			Journal(db, request, reply, flag == "3" || flag == "4" || flag == "5", false,
				e => (flag == "5" || flag == "7" || e.Account.StartsWith(account, StringComparison.Ordinal)) && (!byId || Match(e.Id, id, fuzzy)));
		}

		// ACAAI06, numbered otherwise: 1 posted, account + reference; 2 posted, account; 3, 4 the same
		// with unposted; 5 with unposted, 7 posted, no account; mohu_flag 1 = the reference is a part.
		static void acaai06_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string flag = Arg(request, "query_flag"), refCode = Arg(request, "ref_code"), account = Arg(request, "account_title_code");
			bool fuzzy = Arg(request, "mohu_flag") == "1", byRef = flag == "1" || flag == "3" || ((flag == "5" || flag == "7") && refCode != "");
			Journal(db, request, reply, flag == "3" || flag == "4" || flag == "5", true,
				e => (flag == "5" || flag == "7" || e.Account.StartsWith(account, StringComparison.Ordinal)) && (!byRef || Match(e.Ref, refCode, fuzzy)));
		}

		// Holders kept in balances or used in vouchers under an account (ACAAI05's drop-down).
		static void acaai05_id_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Query(db, "select id_code, max(id_desc) as id_desc from (select id_code, id_desc from tacaa05 where company_code = @c and account_title_code like @a || '%' "
				+ "union all select id_code, id_desc from tacaa08 where company_code = @c and account_title_code like @a || '%') where trim(id_code) <> '' group by id_code order by id_code",
				new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@a", Arg(request, "account_title_code") } }, reply);
		}

		// ---- Balances over the periods from..to: start (before from), debit and credit (from..to), end.

		private static readonly string[] BalanceOut = { "start_balance", "start_balance_foreign", "start_qty", "debit_amt", "debit_amt_foreign", "debit_qty",
			"credit_amt", "credit_amt_foreign", "credit_qty", "end_balance", "end_balance_foreign", "end_qty" };

		// The sums of the entries, or null when they hold nothing.
		private static Dictionary<string, string> Sums(IEnumerable<Entry> entries, string from, string startDir, string endDir)
		{
			List<Entry> list = entries.ToList();
			if (list.Count == 0) return null;
			List<Entry> before = list.Where(e => Before(e, from)).ToList(), within = list.Where(e => !Before(e, from)).ToList();
			decimal s = before.Sum(e => e.Amt), sf = before.Sum(e => e.Famt), sq = before.Sum(e => e.Qty);
			decimal d = within.Sum(e => e.Debit), df = within.Sum(e => e.DebitF), dq = within.Sum(e => e.DebitQ);
			decimal c = within.Sum(e => e.Credit), cf = within.Sum(e => e.CreditF), cq = within.Sum(e => e.CreditQ);
			decimal end = s + d - c, ef = sf + df - cf, eq = sq + dq - cq;
			if (new[] { s, sf, sq, d, df, dq, c, cf, cq }.All(v => v == 0) && within.Count == 0) return null;
			return new Dictionary<string, string> { { startDir, Dir(s) }, { "start_balance", NumberText(Math.Abs(s)) }, { "start_balance_foreign", NumberText(Math.Abs(sf)) },
				{ "start_qty", NumberText(Math.Abs(sq)) }, { "debit_amt", NumberText(d) }, { "debit_amt_foreign", NumberText(df) }, { "debit_qty", NumberText(dq) }, { "credit_amt", NumberText(c) },
				{ "credit_amt_foreign", NumberText(cf) }, { "credit_qty", NumberText(cq) }, { endDir, Dir(end) }, { "end_balance", NumberText(Math.Abs(end)) }, { "end_balance_foreign", NumberText(Math.Abs(ef)) },
				{ "end_qty", NumberText(Math.Abs(eq)) } };
		}

		// Chart of accounts of a company: code -> (name, holder type description).
		private static Dictionary<string, string[]> Chart(SqliteConnection db, string company)
		{
			var chart = new Dictionary<string, string[]>();
			using (SqliteCommand cmd = Command(db, null, "select account_title_code, account_title_cname, id_code_desc from tacaam2 where company_code = @c",
				new Dictionary<string, object> { { "@c", company } }))
			using (IDataReader r = cmd.ExecuteReader())
				while (r.Read())
					chart[Trimmed(r[0])] = new[] { Trimmed(r[1]), Trimmed(r[2]) };
			return chart;
		}

		private static string Cname(Dictionary<string, string[]> chart, string code) { string[] a; return chart.TryGetValue(code, out a) ? a[0] : ""; }

		private static readonly string[] Ai04Columns = { "account_title_code", "account_title_cname", "id_code", "id_code_desc", "id_desc", "debit_credit_1", "start_balance",
			"start_balance_foreign", "start_qty", "debit_amt", "debit_amt_foreign", "debit_qty", "credit_amt", "credit_amt_foreign", "credit_qty", "debit_credit_2",
			"end_balance", "end_balance_foreign", "end_qty" };

		// ACAAI04's rows: every account of code length <= level in the code range (a prefix of the
		// bounds), with the sums of its sub-accounts; posting_flag 0 with unposted, 1 posted only.
		private static List<Dictionary<string, string>> Ai04Rows(SqliteConnection db, EIInfo request, Func<string, bool> take)
		{
			string company = Arg(request, "company_code"), from = Arg(request, "account_perd_from");
			List<Entry> ledger = Ledger(db, company, Arg(request, "account_perd_to"), Arg(request, "posting_flag") == "0", false);
			Dictionary<string, string[]> chart = Chart(db, company);
			var codes = new SortedSet<string>(chart.Keys, StringComparer.Ordinal);
			foreach (Entry e in ledger)
				for (int n = 4; n <= e.Account.Length; n += 3)
					codes.Add(e.Account.Substring(0, n));
			var rows = new List<Dictionary<string, string>>();
			foreach (string code in codes.Where(take))
			{
				Dictionary<string, string> row = Sums(ledger.Where(e => e.Account.StartsWith(code, StringComparison.Ordinal)), from, "debit_credit_1", "debit_credit_2");
				if (row == null) continue;
				row["account_title_code"] = code;
				row["account_title_cname"] = Cname(chart, code);
				rows.Add(row);
			}
			return rows;
		}

		private static bool InRange(string code, string from, string to)
		{
			return (from == "" || string.CompareOrdinal(code, from) >= 0) && (to == "" || string.CompareOrdinal(code.Substring(0, Math.Min(to.Length, code.Length)), to) <= 0);
		}

		// Computes the rows into the work area under a new key (create_time); rows older than a day
		// are dropped there, as ACAAI04 skips the clean-up call after an empty last page.
		static void acaai04_inq_t(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			int level;
			if (!int.TryParse(Arg(request, "account_title_level"), out level)) level = 16;
			string from = Arg(request, "account_title_code_from"), to = Arg(request, "account_title_code_to");
			List<Dictionary<string, string>> rows = Ai04Rows(db, request, c => c.Length <= level && InRange(c, from, to));
			string company = Arg(request, "company_code"), key = DateTime.Now.ToString("yyyyMMddHHmmssfff");
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				Execute(db, tx, "delete from tacaai04 where create_time < @old", new Dictionary<string, object> { { "@old", DateTime.Now.AddDays(-1).ToString("yyyyMMddHHmmssfff") } });
				for (int i = 0; i < rows.Count; i++)
				{
					var args = new Dictionary<string, object> { { "@company_code", company }, { "@create_time", key }, { "@row_no", i + 1 } };
					foreach (string c in Ai04Columns)
						args["@" + c] = rows[i].ContainsKey(c) ? rows[i][c] : " ";
					Execute(db, tx, "insert into tacaai04 (" + string.Join(", ", args.Keys.Select(k => k.Substring(1))) + ") values (" + string.Join(", ", args.Keys) + ")", args);
				}
				tx.Commit();
			}
			reply.SetColName(1, "sum_count");
			reply.SetColName(2, "create_time");
			reply.SetColVal(1, "sum_count", rows.Count.ToString(CultureInfo.InvariantCulture));
			reply.SetColVal(1, "create_time", key);
		}

		// The next 50 rows after row_num, each with row_num = the new cursor; past the end none, with
		// sqlcode 1403 and the count as msg.
		static void acaai04_inq_t2(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var args = new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@k", Arg(request, "create_time") }, { "@n", (long)Num(Arg(request, "row_num")) } };
			Query(db, "select " + string.Join(", ", Ai04Columns) + ", row_no from tacaai04 where company_code = @c and create_time = @k and row_no > @n order by row_no limit 50", args, reply);
			int count = reply.blk_info[0].Row;
			if (count == 0)
			{
				string total = Scalar(db, null, "select count(*) from tacaai04 where company_code = @c and create_time = @k", args);
				reply.sys_info.sqlcode = 1403;
				reply.sys_info.msg = total == "0" ? "没有查询到记录！" : "共查询到" + total + "条记录！";
				return;
			}
			for (int r = 1; r <= count; r++)
				reply.SetColVal(1, r, "row_num", ((long)args["@n"] + count).ToString(CultureInfo.InvariantCulture));
		}

		static void acaai04_inq_t3(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Execute(db, null, "delete from tacaai04 where company_code = @c and create_time = @k",
				new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@k", Arg(request, "create_time") } });
		}

		// One level down from an account: its direct sub-accounts, or, for an account without any,
		// one row per holder.
		static void acaai04_inq_1(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string code = Arg(request, "account_title_code_from");
			List<Dictionary<string, string>> rows = Ai04Rows(db, request, c => c.Length == code.Length + 3 && c.StartsWith(code, StringComparison.Ordinal));
			if (rows.Count == 0)
			{
				string from = Arg(request, "account_perd_from");
				Dictionary<string, string[]> chart = Chart(db, Arg(request, "company_code"));
				foreach (var holder in Ledger(db, Arg(request, "company_code"), Arg(request, "account_perd_to"), Arg(request, "posting_flag") == "0", false)
					.Where(e => e.Account == code && e.Id != "").GroupBy(e => e.Id).OrderBy(g => g.Key, StringComparer.Ordinal))
				{
					Dictionary<string, string> row = Sums(holder, from, "debit_credit_1", "debit_credit_2");
					if (row == null) continue;
					row["account_title_code"] = code;
					row["account_title_cname"] = Cname(chart, code);
					row["id_code"] = holder.Key;
					string[] a;
					row["id_code_desc"] = chart.TryGetValue(code, out a) ? a[1] : "";
					row["id_desc"] = holder.Select(e => e.IdDesc).LastOrDefault(d => d != "") ?? "";
					rows.Add(row);
				}
			}
			Rows(reply, Ai04Columns, rows);
		}

		// The balances of one period (tacaa05): every row ends at start + debit - credit and starts
		// where its previous period ended; each stored parent row holds the sums of the rows under it;
		// the debits of the leaf rows equal their credits. The first difference found is the message.
		static void acaai04_check(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd");
			var rows = new List<Dictionary<string, object>>();
			using (SqliteCommand cmd = Command(db, null, "select * from tacaa05 where company_code = @c and account_perd <= @p order by account_perd desc",
				new Dictionary<string, object> { { "@c", company }, { "@p", perd } }))
			using (IDataReader r = cmd.ExecuteReader())
				while (r.Read())
				{
					var row = new Dictionary<string, object>();
					for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i).ToLowerInvariant()] = r.GetValue(i);
					rows.Add(row);
				}
			Func<Dictionary<string, object>, string> name = x => "科目" + Trimmed(x["account_title_code"]) + (Trimmed(x["id_code"]) == "" ? "" : "户号" + Trimmed(x["id_code"]));
			Func<Dictionary<string, object>, string, decimal> v = (x, c) => Amount(x[c]);
			List<Dictionary<string, object>> now = rows.Where(x => Trimmed(x["account_perd"]) == perd).ToList();
			if (now.Count == 0) { Fail(reply, 1403, "会计期" + perd + "没有余额记录！", ""); return; }
			foreach (var x in now)
			{
				if (Math.Abs(v(x, "start_balance") + v(x, "debit_amt") - v(x, "credit_amt") - v(x, "end_balance")) >= 0.005m)
				{ Fail(reply, -2, name(x) + "期末余额不等于期初余额+借方-贷方！", ""); return; }
				var previous = rows.FirstOrDefault(p => string.CompareOrdinal(Trimmed(p["account_perd"]), perd) < 0 && Trimmed(p["account_title_code"]) == Trimmed(x["account_title_code"])
					&& Trimmed(p["id_code"]) == Trimmed(x["id_code"]));
				if (previous != null && Math.Abs(v(previous, "end_balance") - v(x, "start_balance")) >= 0.005m)
				{ Fail(reply, -2, name(x) + "期初余额不等于上期(" + Trimmed(previous["account_perd"]) + ")期末余额！", ""); return; }
			}
			Func<Dictionary<string, object>, bool> parent = x => now.Any(c => Trimmed(c["account_title_code"]).Length > Trimmed(x["account_title_code"]).Length
				&& Trimmed(c["account_title_code"]).StartsWith(Trimmed(x["account_title_code"]), StringComparison.Ordinal));
			List<Dictionary<string, object>> leaves = now.Where(x => !parent(x)).ToList();
			foreach (var x in now.Where(x => parent(x) && Trimmed(x["id_code"]) == ""))
				foreach (string c in new[] { "start_balance", "debit_amt", "credit_amt", "end_balance" })
					if (Math.Abs(v(x, c) - leaves.Where(l => Trimmed(l["account_title_code"]).StartsWith(Trimmed(x["account_title_code"]), StringComparison.Ordinal)).Sum(l => v(l, c))) >= 0.005m)
					{ Fail(reply, -2, name(x) + "的金额不等于下级科目之和！", ""); return; }
			if (Math.Abs(leaves.Sum(l => v(l, "debit_amt")) - leaves.Sum(l => v(l, "credit_amt"))) >= 0.005m)
				Fail(reply, -2, "会计期" + perd + "借方发生额合计不等于贷方发生额合计！", "");
		}

		// ---- ACAAI09 / ACAAI10: 100-row windows. Block 2 row 1 carries the next window (row_min,
		// row_max each + 100), for ACAAI09 also the sums of the page. These callers take flag 0 as an
		// error, so success is flag 1; block 2 is there on an error too.

		private static void Window(EIInfo request, EIInfo reply, List<Dictionary<string, string>> rows, string[] columns, bool sums)
		{
			int min = (int)Num(request.GetColVal(2, 1, "row_min")), max = (int)Num(request.GetColVal(2, 1, "row_max"));
			if (min < 1) min = 1;
			List<Dictionary<string, string>> page = rows.Skip(min - 1).Take(Math.Max(0, max - min + 1)).ToList();
			Rows(reply, columns, page);
			reply.AddNewBlock();
			reply.SetColVal(2, 1, "row_min", (min + 100).ToString(CultureInfo.InvariantCulture));
			reply.SetColVal(2, 1, "row_max", (max + 100).ToString(CultureInfo.InvariantCulture));
			if (sums)
				foreach (string c in BalanceOut)
					reply.SetColVal(2, 1, c, NumberText(page.Sum(p => Num(p[c]))));
			reply.sys_info.flag = 1;
		}

		private static void WindowError(EIInfo request, EIInfo reply, Exception e)
		{
			reply.blk_info = new[] { new EIInfo.blkinfo(), new EIInfo.blkinfo() };
			reply.SetColVal(2, 1, "row_min", request.GetColVal(2, 1, "row_min"));
			reply.SetColVal(2, 1, "row_max", request.GetColVal(2, 1, "row_max"));
			foreach (string c in BalanceOut) reply.SetColVal(2, 1, c, "0");
			reply.sys_info.flag = 0;
			reply.sys_info.sqlcode = -2;
			reply.sys_info.msg = "查询失败！" + e.Message;
		}

		private static readonly string[] Ai09Columns = { "account_title_code", "account_title_cname", "id_code", "id_desc", "debit_credit_start", "start_balance",
			"start_balance_foreign", "start_qty", "debit_amt", "debit_amt_foreign", "debit_qty", "credit_amt", "credit_amt_foreign", "credit_qty", "debit_credit_end",
			"end_balance", "end_balance_foreign", "end_qty" };

		// By holder: one row per account and holder code (a prefix of the code asked for), ordered by
		// account, then holder; posting_flag 1 with unposted, 0 posted only.
		static void acaai09_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			try
			{
				string company = Arg(request, "company_code"), from = Arg(request, "account_perd_from"), id = Arg(request, "id_code"), account = Arg(request, "account_title_code");
				Dictionary<string, string[]> chart = Chart(db, company);
				var rows = new List<Dictionary<string, string>>();
				foreach (var g in Ledger(db, company, Arg(request, "account_perd_to"), Arg(request, "posting_flag") == "1", false)
					.Where(e => e.Id != "" && e.Account.StartsWith(account, StringComparison.Ordinal) && e.Id.StartsWith(id, StringComparison.Ordinal))
					.GroupBy(e => new { e.Account, e.Id }).OrderBy(g => g.Key.Account, StringComparer.Ordinal).ThenBy(g => g.Key.Id, StringComparer.Ordinal))
				{
					Dictionary<string, string> row = Sums(g, from, "debit_credit_start", "debit_credit_end");
					if (row == null) continue;
					row["account_title_code"] = g.Key.Account;
					row["account_title_cname"] = Cname(chart, g.Key.Account);
					row["id_code"] = g.Key.Id;
					row["id_desc"] = g.Select(e => e.IdDesc).LastOrDefault(d => d != "") ?? "";
					rows.Add(row);
				}
				Window(request, reply, rows, Ai09Columns, true);
			}
			catch (SqliteException e) { WindowError(request, reply, e); }
		}

		// A row 1 value from the first block that has it (ACAAI10 names its filters in block 1 but
		// sets three of them after adding block 2, which then holds them).
		private static string Any(EIInfo request, string name)
		{
			return request.blk_info.Select(b => b.Get(1, name).Trim()).FirstOrDefault(v => v != "") ?? "";
		}

		// By reference: one row per reference, account and holder, ordered so; posting_flag 0 with
		// unposted, 1 posted only.
		static void acaai10_inq_n(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			try
			{
				string company = Any(request, "company_code"), from = Any(request, "account_perd_from"), refCode = Any(request, "ref_code"), account = Any(request, "account_title_code");
				Dictionary<string, string[]> chart = Chart(db, company);
				var rows = new List<Dictionary<string, string>>();
				foreach (var g in Ledger(db, company, Any(request, "account_perd_to"), Any(request, "posting_flag") == "0", true)
					.Where(e => e.Ref != "" && e.Account.StartsWith(account, StringComparison.Ordinal) && (refCode == "" || e.Ref == refCode))
					.GroupBy(e => new { e.Ref, e.Account, e.Id }).OrderBy(g => g.Key.Ref, StringComparer.Ordinal).ThenBy(g => g.Key.Account, StringComparer.Ordinal)
					.ThenBy(g => g.Key.Id, StringComparer.Ordinal))
				{
					Dictionary<string, string> row = Sums(g, from, "debit_credit_start", "debit_credit_end");
					if (row == null) continue;
					row["ref_code"] = g.Key.Ref;
					row["ref_desc"] = g.Select(e => e.RefDesc).LastOrDefault(d => d != "") ?? "";
					row["account_title_code"] = g.Key.Account;
					row["account_title_cname"] = Cname(chart, g.Key.Account);
					row["id_code"] = g.Key.Id;
					row["id_desc"] = g.Select(e => e.IdDesc).LastOrDefault(d => d != "") ?? "";
					rows.Add(row);
				}
				Window(request, reply, rows, new[] { "ref_code", "ref_desc" }.Concat(Ai09Columns).ToArray(), false);
			}
			catch (SqliteException e) { WindowError(request, reply, e); }
		}

		// ---- ACAAP60: the lines of the (not void) vouchers in a number range, summed by account code
		// cut to `length`, direction and currency, under the parent code, direction and currency.
		static void acaap60_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object> { { "@len", (long)Num(Arg(request, "length")) } };
			Where(where, args, "l.company_code = @", Arg(request, "company_code"));
			Where(where, args, "l.account_perd = @", Arg(request, "account_perd"));
			Where(where, args, "l.voucher_no >= @", Arg(request, "voucher_no_from"));
			Where(where, args, "l.voucher_no <= @", Arg(request, "voucher_no_to"));
			Where(where, args, "h.voucher_type_code = @", Arg(request, "voucher_type_code"));
			Where(where, args, "l.account_title_code like @ || '%'", Arg(request, "account_title_code"));
			Where(where, args, "l.debit_credit = @", Arg(request, "debit_credit"));
			Where(where, args, "coalesce(trim(l.currency_kind), '') = @", Arg(request, "currency_kind"));
			where.Add("length(l.account_title_code) >= @len and h.vchr_status <> '90'");
			Query(db, "select substr(l.account_title_code, 1, @len) as account_title_code, coalesce((select account_title_cname from tacaam2 a where a.company_code = l.company_code "
				+ "and a.account_title_code = substr(l.account_title_code, 1, @len)), ' ') as account_title_cname, "
				+ "total(case l.debit_credit when '1' then l.rmb_amt else 0 end) as debit_amt, total(case l.debit_credit when '2' then l.rmb_amt else 0 end) as credit_amt, "
				+ "total(case l.debit_credit when '1' then l.foreign_amt else 0 end) as debit_amt_foreign, total(case l.debit_credit when '2' then l.foreign_amt else 0 end) as credit_amt_foreign, "
				+ "total(case l.debit_credit when '1' then l.qty else 0 end) as debit_qty, total(case l.debit_credit when '2' then l.qty else 0 end) as credit_qty, "
				+ "l.debit_credit, coalesce(nullif(trim(l.currency_kind), ''), ' ') as currency_kind, ' ' as is_click, l.company_code, l.account_perd "
				+ "from tacaa08 l join tacaa07 h on h.company_code = l.company_code and h.account_perd = l.account_perd and h.voucher_no = l.voucher_no" + And(where)
				+ " group by 1, l.debit_credit, 10, l.company_code, l.account_perd order by 1, l.debit_credit, 10", args, reply);
		}

		// ---- Pickers. No master of holders or references exists: a type's codes are those kept in
		// the balances or used in vouchers under accounts of that type; type C (responsibility
		// centres) also lists tacaami's centres. param2 is a part of the description.

		static void acaapopy_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Codes(db, request, reply, "id", "tacaa05");
		}

		static void acaapopz_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Codes(db, request, reply, "ref", "tacaa06");
		}

		private static void Codes(SqliteConnection db, EIInfo request, EIInfo reply, string kind, string table)
		{
			string code = kind + "_code", desc = kind + "_desc";
			string accounts = "(select account_title_code from tacaam2 a where a.company_code = @c and a." + kind + "_code_type = @t)";
			string centres = kind == "id" ? " union all select resp_code, resp_name from tacaami where company_code = @c and @t = 'C'" : "";
			Query(db, "select code as id_code, max(name) as id_desc from (select " + code + " as code, " + desc + " as name from " + table + " where company_code = @c and account_title_code in "
				+ accounts + " union all select " + code + ", " + desc + " from tacaa08 where company_code = @c and account_title_code in " + accounts + centres + ") "
				+ "where trim(code) <> '' group by code having @d = '' or max(name) like '%' || @d || '%' order by code",
				new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@t", Arg(request, "id_code_type") }, { "@d", Arg(request, "param2") } }, reply);
		}

		// Voucher summaries (ACAAM10, and its picker ACAAPOP1): ledger and code exact, the text a
		// part; each filter from the first row that has it (ACAAM10 may send the code on row 2).
		static void acaama_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			EIInfo.blkinfo b = request.blk_info[0];
			Func<string, string> value = n => Enumerable.Range(1, b.Row).Select(r => b.Get(r, n).Trim()).FirstOrDefault(x => x != "") ?? "";
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "company_code = @", value("company_code"));
			Where(where, args, "voucher_desc_code = @", value("voucher_desc_code"));
			Where(where, args, "voucher_desc like '%' || @ || '%'", value("voucher_desc"));
			Query(db, "select company_code, voucher_desc_code, voucher_desc, update_by, update_time from tacaama" + And(where) + " order by company_code, voucher_desc_code", args, reply);
		}

		// Users (FORMSASOPOP01): the signed-in user and the users linked to a ledger are users; the
		// code and pinyin initials are prefixes, the name a part; the two flags match when sent.
		static void acamp04_user(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var now = new Dictionary<string, object> { { "@u", request.sys_info.userid ?? "" }, { "@n", request.sys_info.username ?? "" }, { "@t", DateTime.Now.ToString("yyyyMMddHHmmss") } };
			Execute(db, null, "insert or ignore into tacamp04 (user_code, user_name, active_check_flag, create_by, create_time) select @u, @n, 'Y', @u, @t where @u <> ''", now);
			Execute(db, null, "insert or ignore into tacamp04 (user_code, user_name, company_code, active_check_flag, create_by, create_time) "
				+ "select user_id, user_id, min(company_code), 'Y', @u, @t from tacaamk group by user_id", now);
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "user_code like @ || '%'", Arg(request, "user_code"));
			Where(where, args, "user_name like '%' || @ || '%'", Arg(request, "user_name"));
			Where(where, args, "user_name_py like @ || '%'", Arg(request, "user_name_py"));
			Where(where, args, "active_check_flag = @", Arg(request, "active_check_flag"));
			Where(where, args, "mode_check_flag = @", Arg(request, "mode_check_flag"));
			Query(db, "select user_code, user_name, user_name_py, dept_code, dept_name, company_code, post_name, sex, phone, email, active_check_flag, mode_check_flag, "
				+ "create_by, create_time, update_by from tacamp04" + And(where) + " order by user_code", args, reply);
		}
	}
}
