// Stand-in for the Tuxedo services of the report screens: voucher print (ACAAR01), balance sheet
// (ACAAR02), income statement (ACAAR03), the period's account summary (ACAAR04), tax report
// (ACAAR10) and the bank balance reconciliation (ACAARP25). Their replies are written to XML by
// the screens and read with the schemas src/AAR01.xsd, AAR02.xsd, AAR03.xsd, AAR10.xsd, AARP25.xsd;
// the blocks carry those columns in that order (ACAAR02/03 export blocks 2/3 by position).
// Figures come from posted vouchers (status 30) and opening balances, as ACAAI04 computes them;
// the voucher print takes every voucher of the period and number range that is not void (90).
// Line definitions (the code names none; the chart's first-level codes decide, first digit =
// class: 1 资产, 2 负债, 3 共同, 4 所有者权益, 5 成本, 6 损益):
//   balance sheet  one line per first-level account with data; left (资产) classes 1 and 5,
//                  debit balance positive; right (负债及所有者权益) every other class, credit balance
//                  positive, class 6 as one line 未结转损益; 年初数 = balance before the year's first
//                  period, 期末数 = at the end of the period; a last row holds both totals, which
//                  agree when the ledger's debits equal its credits. Rows a side lacks are blank
//                  with amounts 0 (the export parses every amount).
//   income statement  the period's (本月数) and year's (本年累计数) movements of each first-level
//                  class 6 account, revenue below 6400 (credit - debit), costs and expenses from
//                  6400 (debit - credit), with 营业收入合计, 成本费用合计, 利润总额; the profit
//                  carry-forward vouchers (proce_code ACAAP42) are left out. 补充资料: the profit
//                  carried forward by them (已结转本年利润) and the rest (未结转利润).
//   tax report     计税收入 = the income statement's revenue; then a line per tax rate of the
//                  ledger (tacaamh, ACAAM12): revenue x rate; then 应纳税额合计.
//   account summary (ACAAR04)  ACAAI04's rows of the one period, every level, posted only.
//   bank reconciliation (ACAAP25)  the bank's end balance of the period (tacaa33, ACAAP22), the
//                  book balance (the posted balance of the lines whose holder is the bank account
//                  number), their difference; block 2 the bank account (tacaamg).
// flag ALL (合并) adds up the ledgers the user may work in (tacaamk); ONE the ledger asked for.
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
		private static EIInfo Request(params string[] nameValues)
		{
			EIInfo ei = new EIInfo();
			for (int i = 0; i < nameValues.Length; i += 2)
			{
				ei.SetColName(1, i / 2 + 1, nameValues[i]);
				ei.SetColVal(1, 1, nameValues[i], nameValues[i + 1]);
			}
			return ei;
		}

		private static string LedgerName(SqliteConnection db, string company)
		{
			return Scalar(db, null, "select company_cname from tacaam1 where company_code = @c", new Dictionary<string, object> { { "@c", company } });
		}

		// The ledgers a report adds up: ALL = those the user may work in, else the one asked for.
		private static List<string> ReportLedgers(SqliteConnection db, EIInfo request)
		{
			string company = Arg(request, "company_code");
			if (Arg(request, "flag") != "ALL") return new List<string> { company };
			return Rows(db, null, "select company_code from tacaamk where user_id = @u order by company_code",
				new Dictionary<string, object> { { "@u", request.sys_info.userid } }).Select(r => r["company_code"]).ToList();
		}

		// Block 1 of ACAAR02/03: the period as text and the unit (ledger) name.
		private static bool ReportHeader(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd"), name = LedgerName(db, company);
			reply.SetColName(1, 1, "account_perd");
			reply.SetColName(1, 2, "company_cname");
			if (name != null && perd.Length == 6)
			{
				reply.SetColVal(1, 1, "account_perd", perd.Substring(0, 4) + "年" + perd.Substring(4, 2) + "月");
				reply.SetColVal(1, 1, "company_cname", Arg(request, "flag") == "ALL" ? name + "(合并)" : name);
			}
			return name != null;
		}

		private static decimal Signed(Dictionary<string, string> row, string amount, string direction)
		{
			return row[direction] == "2" ? -Num(row[amount]) : Num(row[amount]);
		}

		// ---- ACAAR02 balance sheet

		static void acaar02_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			bool known = ReportHeader(db, request, reply);
			string perd = Arg(request, "account_perd");
			reply.AddNewBlock();
			string[] columns = { "asset_item", "asset_line_no", "asset_begin_amt", "asset_end_amt", "liab_item", "liab_line_no", "liab_begin_amt", "liab_end_amt" };
			for (int c = 0; c < columns.Length; c++) reply.SetColName(2, c + 1, columns[c]);
			if (!known) { Fail(reply, 1403, "帐套" + Arg(request, "company_code") + "不存在！", ""); return; }
			// first-level code -> name, year-start and end balance (debit positive)
			var lines = new SortedDictionary<string, Tuple<string, decimal, decimal>>(StringComparer.Ordinal);
			foreach (string company in ReportLedgers(db, request))
				foreach (var row in Ai04Rows(db, Request("company_code", company, "account_perd_from", perd.Substring(0, 4) + "01", "account_perd_to", perd, "posting_flag", "1"),
					c => c.Length == 4))
				{
					string code = row["account_title_code"];
					Tuple<string, decimal, decimal> old;
					lines.TryGetValue(code, out old);
					lines[code] = Tuple.Create(old != null && old.Item1 != "" ? old.Item1 : row["account_title_cname"],
						(old == null ? 0 : old.Item2) + Signed(row, "start_balance", "debit_credit_1"), (old == null ? 0 : old.Item3) + Signed(row, "end_balance", "debit_credit_2"));
				}
			var left = lines.Where(l => l.Key[0] == '1' || l.Key[0] == '5').Select(l => new[] { l.Value.Item1 == "" ? l.Key : l.Value.Item1, NumberText(l.Value.Item2), NumberText(l.Value.Item3) }).ToList();
			var right = lines.Where(l => l.Key[0] != '1' && l.Key[0] != '5' && l.Key[0] != '6')
				.Select(l => new[] { l.Value.Item1 == "" ? l.Key : l.Value.Item1, NumberText(-l.Value.Item2), NumberText(-l.Value.Item3) }).ToList();
			var pl = lines.Where(l => l.Key[0] == '6').ToList();
			if (pl.Count > 0) right.Add(new[] { "未结转损益", NumberText(-pl.Sum(l => l.Value.Item2)), NumberText(-pl.Sum(l => l.Value.Item3)) });
			int rows = Math.Max(left.Count, right.Count);
			Func<List<string[]>, int, int, string[]> cell = (side, i, first) => i < side.Count
				? new[] { side[i][0], (first + i).ToString(CultureInfo.InvariantCulture), side[i][1], side[i][2] } : new[] { " ", " ", "0", "0" };
			for (int i = 0; i <= rows; i++)
			{
				string[] a = i < rows ? cell(left, i, 1) : new[] { "资产总计", (left.Count + 1).ToString(CultureInfo.InvariantCulture),
					NumberText(left.Sum(l => Num(l[1]))), NumberText(left.Sum(l => Num(l[2]))) };
				string[] b = i < rows ? cell(right, i, left.Count + 2) : new[] { "负债及所有者权益总计", (left.Count + right.Count + 2).ToString(CultureInfo.InvariantCulture),
					NumberText(right.Sum(l => Num(l[1]))), NumberText(right.Sum(l => Num(l[2]))) };
				string[] values = a.Concat(b).ToArray();
				for (int c = 0; c < columns.Length; c++) reply.SetColVal(2, i + 1, columns[c], values[c]);
			}
		}

		// ---- ACAAR03 income statement

		private static bool Revenue(string code) { return string.CompareOrdinal(code, "6400") < 0; }

		// Per first-level class 6 account: the period's and the year's movement (revenue credit -
		// debit, else debit - credit); carried = the carry-forward vouchers (ACAAP42), others not.
		private static SortedDictionary<string, decimal[]> ProfitLines(SqliteConnection db, IEnumerable<string> companies, string perd, bool carried)
		{
			var lines = new SortedDictionary<string, decimal[]>(StringComparer.Ordinal);
			string yearStart = perd.Substring(0, 4) + "01";
			foreach (string company in companies)
			{
				var carry = new HashSet<string>(Rows(db, null, "select account_perd || '/' || voucher_no as k from tacaa07 where company_code = @c and proce_code = 'ACAAP42'",
					new Dictionary<string, object> { { "@c", company } }).Select(r => r["k"]));
				foreach (Entry e in Ledger(db, company, perd, false, false))
				{
					if (e.Opening || e.Account.Length < 4 || e.Account[0] != '6' || string.CompareOrdinal(e.Perd, yearStart) < 0) continue;
					if (carry.Contains(e.Perd + "/" + e.No) != carried) continue;
					string code = e.Account.Substring(0, 4);
					decimal amt = Revenue(code) ? e.Credit - e.Debit : e.Debit - e.Credit;
					if (!lines.ContainsKey(code)) lines[code] = new decimal[2];
					if (e.Perd == perd) lines[code][0] += amt;
					lines[code][1] += amt;
				}
			}
			return lines;
		}

		private static decimal[] Profit(SortedDictionary<string, decimal[]> lines, int i)
		{
			return new[] { lines.Where(l => Revenue(l.Key)).Sum(l => l.Value[i]), lines.Where(l => !Revenue(l.Key)).Sum(l => l.Value[i]) };
		}

		static void acaar03_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			bool known = ReportHeader(db, request, reply);
			string perd = Arg(request, "account_perd");
			reply.AddNewBlock();
			string[] columns = { "item_name", "line_no", "month_amt", "year_amt" };
			for (int c = 0; c < columns.Length; c++) reply.SetColName(2, c + 1, columns[c]);
			reply.AddNewBlock();
			string[] supplement = { "item_name", "month_amt", "year_amt" };
			for (int c = 0; c < supplement.Length; c++) reply.SetColName(3, c + 1, supplement[c]);
			if (!known) { Fail(reply, 1403, "帐套" + Arg(request, "company_code") + "不存在！", ""); return; }
			List<string> companies = ReportLedgers(db, request);
			SortedDictionary<string, decimal[]> lines = ProfitLines(db, companies, perd, false);
			Dictionary<string, string[]> chart = Chart(db, Arg(request, "company_code"));
			var rows = new List<string[]>();
			foreach (bool revenue in new[] { true, false })
			{
				foreach (var l in lines.Where(l => Revenue(l.Key) == revenue))
					rows.Add(new[] { Cname(chart, l.Key) == "" ? l.Key : Cname(chart, l.Key), NumberText(l.Value[0]), NumberText(l.Value[1]) });
				rows.Add(new[] { revenue ? "营业收入合计" : "成本费用合计", NumberText(Profit(lines, 0)[revenue ? 0 : 1]), NumberText(Profit(lines, 1)[revenue ? 0 : 1]) });
			}
			decimal month = Profit(lines, 0)[0] - Profit(lines, 0)[1], year = Profit(lines, 1)[0] - Profit(lines, 1)[1];
			rows.Add(new[] { "利润总额", NumberText(month), NumberText(year) });
			for (int i = 0; i < rows.Count; i++)
			{
				reply.SetColVal(2, i + 1, "item_name", rows[i][0]);
				reply.SetColVal(2, i + 1, "line_no", (i + 1).ToString(CultureInfo.InvariantCulture));
				reply.SetColVal(2, i + 1, "month_amt", rows[i][1]);
				reply.SetColVal(2, i + 1, "year_amt", rows[i][2]);
			}
			// The carry-forward debits revenue and credits expenses: its signed profit is revenue's
			// debit minus the expenses' credit, i.e. minus the movements counted as above.
			SortedDictionary<string, decimal[]> carry = ProfitLines(db, companies, perd, true);
			decimal carriedMonth = Profit(carry, 0)[1] - Profit(carry, 0)[0], carriedYear = Profit(carry, 1)[1] - Profit(carry, 1)[0];
			string[][] extra = { new[] { "已结转本年利润", NumberText(carriedMonth), NumberText(carriedYear) }, new[] { "未结转利润", NumberText(month - carriedMonth), NumberText(year - carriedYear) } };
			for (int i = 0; i < extra.Length; i++)
				for (int c = 0; c < supplement.Length; c++)
					reply.SetColVal(3, i + 1, supplement[c], extra[i][c]);
		}

		// ---- ACAAR04 the period's account summary

		static void acaar04_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd"), name = LedgerName(db, company);
			reply.SetColName(1, 1, "company_code");
			reply.SetColName(1, 2, "company_cname");
			reply.SetColName(1, 3, "account_perd");
			reply.SetColVal(1, 1, "company_code", company);
			reply.SetColVal(1, 1, "company_cname", name ?? " ");
			reply.SetColVal(1, 1, "account_perd", perd);
			reply.AddNewBlock();
			Rows(reply, Ai04Columns, name == null ? new List<Dictionary<string, string>>()
				: Ai04Rows(db, Request("company_code", company, "account_perd_from", perd, "account_perd_to", perd, "posting_flag", "1"), c => true));
			if (name == null) Fail(reply, 1403, "帐套" + company + "不存在！", "");
		}

		// ---- ACAAR10 tax report

		static void acaar10_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd"), name = LedgerName(db, company);
			string[] columns = { "company_code", "company_cname", "account_perd", "item_name", "line_no", "month_amt", "year_amt" };
			for (int c = 0; c < columns.Length; c++) reply.SetColName(1, c + 1, columns[c]);
			if (name == null) { Fail(reply, 1403, "帐套" + company + "不存在！", ""); return; }
			SortedDictionary<string, decimal[]> lines = ProfitLines(db, new[] { company }, perd, false);
			decimal month = Profit(lines, 0)[0], year = Profit(lines, 1)[0];
			var rows = new List<string[]> { new[] { "计税收入", NumberText(month), NumberText(year) } };
			foreach (var rate in Rows(db, null, "select tax_rate_code, tax_rate_desc, tax_rate from tacaamh where company_code = @c order by tax_rate_code",
				new Dictionary<string, object> { { "@c", company } }))
			{
				decimal r = Num(rate["tax_rate"]);
				rows.Add(new[] { (rate["tax_rate_desc"].Trim() == "" ? rate["tax_rate_code"] : rate["tax_rate_desc"].Trim()) + "(" + rate["tax_rate"].Trim() + ")",
					NumberText(Math.Round(month * r, 2)), NumberText(Math.Round(year * r, 2)) });
			}
			rows.Add(new[] { "应纳税额合计", NumberText(rows.Skip(1).Sum(x => Num(x[1]))), NumberText(rows.Skip(1).Sum(x => Num(x[2]))) });
			for (int i = 0; i < rows.Count; i++)
			{
				string[] values = { company, name, perd, rows[i][0], (i + 1).ToString(CultureInfo.InvariantCulture), rows[i][1], rows[i][2] };
				for (int c = 0; c < columns.Length; c++) reply.SetColVal(1, i + 1, columns[c], values[c]);
			}
		}

		// ---- ACAAR01 voucher print: the lines of the period's vouchers in the number range

		static void acaar01_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd"), from = Arg(request, "voucher_no_from"), to = Arg(request, "voucher_no_to");
			string[] head = { "company_code", "company_cname", "account_perd", "voucher_no_from", "voucher_no_to", "user_name" };
			string[] values = { company, LedgerName(db, company) ?? " ", perd, from, to, request.sys_info.username };
			for (int c = 0; c < head.Length; c++)
			{
				reply.SetColName(1, c + 1, head[c]);
				reply.SetColVal(1, 1, head[c], values[c] == "" ? " " : values[c]);
			}
			var where = new List<string> { "h.company_code = @c", "h.account_perd = @p", "h.vchr_status <> '90'", "coalesce(h.del_flag, ' ') <> 'Y'" };
			var args = new Dictionary<string, object> { { "@c", company }, { "@p", perd } };
			Where(where, args, "h.voucher_no >= @", from);
			Where(where, args, "h.voucher_no <= @", to);
			var lines = Rows(db, null, "select h.company_code, h.account_perd, h.voucher_no, h.voucher_date, l.voucher_seq_no, l.account_title_code, "
				+ "coalesce(a.account_title_cname, ' ') as account_title_cname, l.add_desc, l.debit_credit, l.rmb_amt, l.currency_kind, l.crrn_rate, l.foreign_amt, l.qty, "
				+ "l.id_code, l.id_desc, l.ref_code, l.ref_desc, h.create_by from tacaa07 h join tacaa08 l on l.company_code = h.company_code and l.account_perd = h.account_perd "
				+ "and l.voucher_no = h.voucher_no left join tacaam2 a on a.company_code = l.company_code and a.account_title_code = l.account_title_code"
				+ And(where) + " order by h.voucher_no, l.voucher_seq_no", args);
			foreach (var l in lines)
			{
				decimal amt = Num(l["rmb_amt"]);
				l["rmb_amt"] = NumberText(amt);
				l["debit_amt"] = l["debit_credit"].Trim() == "1" ? NumberText(amt) : "0";
				l["credit_amt"] = l["debit_credit"].Trim() == "1" ? "0" : NumberText(amt);
			}
			reply.AddNewBlock();
			Rows(reply, new[] { "company_code", "account_perd", "voucher_no", "voucher_date", "voucher_seq_no", "account_title_code", "account_title_cname", "add_desc",
				"debit_credit", "rmb_amt", "debit_amt", "credit_amt", "currency_kind", "crrn_rate", "foreign_amt", "qty", "id_code", "id_desc", "ref_code", "ref_desc", "create_by" }, lines);
			if (lines.Count == 0) Fail(reply, 1403, "没有查询到凭证！", "");
		}

		// ---- ACAAP25 bank balance reconciliation of one bank account and period

		static void acaap25_rpt(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), code = Arg(request, "bank_account_code"), perd = Arg(request, "check_account_period");
			var key = new Dictionary<string, object> { { "@c", company }, { "@b", code }, { "@p", perd } };
			var bank = Rows(db, null, "select company_code, bank_account_code, bank_account, bank_name, bank_code, bank_address, account_name, currency_kind from tacaamg "
				+ "where company_code = @c and bank_account_code = @b", key);
			string[] head = { "company_code", "bank_account_code", "check_account_period", "currency_kind", "bank_account", "bank_name", "currency_cname", "company_cname" };
			string[] columns = head.Concat(new[] { "item_no", "item_desc", "bank_date", "add_desc", "amt", "balance" }).ToArray();
			for (int c = 0; c < columns.Length; c++) reply.SetColName(1, c + 1, columns[c]);
			if (bank.Count > 0)
			{
				string account = bank[0]["bank_account"].Trim();
				decimal statement = Num(Scalar(db, null, "select end_balance from tacaa33 where company_code = @c and bank_account_code = @b and check_account_perd = @p", key) ?? "0");
				decimal book = Ledger(db, company, perd, false, false).Where(e => e.Id == account && account != "").Sum(e => e.Amt);
				string end = DateTime.ParseExact(perd + "01", "yyyyMMdd", CultureInfo.InvariantCulture).AddMonths(1).AddDays(-1).ToString("yyyyMMdd");
				string[][] items = { new[] { "银行对帐单余额", NumberText(statement) }, new[] { "企业银行存款日记帐余额", NumberText(book) }, new[] { "差额", NumberText(statement - book) } };
				for (int i = 0; i < items.Length; i++)
				{
					foreach (string h in head) reply.SetColVal(1, i + 1, h, SpaceIfBlank(Arg(request, h)));
					reply.SetColVal(1, i + 1, "item_no", (i + 1).ToString(CultureInfo.InvariantCulture));
					reply.SetColVal(1, i + 1, "item_desc", items[i][0]);
					reply.SetColVal(1, i + 1, "bank_date", end);
					reply.SetColVal(1, i + 1, "add_desc", perd + "期末");
					reply.SetColVal(1, i + 1, "amt", items[i][1]);
					reply.SetColVal(1, i + 1, "balance", items[i][1]);
				}
			}
			reply.AddNewBlock();
			Rows(reply, new[] { "company_code", "bank_account_code", "bank_account", "bank_name", "bank_code", "bank_address", "account_name", "currency_kind" }, bank);
			if (bank.Count == 0) Fail(reply, 1403, "银行帐号" + code + "不存在！", "");
		}
	}
}
