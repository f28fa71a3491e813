// Stand-in for the Tuxedo server that every screen calls: it does each service's work on a local
// SQLite file, created from schema.sql when missing. Dispatch by service name:
//   acapdynsql / acapdynsql1  run the SELECT in column code_class / sql, rows back as block 1;
//   a service with its own handler: a method of this class named as the service, taking
//     (SqliteConnection db, EIInfo request, EIInfo reply);
//   <stem>_inq|_ins|_upd|_del the generic maintenance rule on table t<stem> (see Maintain);
//   anything else answers flag -1 with a message naming it.
// Reply: flag = sqlcode = 0 on success; a duplicate key gives sqlcode -1; msg and sqlmes carry
// the error. Values go out as text, a null as " ".
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using EI;
using Mono.Data.Sqlite;

namespace Server
{
	public static partial class Services
	{
		public static string DatabaseFile = "ac.db";

		// Tables whose name is not t<stem>.
		private static readonly Dictionary<string, string> Tables = new Dictionary<string, string> { { "acaam01", "tacaam1" } };

		public static EIInfo Call(string name, EIInfo request)
		{
			EIInfo reply = new EIInfo();
			try
			{
				using (SqliteConnection db = Open())
				{
					Match m = Regex.Match(name, "^(\\w+)_(inq|ins|upd|del)$");
					MethodInfo handler = typeof(Services).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);
					if (handler != null)
						handler.Invoke(null, new object[] { db, request, reply });
					else if (name == "acapdynsql" || name == "acapdynsql1")
						DynSql(db, request.GetColVal(1, 1, name == "acapdynsql" ? "code_class" : "sql"), reply);
					else if (m.Success && Columns(db, Table(m.Groups[1].Value)).Count > 0)
						Maintain(db, Table(m.Groups[1].Value), m.Groups[2].Value, request, reply);
					else
						Fail(reply, -2, "服务 " + name + " 不存在", "");
				}
			}
			catch (Exception e) when (e is SqliteException || e.InnerException is SqliteException)
			{
				string text = (e as SqliteException ?? e.InnerException).Message;
				bool duplicate = text.Contains("UNIQUE");
				Fail(reply, duplicate ? -1 : -2, duplicate ? "违反唯一性约束,记录已存在" : "数据库操作失败", text);
			}
			return reply;
		}

		private static SqliteConnection Open()
		{
			bool create = !File.Exists(DatabaseFile);
			SqliteConnection db = new SqliteConnection("Data Source=" + DatabaseFile + ";Version=3");
			db.Open();
			if (create)
				using (StreamReader schema = new StreamReader(typeof(Services).Assembly.GetManifestResourceStream("schema.sql")))
					Execute(db, null, schema.ReadToEnd());
			return db;
		}

		private static string Table(string stem)
		{
			string table;
			return Tables.TryGetValue(stem, out table) ? table : "t" + stem;
		}

		internal static void Fail(EIInfo reply, int sqlcode, string msg, string sqlmes)
		{
			reply.sys_info.flag = -1;
			reply.sys_info.sqlcode = sqlcode;
			reply.sys_info.msg = msg;
			reply.sys_info.sqlmes = sqlmes;
		}

