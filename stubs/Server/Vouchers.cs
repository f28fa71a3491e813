// Stand-in for the Tuxedo services of the vouchers: headers in tacaa07, lines in tacaa08, statuses
// in tacaaml (10 录入, 20 审核, 30 记帐, 90 作废). Entry and paging (ACAAP11, ACAAP13), the voucher
// lists (ACAAP05, ACAAP06, ACAAP12, ACAAI08, ACAAI12), one voucher (ACAAI07), approval and its
// rollback (ACAAP05) and red reversal (ACAAP12). Written from what the callers send and read.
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
		// Debit-side total of a voucher's lines (h is its header).
		private const string AmtSum = "(select coalesce(round(sum(l.rmb_amt), 2), 0) from tacaa08 l where l.company_code = h.company_code and l.account_perd = h.account_perd"
			+ " and l.voucher_no = h.voucher_no and l.debit_credit = '1')";

		private const string HeaderColumns = "h.company_code, h.account_perd, h.voucher_no, h.voucher_date, h.voucher_type_code, h.system_id, h.proce_code, h.vchr_status, "
			+ "coalesce((select s.vchr_status_desc from tacaaml s where s.vchr_status = h.vchr_status), ' ') as vchr_status_desc, h.del_flag, h.voucher_affix_num, h.voucher_desc, "
			+ "coalesce((select c.charge_memb from tacaam1 c where c.company_code = h.company_code), ' ') as charge_memb, h.check_memb, h.posting_memb, h.pay_memb, "
			+ "h.input_voucher_id, h.input_voucher, h.order_no_bill, h.voucher_no_r, h.create_by, " + AmtSum + " as rmb_amt_sum";

		// Lines with the account's attributes (del_flag is the account's, as the entry screens check it).
		private const string LineColumns = "l.company_code, l.account_perd, l.voucher_no, l.voucher_seq_no, l.voucher_date, l.account_title_code, "
			+ "coalesce(a.account_title_cname, ' ') as account_title_cname, l.debit_credit, l.rmb_amt, l.add_desc, l.qty, coalesce(a.qty_flag, ' ') as qty_flag, l.qty_unit, "
			+ "l.currency_kind, l.crrn_rate, l.foreign_amt, l.id_code, l.id_desc, coalesce(a.id_code_type, ' ') as id_code_type, coalesce(a.id_code_desc, ' ') as id_code_desc, "
			+ "l.ref_code, l.ref_desc, coalesce(a.ref_code_type, ' ') as ref_code_type, coalesce(a.ref_code_desc, ' ') as ref_code_desc, a.ref_code_desc as reference_code_desc, "
			+ "coalesce(a.start_use_flag, ' ') as start_use_flag, coalesce(a.voucher_or_not_flag, ' ') as voucher_or_not_flag, coalesce(a.del_flag, ' ') as del_flag, l.resp_code, l.remark, a.account_title_ename, a.title_balance_flag "
			+ "from tacaa08 l left join tacaam2 a on a.company_code = l.company_code and a.account_title_code = l.account_title_code";

		static void acaaml_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Query(db, "select vchr_status, vchr_status_desc from tacaaml order by vchr_status", new Dictionary<string, object>(), reply);
		}

		// Account attributes for a voucher line: exact code, deleted or unused accounts included.
		static void acaapacc_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Query(db, "select account_title_cname, id_code_type, id_code_desc, ref_code_type, ref_code_desc, start_use_flag, currency_kind, qty_flag, qty_unit, "
				+ "voucher_or_not_flag, del_flag from tacaam2 where company_code = @c and account_title_code = @a",
				new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@a", Arg(request, "account_title_code") } }, reply);
		}

		// ---- Lists of voucher headers, filtered by whichever of these the caller sends (blank: any).

		private static void VoucherList(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "h.company_code = @", Arg(request, "company_code"));
			Where(where, args, "h.account_perd = @", Arg(request, "account_perd"));
			Where(where, args, "h.account_perd >= @", Arg(request, "account_perd_from"));
			Where(where, args, "h.account_perd <= @", Arg(request, "account_perd_to"));
			Where(where, args, "h.voucher_type_code = @", Arg(request, "voucher_type_code"));
			Where(where, args, "h.voucher_no >= @", Arg(request, "voucher_no_from"));
			Where(where, args, "h.voucher_no <= @", Arg(request, "voucher_no_to"));
			Where(where, args, "h.vchr_status = @", Arg(request, "vchr_status"));
			Where(where, args, "h.system_id = @", Arg(request, "system_id"));
			Where(where, args, "h.voucher_date >= @", Arg(request, "voucher_date_from"));
			Where(where, args, "h.voucher_date <= @", Arg(request, "voucher_date_to"));
			Where(where, args, "h.create_by = @", Arg(request, "create_by"));
			Query(db, "select " + HeaderColumns + " from tacaa07 h" + And(where) + " order by h.company_code, h.account_perd, h.voucher_no", args, reply);
		}

		static void acaa01_inq(SqliteConnection db, EIInfo request, EIInfo reply) { VoucherList(db, request, reply); }
		static void acaa01_inq_1(SqliteConnection db, EIInfo request, EIInfo reply) { VoucherList(db, request, reply); }
		static void acaa01_au_inq(SqliteConnection db, EIInfo request, EIInfo reply) { VoucherList(db, request, reply); }
		static void acaa01_au_inq2(SqliteConnection db, EIInfo request, EIInfo reply) { VoucherList(db, request, reply); }
		static void acaai08_inq(SqliteConnection db, EIInfo request, EIInfo reply) { VoucherList(db, request, reply); }

		// The lines of one voucher; unknown keys give no rows.
		static void acaa02_au_d_inq(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			Query(db, "select " + LineColumns + " where l.company_code = @c and l.account_perd = @p and l.voucher_no = @n order by l.voucher_seq_no",
				new Dictionary<string, object> { { "@c", Arg(request, "company_code") }, { "@p", Arg(request, "account_perd") }, { "@n", Arg(request, "voucher_no") } }, reply);
		}

		// ---- One voucher: block 1 its header, block 2 its lines. up_down_flag 0: the first from the
		// number on, 1: the one before it, 2: the one after it, 4: exactly it (the type filter then
		// does not apply). ACAAI07 sends 0 for exactly the number it has.

		private static void OneVoucher(SqliteConnection db, EIInfo request, EIInfo reply, bool exactOnZero)
		{
			string flag = Arg(request, "up_down_flag"), no = Arg(request, "voucher_no");
			var where = new List<string>();
			var args = new Dictionary<string, object>();
			Where(where, args, "h.company_code = @", Arg(request, "company_code"));
			Where(where, args, "h.account_perd = @", Arg(request, "account_perd"));
			if (flag != "4" && !(exactOnZero && flag == "0")) Where(where, args, "h.voucher_type_code = @", Arg(request, "voucher_type_code"));
			string order = " order by h.voucher_no";
			if (flag == "1") { Where(where, args, "h.voucher_no < @", no); order += " desc"; }
			else if (flag == "2") Where(where, args, "h.voucher_no > @", no);
			else if (flag == "4" || (exactOnZero && flag == "0" && no != "")) Where(where, args, "h.voucher_no = @", no);
			else Where(where, args, "h.voucher_no >= @", no);
			Query(db, "select " + HeaderColumns + " from tacaa07 h" + And(where) + order + " limit 1", args, reply);
			EIInfo lines = new EIInfo();
			if (reply.blk_info[0].Row > 0)
			{
				string s = reply.GetColVal(1, 1, "rmb_amt_sum");
				decimal sum;
				if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out sum) && sum == decimal.Truncate(sum))
					reply.SetColVal(1, "rmb_amt_sum", decimal.Truncate(sum).ToString(CultureInfo.InvariantCulture));
				Query(db, "select " + LineColumns + " where l.company_code = @c and l.account_perd = @p and l.voucher_no = @n order by l.voucher_seq_no",
					new Dictionary<string, object> { { "@c", reply.GetColVal(1, 1, "company_code") }, { "@p", reply.GetColVal(1, 1, "account_perd") },
						{ "@n", reply.GetColVal(1, 1, "voucher_no") } }, lines);
			}
			reply.AddNewBlock();
			reply.blk_info[1] = lines.blk_info[0];
		}

		static void acaap11_updown(SqliteConnection db, EIInfo request, EIInfo reply) { OneVoucher(db, request, reply, false); }
		static void acaai07_inq(SqliteConnection db, EIInfo request, EIInfo reply) { OneVoucher(db, request, reply, true); }

		// ---- Entry: save a new, copied or amended voucher; void one.

		private static decimal Num(string text)
		{
			decimal d;
			return decimal.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0m;
		}

		private static string Scalar(SqliteConnection db, SqliteTransaction tx, string sql, Dictionary<string, object> args)
		{
			using (SqliteCommand cmd = Command(db, tx, sql, args))
			{
				object v = cmd.ExecuteScalar();
				return v == null || v is DBNull ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
			}
		}

		// The entry screens' default date of a period: today in the current month, else the 25th of
		// a past period or the 1st of a future one.
		private static string DefaultDate(string perd)
		{
			string today = DateTime.Today.ToString("yyyyMMdd");
			return perd == today.Substring(0, 6) ? today : perd + (string.Compare(perd, today.Substring(0, 6)) < 0 ? "25" : "01");
		}

		// Next number of a type in a ledger and period: type code + 6 digits.
		private static string NextNo(SqliteConnection db, SqliteTransaction tx, string company, string perd, string type)
		{
			string max = Scalar(db, tx, "select max(voucher_no) from tacaa07 where company_code = @c and account_perd = @p and voucher_no like @t || '%' and length(voucher_no) = length(@t) + 6",
				new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@t", type } });
			int seq = max == null ? 0 : int.Parse(max.Substring(type.Length), CultureInfo.InvariantCulture);
			return type + (seq + 1).ToString("D6");
		}

		// The period must exist and be open.
		private static bool PeriodOpen(SqliteConnection db, SqliteTransaction tx, string company, string perd)
		{
			return Scalar(db, tx, "select account_perd_status from tacaam8 where company_code = @c and account_perd = @p",
				new Dictionary<string, object> { { "@c", company }, { "@p", perd } }) == "O";
		}

		private static string Status(SqliteConnection db, SqliteTransaction tx, string company, string perd, string no)
		{
			return Scalar(db, tx, "select vchr_status from tacaa07 where company_code = @c and account_perd = @p and voucher_no = @n",
				new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@n", no } });
		}

		// The request of ACAAP11/ACAAP13: header values on row 1 of block 1, the grid's lines (ticked)
		// in block 2.
		private static void SaveVoucher(SqliteConnection db, EIInfo request, EIInfo reply, bool amend)
		{
			EIInfo.blkinfo head = request.blk_info[0], lines = request.blk_info[request.blk_info.Length - 1];
			string company = head.Get(1, "company_code").Trim(), perd = head.Get(1, "account_perd").Trim(), type = head.Get(1, "voucher_type_code").Trim();
			var rows = Enumerable.Range(1, lines.Row).Where(r => TickedRow(lines, r)
				&& lines.Get(r, "account_title_code").Trim() != "").ToList();
			string no = amend ? head.Get(1, "voucher_no").Trim() : "";
			string date = head.Get(1, "voucher_date").Trim();
			if (date.Length != 8 || !date.StartsWith(perd)) date = DefaultDate(perd);
			string now = DateTime.Now.ToString("yyyyMMddHHmmss"), user = request.sys_info.userid;
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				var key = new Dictionary<string, object> { { "@c", company }, { "@p", perd } };
				if (!PeriodOpen(db, tx, company, perd)) { Fail(reply, -1, "会计期" + perd + "不存在或已关闭，不能保存凭证！", ""); return; }
				if (Scalar(db, tx, "select 1 from tacaam9 where company_code = @c and voucher_type_code = @t", new Dictionary<string, object> { { "@c", company }, { "@t", type } }) == null)
				{ Fail(reply, -1, "凭证分类代码" + type + "不存在！", ""); return; }
				if (rows.Count == 0) { Fail(reply, -1, "凭证没有明细，不能保存凭证！", ""); return; }
				decimal debit = rows.Where(r => lines.Get(r, "debit_credit").Trim() == "1").Sum(r => Num(lines.Get(r, "rmb_amt")));
				decimal credit = rows.Where(r => lines.Get(r, "debit_credit").Trim() == "2").Sum(r => Num(lines.Get(r, "rmb_amt")));
				if (Math.Abs(debit - credit) >= 0.005m) { Fail(reply, -1, "借贷金额不平衡，不能保存凭证！", ""); return; }
				foreach (int r in rows)
				{
					string acct = lines.Get(r, "account_title_code").Trim();
					if (Scalar(db, tx, "select 1 from tacaam2 where company_code = @c and account_title_code = @a and coalesce(del_flag, ' ') <> 'Y' and start_use_flag = 'Y' and voucher_or_not_flag = 'Y'",
						new Dictionary<string, object> { { "@c", company }, { "@a", acct } }) == null)
					{ Fail(reply, -1, "科目代码" + acct + "不存在或不能在凭证中录入！", ""); return; }
				}
				string created = now, creator = head.Get(1, "create_by").Trim() == "" ? user : head.Get(1, "create_by").Trim();
				if (amend)
				{
					string status = Status(db, tx, company, perd, no);
					if (status == null) { Fail(reply, 1403, "没有找到凭证" + no + "！", ""); return; }
					if (status != "10" && status != "00") { Fail(reply, -1, "凭证状态不为录入状态，不能修改凭证！", ""); return; }
					key["@n"] = no;
					created = Scalar(db, tx, "select create_time from tacaa07 where company_code = @c and account_perd = @p and voucher_no = @n", key);
					Execute(db, tx, "update tacaa07 set voucher_date = @d, voucher_type_code = @t, voucher_affix_num = @a, order_no_bill = @o, update_by = @u, update_time = @now "
						+ "where company_code = @c and account_perd = @p and voucher_no = @n",
						new Dictionary<string, object>(key) { { "@d", date }, { "@t", type }, { "@a", head.Get(1, "voucher_affix_num").Trim() }, { "@o", head.Get(1, "order_no_bill").Trim() },
							{ "@u", user }, { "@now", now } });
					Execute(db, tx, "delete from tacaa08 where company_code = @c and account_perd = @p and voucher_no = @n", key);
				}
				else
				{
					no = NextNo(db, tx, company, perd, type);
					key["@n"] = no;
					Execute(db, tx, "insert into tacaa07 (company_code, account_perd, voucher_no, voucher_date, voucher_type_code, account_year, system_id, proce_code, vchr_status, "
						+ "del_flag, voucher_affix_num, voucher_desc, input_voucher_id, input_voucher, order_no_bill, create_by, create_time, update_by, update_time) "
						+ "values (@c, @p, @n, @d, @t, @y, @s, @pc, '10', ' ', @a, @desc, @iid, @in, @o, @u, @now, @u, @now)",
						new Dictionary<string, object>(key) { { "@d", date }, { "@t", type }, { "@y", perd.Length >= 4 ? perd.Substring(0, 4) : perd },
							{ "@s", head.Get(1, "system_id").Trim() }, { "@pc", head.Get(1, "proce_code").Trim() }, { "@a", head.Get(1, "voucher_affix_num").Trim() },
							{ "@desc", head.Get(1, "voucher_desc").Trim() == "" ? " " : head.Get(1, "voucher_desc").Trim() }, { "@iid", head.Get(1, "input_voucher_id").Trim() },
							{ "@in", head.Get(1, "input_voucher").Trim() }, { "@o", head.Get(1, "order_no_bill").Trim() }, { "@u", creator }, { "@now", now } });
				}
				int seq = 0;
				foreach (int r in rows)
				{
					var line = new Dictionary<string, object>(key) { { "@seq", ++seq }, { "@d", date }, { "@t", type }, { "@u", user }, { "@ct", created ?? now }, { "@now", now } };
					foreach (string c in new[] { "account_title_code", "debit_credit", "add_desc", "qty_unit", "currency_kind", "id_code", "id_code_type", "id_desc",
						"ref_code", "ref_code_type", "ref_desc", "resp_code", "remark" })
						line["@" + c] = lines.Get(r, c).Trim() == "" ? " " : lines.Get(r, c).Trim();
					foreach (string c in new[] { "rmb_amt", "qty", "crrn_rate", "foreign_amt" })
						line["@" + c] = Num(lines.Get(r, c));
					Execute(db, tx, "insert into tacaa08 (company_code, account_perd, voucher_no, voucher_seq_no, voucher_date, account_title_code, debit_credit, rmb_amt, add_desc, "
						+ "qty, qty_unit, currency_kind, crrn_rate, foreign_amt, id_code, id_code_type, id_desc, ref_code, ref_code_type, ref_desc, resp_code, remark, "
						+ "voucher_type_code, system_id, proce_code, del_flag, create_by, create_time, update_by, update_time) "
						+ "select @c, @p, @n, @seq, @d, @account_title_code, @debit_credit, @rmb_amt, @add_desc, @qty, @qty_unit, @currency_kind, @crrn_rate, @foreign_amt, "
						+ "@id_code, @id_code_type, @id_desc, @ref_code, @ref_code_type, @ref_desc, @resp_code, @remark, @t, system_id, proce_code, ' ', create_by, @ct, @u, @now "
						+ "from tacaa07 where company_code = @c and account_perd = @p and voucher_no = @n", line);
				}
				tx.Commit();
			}
			reply.SetColName(1, "voucher_no");
			reply.SetColName(2, "voucher_date");
			reply.SetColVal(1, "voucher_no", no);
			reply.SetColVal(1, "voucher_date", date);
		}

		static void acaap11_ins(SqliteConnection db, EIInfo request, EIInfo reply) { SaveVoucher(db, request, reply, false); }
		static void acaap11_upd(SqliteConnection db, EIInfo request, EIInfo reply) { SaveVoucher(db, request, reply, true); }
		static void acaap13_ins(SqliteConnection db, EIInfo request, EIInfo reply) { SaveVoucher(db, request, reply, false); }
		static void acaap13_upd2(SqliteConnection db, EIInfo request, EIInfo reply) { SaveVoucher(db, request, reply, true); }

		// Voiding keeps the voucher: status 90 and del_flag Y.
		private static void VoidVoucher(SqliteConnection db, EIInfo request, EIInfo reply)
		{
			string company = Arg(request, "company_code"), perd = Arg(request, "account_perd"), no = Arg(request, "voucher_no");
			string status = Status(db, null, company, perd, no);
			if (status == null) { Fail(reply, 1403, "没有找到凭证" + no + "！", ""); return; }
			if (status != "10" && status != "00") { Fail(reply, -1, "凭证已审核/记帐，不能作废！", ""); return; }
			Execute(db, null, "update tacaa07 set vchr_status = '90', del_flag = 'Y', update_by = @u, update_time = @t where company_code = @c and account_perd = @p and voucher_no = @n",
				new Dictionary<string, object> { { "@u", request.sys_info.userid }, { "@t", DateTime.Now.ToString("yyyyMMddHHmmss") }, { "@c", company }, { "@p", perd }, { "@n", no } });
		}

		static void acaap11_del(SqliteConnection db, EIInfo request, EIInfo reply) { VoidVoucher(db, request, reply); }
		static void acaap13_del(SqliteConnection db, EIInfo request, EIInfo reply) { VoidVoucher(db, request, reply); }

		// ---- Approval (10/00 -> 20) and its rollback (20 -> 10): every row of block 1, all or none.

		private static void Approve(SqliteConnection db, EIInfo request, EIInfo reply, bool rollback)
		{
			EIInfo.blkinfo block = request.blk_info[0];
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				for (int r = 1; r <= block.Row; r++)
				{
					string company = block.Get(r, "company_code").Trim(), perd = block.Get(r, "account_perd").Trim(), no = block.Get(r, "voucher_no").Trim();
					string status = Status(db, tx, company, perd, no);
					if (rollback ? status != "20" : status != "10" && status != "00")
					{
						Fail(reply, -1, "凭证" + no + (rollback ? "状态不为审核，不能审核回退" : "状态不为录入，不能审核"), "");
						return;
					}
					Execute(db, tx, "update tacaa07 set vchr_status = @s, check_memb = @m, update_by = @u, update_time = @t where company_code = @c and account_perd = @p and voucher_no = @n",
						new Dictionary<string, object> { { "@s", rollback ? "10" : "20" }, { "@m", rollback ? " " : request.sys_info.username }, { "@u", request.sys_info.userid },
							{ "@t", DateTime.Now.ToString("yyyyMMddHHmmss") }, { "@c", company }, { "@p", perd }, { "@n", no } });
				}
				tx.Commit();
			}
		}

		static void acaa01_au_upd(SqliteConnection db, EIInfo request, EIInfo reply) { Approve(db, request, reply, false); }
		static void acaa01_au_c_upd(SqliteConnection db, EIInfo request, EIInfo reply) { Approve(db, request, reply, true); }

		// ---- Red reversal: each ticked posted voucher gets a new voucher in the open red period
		// with the same lines, amounts negated; voucher_no_r names the voucher it reverses.

		private static void RedReverse(SqliteConnection db, EIInfo request, EIInfo reply, bool one)
		{
			EIInfo.blkinfo block = request.blk_info[0];
			string company = Arg(request, "company_code"), red = Arg(request, "account_perd_red");
			var ticked = Enumerable.Range(1, block.Row).Where(r => TickedRow(block, r)).ToList();
			if (ticked.Count == 0 || (one && ticked.Count > 1)) { Fail(reply, -1, one ? "只能选择一条记录,请修正!" : "请勾选记录!", ""); return; }
			string date = DefaultDate(red), now = DateTime.Now.ToString("yyyyMMddHHmmss"), user = request.sys_info.userid;
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				if (!PeriodOpen(db, tx, company, red)) { Fail(reply, -1, "红冲会计期" + red + "不存在或已关闭！", ""); return; }
				foreach (int r in ticked)
				{
					string perd = block.Get(r, "account_perd").Trim(), no = block.Get(r, "voucher_no").Trim(), desc = "冲销" + perd + "期" + no + "号凭证";
					var src = new Dictionary<string, object> { { "@c", company }, { "@p", perd }, { "@n", no } };
					if (Status(db, tx, company, perd, no) != "30") { Fail(reply, -1, "凭证" + no + "未记帐，不能红冲！", ""); return; }
					if (Scalar(db, tx, "select 1 from tacaa07 where company_code = @c and proce_code = 'ACAAP12' and voucher_no_r = @n and voucher_desc = @d",
						new Dictionary<string, object> { { "@c", company }, { "@n", no }, { "@d", desc } }) != null)
					{ Fail(reply, -1, "凭证" + no + "已红冲，不能重复红冲！", ""); return; }
					string type = Scalar(db, tx, "select voucher_type_code from tacaa07 where company_code = @c and account_perd = @p and voucher_no = @n", src);
					string newNo = NextNo(db, tx, company, red, type);
					var dst = new Dictionary<string, object>(src) { { "@rp", red }, { "@rn", newNo }, { "@d", date }, { "@desc", desc }, { "@u", user },
						{ "@un", request.sys_info.username }, { "@now", now } };
					Execute(db, tx, "insert into tacaa07 (company_code, account_perd, voucher_no, voucher_date, voucher_type_code, account_year, system_id, proce_code, vchr_status, "
						+ "del_flag, voucher_affix_num, voucher_desc, input_voucher_id, input_voucher, voucher_no_r, create_by, create_time, update_by, update_time) "
						+ "select company_code, @rp, @rn, @d, voucher_type_code, substr(@rp, 1, 4), 'ACAA', 'ACAAP12', '10', ' ', voucher_affix_num, @desc, @u, @un, voucher_no, "
						+ "@u, @now, @u, @now from tacaa07 where company_code = @c and account_perd = @p and voucher_no = @n", dst);
					Execute(db, tx, "insert into tacaa08 (company_code, account_perd, voucher_no, voucher_seq_no, voucher_date, account_title_code, debit_credit, rmb_amt, add_desc, "
						+ "qty, qty_unit, currency_kind, crrn_rate, foreign_amt, id_code, id_code_type, id_desc, ref_code, ref_code_type, ref_desc, resp_code, remark, "
						+ "voucher_type_code, system_id, proce_code, del_flag, create_by, create_time, update_by, update_time) "
						+ "select company_code, @rp, @rn, voucher_seq_no, @d, account_title_code, debit_credit, -rmb_amt, add_desc, -qty, qty_unit, currency_kind, crrn_rate, "
						+ "-foreign_amt, id_code, id_code_type, id_desc, ref_code, ref_code_type, ref_desc, resp_code, remark, voucher_type_code, 'ACAA', 'ACAAP12', ' ', "
						+ "@u, @now, @u, @now from tacaa08 where company_code = @c and account_perd = @p and voucher_no = @n", dst);
					if (one)
						Query(db, "select h.voucher_date, h.voucher_no, h.voucher_desc, " + AmtSum + " as rmb_amt_sum from tacaa07 h "
							+ "where h.company_code = @c and h.account_perd = @rp and h.voucher_no = @rn", new Dictionary<string, object> { { "@c", company }, { "@rp", red }, { "@rn", newNo } }, reply);
				}
				tx.Commit();
			}
		}

		static void acaa01_hc(SqliteConnection db, EIInfo request, EIInfo reply) { RedReverse(db, request, reply, true); }
		static void acaa01_hc_all(SqliteConnection db, EIInfo request, EIInfo reply) { RedReverse(db, request, reply, false); }
	}
}