		private static void DynSql(SqliteConnection db, string sql, EIInfo reply)
		{
			if (!sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
			{
				Fail(reply, -2, "只能执行查询语句", "");
				return;
			}
			// A full-width space (U+3000) in the client's SQL is a space to the database.
			Query(db, sql.Replace('\u3000', ' '), new Dictionary<string, object>(), reply);
		}

		// Block 1 of the reply gets the rows, under the result's column names in lower case.
		internal static void Query(SqliteConnection db, string sql, Dictionary<string, object> args, EIInfo reply)
		{
			using (SqliteCommand cmd = Command(db, null, sql, args))
			using (IDataReader r = cmd.ExecuteReader())
			{
				for (int c = 0; c < r.FieldCount; c++)
					reply.SetColName(c + 1, r.GetName(c).ToLowerInvariant());
				for (int row = 1; r.Read(); row++)
					for (int c = 0; c < r.FieldCount; c++)
						reply.SetColVal(row, r.GetName(c).ToLowerInvariant(), r.IsDBNull(c) ? " " : Convert.ToString(r.GetValue(c), CultureInfo.InvariantCulture));
			}
		}

		// The generic rule for a maintenance service on one table:
		//   inq  rows filtered by the request's non-blank columns of row 1, x_from / x_to as a range on x;
		//   ins, upd, del  the ticked rows of block 1 (check_option), by the table's primary key, all
		//   or none. A value a row leaves blank comes from row 1 of a later block (the ledger sent
		//   once); update_by/update_time (and create_by/create_time on insert) are the caller and now.
		internal static void Maintain(SqliteConnection db, string table, string op, EIInfo request, EIInfo reply)
		{
			List<string> columns = Columns(db, table).Keys.ToList();
			List<string> key = Columns(db, table).Where(c => c.Value).Select(c => c.Key).ToList();
			EIInfo.blkinfo block = request.blk_info[0];
			var args = new Dictionary<string, object>();
			if (op == "inq")
			{
				var where = new List<string>();
				foreach (string name in block.names.Select(n => n.ToLowerInvariant()))
				{
					string value = block.Get(1, name).Trim(), column = Regex.Replace(name, "_(from|to)$", "");
					if (value == "" || !columns.Contains(column)) continue;
					args["@p" + args.Count] = value;
					where.Add(column + (column == name ? " = " : name.EndsWith("_from") ? " >= " : " <= ") + "@p" + (args.Count - 1));
				}
				Query(db, "select " + string.Join(", ", columns) + " from " + table
					+ (where.Count > 0 ? " where " + string.Join(" and ", where) : "") + " order by " + string.Join(", ", key), args, reply);
				return;
			}
			string now = DateTime.Now.ToString("yyyyMMddHHmmss");
			WriteTicked(db, table, key, op, request, reply, r =>
			{
				var values = new Dictionary<string, object>();
				foreach (string c in columns)
				{
					string v = Merged(request, r, c);
					if (c == "update_by" || (c == "create_by" && op == "ins" && v == null)) v = request.sys_info.userid;
					if (c == "update_time" || (c == "create_time" && op == "ins" && v == null)) v = now;
					if (v != null || block.names.Contains(c, StringComparer.OrdinalIgnoreCase) || c.StartsWith("update_"))
						values["@" + c] = v;
				}
				return values;
			});
		}

		// Column c of row r of block 1, or where blank, the first value the later blocks' first rows
		// (a screen's header fields) give; null when none does.
		internal static string Merged(EIInfo request, int r, string c)
		{
			return new[] { request.blk_info[0].Get(r, c) }.Concat(request.blk_info.Skip(1).Select(b => b.Get(1, c)))
				.Select(x => x.Trim()).FirstOrDefault(x => x != "");
		}

		// Writes each ticked row of block 1 (ins, upd or del by the table's primary key, key) with the
		// parameters rowValues(r) gives for it; all or none, and none found is an error.
		internal static void WriteTicked(SqliteConnection db, string table, List<string> key, string op, EIInfo request, EIInfo reply, Func<int, Dictionary<string, object>> rowValues)
		{
			EIInfo.blkinfo block = request.blk_info[0];
			int done = 0;
			using (SqliteTransaction tx = db.BeginTransaction())
			{
				for (int r = 1; r <= block.Row; r++)
				{
					if (!TickedRow(block, r)) continue;
					Dictionary<string, object> values = rowValues(r);
					string match = string.Join(" and ", key.Select(c => c + " = @" + c));
					string sql = op == "ins"
						? "insert into " + table + " (" + string.Join(", ", values.Keys.Select(k => k.Substring(1))) + ") values (" + string.Join(", ", values.Keys) + ")"
						: op == "upd"
						? "update " + table + " set " + string.Join(", ", values.Keys.Select(k => k.Substring(1)).Except(key).Select(c => c + " = @" + c)) + " where " + match
						: "delete from " + table + " where " + match;
					done += Execute(db, tx, sql, values);
				}
				if (done == 0)
				{
					Fail(reply, 1403, "没有找到要处理的记录", "");
					return;
				}
				tx.Commit();
			}
		}

		// Whether row r of a grid block is ticked (check_option "True", true, 1 or Y).
		internal static bool TickedRow(EIInfo.blkinfo block, int r)
		{
			return Regex.IsMatch(block.Get(r, "check_option").Trim(), "^(True|true|1|Y)$");
		}

		// The table's columns, each with whether it is part of the primary key.
		internal static Dictionary<string, bool> Columns(SqliteConnection db, string table)
		{
			var columns = new Dictionary<string, bool>();
			using (SqliteCommand cmd = Command(db, null, "select name, pk from pragma_table_info(@t)", new Dictionary<string, object> { { "@t", table } }))
			using (IDataReader r = cmd.ExecuteReader())
				while (r.Read())
					columns[r.GetString(0).ToLowerInvariant()] = r.GetInt64(1) > 0;
			return columns;
		}

		internal static int Execute(SqliteConnection db, SqliteTransaction tx, string sql, Dictionary<string, object> args = null)
		{
			using (SqliteCommand cmd = Command(db, tx, sql, args ?? new Dictionary<string, object>()))
				return cmd.ExecuteNonQuery();
		}

		internal static SqliteCommand Command(SqliteConnection db, SqliteTransaction tx, string sql, Dictionary<string, object> args)
		{
			SqliteCommand cmd = new SqliteCommand(sql, db, tx);
			foreach (var a in args)
				cmd.Parameters.AddWithValue(a.Key, a.Value ?? DBNull.Value);
			return cmd;
		}
	}
}
