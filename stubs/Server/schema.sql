-- Stand-in for the database behind the Tuxedo server: the tables the client's SQL and services
-- name, with the columns the client sends and reads. Created when the database file is missing.

-- ledgers (帐套)
CREATE TABLE tacaam1 (
  company_code  TEXT PRIMARY KEY,
  company_cname TEXT,
  company_ename TEXT,
  charge_memb   TEXT,
  create_by     TEXT,
  update_by     TEXT,
  update_time   TEXT
);

-- which user may work in which ledger; every ledger list of the client filters on it
CREATE TABLE tacaamk (
  user_id      TEXT,
  company_code TEXT,
  update_time  TEXT,
  PRIMARY KEY (user_id, company_code)
);

-- the user who creates a ledger may work in it
CREATE TRIGGER tacaam1_creator AFTER INSERT ON tacaam1
BEGIN
  INSERT OR IGNORE INTO tacaamk (user_id, company_code, update_time)
  VALUES (NEW.create_by, NEW.company_code, NEW.update_time);
END;

-- accounting periods (会计期); account_perd_status C = 关闭, O = 开启
CREATE TABLE tacaam8 (
  company_code        TEXT,
  account_perd        TEXT,
  account_year        TEXT,
  acc_perd_sta_date   TEXT,
  acc_perd_end_date   TEXT,
  account_perd_status TEXT,
  PRIMARY KEY (company_code, account_perd)
);

-- ACAAM02, ACAAM04, ACAAM05, ACAAM06, ACAAM07, ACAAM09 (TypeAndCurrencyTables)
-- departments and responsibility centres; fee_flag J = 基本, F = 辅助
CREATE TABLE tacaami (
  company_code TEXT,
  dept_l1_code TEXT,
  dept_l1_name TEXT,
  resp_code    TEXT,
  resp_name    TEXT,
  dept_l2_code TEXT,
  dept_l2_name TEXT,
  fee_flag     TEXT,
  create_by    TEXT,
  create_time  TEXT,
  update_by    TEXT,
  update_time  TEXT,
  PRIMARY KEY (company_code, dept_l1_code, resp_code)
);

-- holder-code types (户号类型)
CREATE TABLE tacaam3 (
  company_code   TEXT,
  id_code_type   TEXT,
  id_code_desc   TEXT,
  id_code_bits   TEXT,
  id_code_origin TEXT,
  create_by      TEXT,
  create_time    TEXT,
  update_by      TEXT,
  update_time    TEXT,
  PRIMARY KEY (company_code, id_code_type)
);

-- reference-code types (参号类型)
CREATE TABLE tacaam4 (
  company_code  TEXT,
  ref_type      TEXT,
  ref_type_desc TEXT,
  ref_type_bits TEXT,
  create_by     TEXT,
  create_time   TEXT,
  update_by     TEXT,
  update_time   TEXT,
  PRIMARY KEY (company_code, ref_type)
);

-- currencies (币种); 11 is the base currency RMB
CREATE TABLE tacaam5 (
  company_code   TEXT,
  currency_kind  TEXT,
  currency_cname TEXT,
  curr_unit      TEXT,
  create_by      TEXT,
  create_time    TEXT,
  update_by      TEXT,
  update_time    TEXT,
  PRIMARY KEY (company_code, currency_kind)
);

-- exchange rates per ledger, currency and period; jz_flag Y once the month's exchange
-- difference is carried forward
CREATE TABLE tacaam6 (
  account_perd   TEXT,
  company_code   TEXT,
  currency_kind  TEXT,
  currency_cname TEXT,
  start_rate     TEXT,
  adjust_rate    TEXT,
  jz_flag        TEXT,
  create_by      TEXT,
  create_time    TEXT,
  update_by      TEXT,
  update_time    TEXT,
  PRIMARY KEY (account_perd, company_code, currency_kind)
);

-- voucher types (凭证分类)
CREATE TABLE tacaam9 (
  company_code      TEXT,
  voucher_type_code TEXT,
  voucher_type_desc TEXT,
  create_by         TEXT,
  create_time       TEXT,
  update_by         TEXT,
  update_time       TEXT,
  PRIMARY KEY (company_code, voucher_type_code)
);

-- FormACAAM10, FormACAAM11, FormACAAM12, FormACAAM25, FormACAAM27, FormACAAP09, FormACAAP22
-- standard voucher summaries (凭证摘要, FormACAAM10)
CREATE TABLE tacaama (
  company_code      TEXT,
  voucher_desc_code TEXT,
  voucher_desc      TEXT,
  update_by         TEXT,
  update_time       TEXT,
  PRIMARY KEY (company_code, voucher_desc_code)
);

-- bank accounts (银行帐号, FormACAAM11)
CREATE TABLE tacaamg (
  company_code      TEXT,
  bank_account_code TEXT,
  bank_account      TEXT,
  bank_name         TEXT,
  bank_code         TEXT,
  bank_address      TEXT,
  account_name      TEXT,
  currency_kind     TEXT,
  create_by         TEXT,
  create_time       TEXT,
  update_by         TEXT,
  update_time       TEXT,
  PRIMARY KEY (company_code, bank_account_code)
);

-- tax rates (税率, FormACAAM12)
CREATE TABLE tacaamh (
  company_code  TEXT,
  tax_rate_code TEXT,
  tax_rate_desc TEXT,
  tax_rate      TEXT,
  update_by     TEXT,
  update_time   TEXT,
  PRIMARY KEY (company_code, tax_rate_code)
);

-- land codes (土地编码, FormACAAM25); ground_area in square metres
CREATE TABLE tacaamq (
  company_code      TEXT,
  ground_code       TEXT,
  ground_area       TEXT,
  ground_date_start TEXT,
  ground_date_end   TEXT,
  update_by         TEXT,
  update_time       TEXT,
  PRIMARY KEY (company_code, ground_code)
);

-- HR departments and their responsibility centres (FormACAAM27; FormACAAP62 joins dept_c)
CREATE TABLE tacaad1 (
  company_code TEXT,
  dept_c       TEXT,
  dept_name    TEXT,
  resp_code    TEXT,
  resp_name    TEXT,
  create_by    TEXT,
  create_time  TEXT,
  update_by    TEXT,
  update_time  TEXT,
  PRIMARY KEY (company_code, dept_c)
);

-- the per-ledger list FormACAAP09 shows (acaa96_inq); no screen maintains it
CREATE TABLE tacaa96 (
  company_code TEXT,
  data_code    TEXT,
  data_cname   TEXT,
  data_value   TEXT,
  remark       TEXT,
  create_by    TEXT,
  update_by    TEXT,
  update_time  TEXT,
  PRIMARY KEY (company_code, data_code)
);

-- bank opening and closing balances per reconciliation period (银行余额, FormACAAP22)
CREATE TABLE tacaa33 (
  company_code       TEXT,
  bank_account_code  TEXT,
  check_account_perd TEXT,
  bank_account       TEXT,
  bank_name          TEXT,
  currency_kind      TEXT,
  start_balance      TEXT,
  end_balance        TEXT,
  update_by          TEXT,
  update_time        TEXT,
  PRIMARY KEY (company_code, bank_account_code, check_account_perd)
);

-- Accounts: chart of accounts and balances (ACAAM03, ACAAPOPX, ACAAM18, ACAAM19, ACAAM20,
-- ACAAM22, ACAAM29)

-- chart of accounts (会计科目); code = 4 characters for level 1 plus 3 a level; flags Y or ' ';
-- title_balance_flag 1 = 借, 2 = 贷; del_flag Y = deleted
CREATE TABLE tacaam2 (
  company_code        TEXT,
  account_title_code  TEXT,
  account_title_cname TEXT,
  account_title_ename TEXT,
  id_code_type        TEXT,
  id_code_desc        TEXT,
  ref_code_type       TEXT,
  ref_code_desc       TEXT,
  title_balance_flag  TEXT,
  qty_flag            TEXT,
  qty_unit            TEXT,
  exchange_adjust     TEXT,
  start_use_flag      TEXT,
  voucher_or_not_flag TEXT,
  end_balance_flag    TEXT,
  del_flag            TEXT DEFAULT ' ',
  currency_kind       TEXT,
  create_by           TEXT,
  create_time         TEXT,
  update_by           TEXT,
  update_time         TEXT,
  PRIMARY KEY (company_code, account_title_code)
);

-- general-ledger balances by holder (总帐表1, 户号); id_code ' ' when the account has none;
-- amounts in yuan, _foreign in the account's currency; debit_credit_* 1 = 借, 2 = 贷, 3 = 平
CREATE TABLE tacaa05 (
  company_code          TEXT,
  account_perd          TEXT,
  account_title_code    TEXT,
  account_title_cname   TEXT,
  id_code               TEXT,
  id_desc               TEXT,
  debit_credit_start    TEXT,
  start_balance         NUMERIC DEFAULT 0,
  start_balance_foreign NUMERIC DEFAULT 0,
  start_qty             NUMERIC DEFAULT 0,
  debit_amt             NUMERIC DEFAULT 0,
  debit_amt_foreign     NUMERIC DEFAULT 0,
  debit_qty             NUMERIC DEFAULT 0,
  credit_amt            NUMERIC DEFAULT 0,
  credit_amt_foreign    NUMERIC DEFAULT 0,
  credit_qty            NUMERIC DEFAULT 0,
  debit_credit_end      TEXT,
  end_balance           NUMERIC DEFAULT 0,
  end_balance_foreign   NUMERIC DEFAULT 0,
  end_qty               NUMERIC DEFAULT 0,
  update_by             TEXT,
  update_time           TEXT,
  PRIMARY KEY (company_code, account_perd, account_title_code, id_code)
);

-- general-ledger balances by reference (总帐表2, 参号): tacaa05 with ref_code, ref_desc
CREATE TABLE tacaa06 (
  company_code          TEXT,
  account_perd          TEXT,
  account_title_code    TEXT,
  account_title_cname   TEXT,
  id_code               TEXT,
  id_desc               TEXT,
  ref_code              TEXT,
  ref_desc              TEXT,
  debit_credit_start    TEXT,
  start_balance         NUMERIC DEFAULT 0,
  start_balance_foreign NUMERIC DEFAULT 0,
  start_qty             NUMERIC DEFAULT 0,
  debit_amt             NUMERIC DEFAULT 0,
  debit_amt_foreign     NUMERIC DEFAULT 0,
  debit_qty             NUMERIC DEFAULT 0,
  credit_amt            NUMERIC DEFAULT 0,
  credit_amt_foreign    NUMERIC DEFAULT 0,
  credit_qty            NUMERIC DEFAULT 0,
  debit_credit_end      TEXT,
  end_balance           NUMERIC DEFAULT 0,
  end_balance_foreign   NUMERIC DEFAULT 0,
  end_qty               NUMERIC DEFAULT 0,
  update_by             TEXT,
  update_time           TEXT,
  PRIMARY KEY (company_code, account_perd, account_title_code, id_code, ref_code)
);

-- per ledger and year: first-level account -> debit account / credit account (ACAAM22)
CREATE TABLE tacaam7 (
  company_code         TEXT,
  account_year         TEXT,
  account_title_code_1 TEXT,
  account_title_code_d TEXT,
  account_title_code_c TEXT,
  update_by            TEXT,
  update_time          TEXT,
  PRIMARY KEY (company_code, account_year, account_title_code_1)
);

-- account -> debit account with cost-centre flag (ACAAM19)
CREATE TABLE tacaamn (
  company_code        TEXT,
  account_title_code  TEXT,
  debit_account_title TEXT,
  fee_flag            TEXT,
  update_by           TEXT,
  update_time         TEXT,
  PRIMARY KEY (company_code, account_title_code, fee_flag)
);

-- responsibility centre <-> account with fee flag (ACAAM20)
CREATE TABLE tacaamp (
  company_code       TEXT,
  resp_code          TEXT,
  account_title_code TEXT,
  fee_flag           TEXT,
  fee_flag_desc      TEXT,
  update_by          TEXT,
  update_time        TEXT,
  PRIMARY KEY (company_code, resp_code, account_title_code)
);

-- FormACAAP11, FormACAAP13, FormACAAP05, FormACAAP06, FormACAAP12, FormACAAI07, FormACAAI08, FormACAAI12 (Vouchers)
-- voucher statuses (no screen maintains them): 10 录入 entered, 20 审核 approved, 30 记帐 posted, 90 作废 void
CREATE TABLE tacaaml (
  vchr_status      TEXT PRIMARY KEY,
  vchr_status_desc TEXT
);
INSERT INTO tacaaml VALUES ('10', '录入'), ('20', '审核'), ('30', '记帐'), ('90', '作废');

-- voucher headers; voucher_no = type code + 6-digit sequence per ledger, period and type;
-- voucher_no_r: the voucher a red reversal (ACAAP12) reverses
CREATE TABLE tacaa07 (
  company_code      TEXT,
  account_perd      TEXT,
  voucher_no        TEXT,
  voucher_date      TEXT,
  voucher_type_code TEXT,
  account_year      TEXT,
  system_id         TEXT,
  proce_code        TEXT,
  vchr_status       TEXT,
  del_flag          TEXT DEFAULT ' ',
  voucher_affix_num TEXT,
  voucher_desc      TEXT,
  input_voucher_id  TEXT,
  input_voucher     TEXT,
  check_memb        TEXT DEFAULT ' ',
  posting_memb      TEXT DEFAULT ' ',
  pay_memb          TEXT DEFAULT ' ',
  order_no_bill     TEXT,
  voucher_no_r      TEXT,
  create_by         TEXT,
  create_time       TEXT,
  update_by         TEXT,
  update_time       TEXT,
  PRIMARY KEY (company_code, account_perd, voucher_no)
);

-- voucher lines, numbered from 1; debit_credit 1 = 借, 2 = 贷
CREATE TABLE tacaa08 (
  company_code       TEXT,
  account_perd       TEXT,
  voucher_no         TEXT,
  voucher_seq_no     INTEGER,
  voucher_date       TEXT,
  account_title_code TEXT,
  debit_credit       TEXT,
  rmb_amt            REAL,
  add_desc           TEXT,
  qty                REAL,
  qty_unit           TEXT,
  currency_kind      TEXT,
  crrn_rate          REAL,
  foreign_amt        REAL,
  id_code            TEXT,
  id_code_type       TEXT,
  id_desc            TEXT,
  ref_code           TEXT,
  ref_code_type      TEXT,
  ref_desc           TEXT,
  resp_code          TEXT,
  remark             TEXT,
  voucher_type_code  TEXT,
  system_id          TEXT,
  proce_code         TEXT,
  del_flag           TEXT,
  create_by          TEXT,
  create_time        TEXT,
  update_by          TEXT,
  update_time        TEXT,
  PRIMARY KEY (company_code, account_perd, voucher_no, voucher_seq_no)
);

-- Inquiries: ACAAI04 (work area), FORMSASOPOP01 (users)
-- ACAAI04's balance table between its first call and its pages, by ledger and key create_time
CREATE TABLE tacaai04 (
  company_code          TEXT,
  create_time           TEXT,
  row_no                INTEGER,
  account_title_code    TEXT,
  account_title_cname   TEXT,
  id_code               TEXT,
  id_code_desc          TEXT,
  id_desc               TEXT,
  debit_credit_1        TEXT,
  start_balance         TEXT,
  start_balance_foreign TEXT,
  start_qty             TEXT,
  debit_amt             TEXT,
  debit_amt_foreign     TEXT,
  debit_qty             TEXT,
  credit_amt            TEXT,
  credit_amt_foreign    TEXT,
  credit_qty            TEXT,
  debit_credit_2        TEXT,
  end_balance           TEXT,
  end_balance_foreign   TEXT,
  end_qty               TEXT,
  PRIMARY KEY (company_code, create_time, row_no)
);

-- users (用户信息); the signed-in user and the users linked to a ledger (tacaamk) are entered
-- by the user list service when missing; active_check_flag Y = 有效
CREATE TABLE tacamp04 (
  user_code         TEXT PRIMARY KEY,
  user_name         TEXT,
  user_name_py      TEXT,
  dept_code         TEXT,
  dept_name         TEXT,
  company_code      TEXT,
  post_name         TEXT,
  sex               TEXT,
  phone             TEXT,
  email             TEXT,
  active_check_flag TEXT,
  mode_check_flag   TEXT,
  create_by         TEXT,
  create_time       TEXT,
  update_by         TEXT,
  update_time       TEXT
);

-- FormACAAP21, FormACAAP23, FormACAAP24, FormACEXCEL (bank reconciliation), FormACAAP51,
-- FormACAAP52, FormACAAP62 (payroll) (BankPayroll)
-- bank statement lines (银行对帐单); amounts in the account's currency, crrn_rate the period's
-- base rate (blank: 1); check_account_flag N 未对帐, Y 已对帐; check_account_seq the match group
CREATE TABLE tacaa31 (
  company_code       TEXT,
  bank_account_code  TEXT,
  account_perd       TEXT,
  bank_check_seq_no  INTEGER,
  bank_date          TEXT,
  add_desc           TEXT,
  debit_amt          REAL DEFAULT 0,
  credit_amt         REAL DEFAULT 0,
  bank_balance       REAL DEFAULT 0,
  currency_kind      TEXT,
  crrn_rate          REAL,
  check_account_flag TEXT DEFAULT 'N',
  check_account_seq  INTEGER,
  check_date         TEXT,
  create_by          TEXT,
  create_time        TEXT,
  update_by          TEXT,
  update_time        TEXT,
  PRIMARY KEY (company_code, bank_account_code, account_perd, bank_check_seq_no)
);

-- the company-side bank journal (单位), imported from posted voucher lines whose 户号 is the bank
-- account number; debit = money in; _foreign from the lines' foreign amounts;
-- check_account_flag N 未对帐, Y 已对帐 (with bank lines), S 已对帐 (company lines offsetting)
CREATE TABLE tacaa32 (
  company_code       TEXT,
  bank_account_code  TEXT,
  account_perd       TEXT,
  voucher_no         TEXT,
  voucher_seq_no     INTEGER,
  voucher_date       TEXT,
  add_desc           TEXT,
  debit_amt          REAL DEFAULT 0,
  credit_amt         REAL DEFAULT 0,
  debit_amt_foreign  REAL DEFAULT 0,
  credit_amt_foreign REAL DEFAULT 0,
  currency_kind      TEXT,
  check_account_flag TEXT DEFAULT 'N',
  check_account_seq  INTEGER,
  check_date         TEXT,
  create_by          TEXT,
  create_time        TEXT,
  update_by          TEXT,
  update_time        TEXT,
  PRIMARY KEY (company_code, bank_account_code, account_perd, voucher_no, voucher_seq_no)
);

-- payroll items -> the account of their voucher line (付工资/付津贴); no screen maintains it.
-- ought_pay / salary_4jt: debit per responsibility centre; ACTUAL_PAY: the bank deposit line
-- (户号 = bank account number); the others: one credit line per deduction
CREATE TABLE tacaapay (
  pay_item           TEXT PRIMARY KEY,
  account_title_code TEXT,
  item_desc          TEXT
);
INSERT INTO tacaapay VALUES ('ought_pay', '2151', '应付工资'), ('salary_4jt', '2151', '津贴'), ('ACTUAL_PAY', '1002', '银行存款'),
  ('DORM_FEE', '2181', '宿舍费'), ('HOUSE_FEE', '2181', '房租'), ('ACCUM_FEE', '2181', '公积金'), ('INSURE_FEE', '2181', '保险费'),
  ('HOSPITAL_PERSONAL', '2181', '个人医疗'), ('UNEMP_INSURE', '2181', '失业保险'), ('AMERCE', '2181', '罚款'), ('TAX', '2171', '个人所得税'),
  ('union_fee', '2181', '工会费'), ('OTHER_SUBTRACT', '2181', '其他扣款');

-- salaries from the HR system (no screen here): party_by = ledger, record_date = period (yyyyMM);
-- pay1 正式 regular, pay2 委外 outsourced, pay3 无锡/杨市; ought_pay = ACTUAL_PAY + deductions
CREATE TABLE hr_fa_sal_ought_pay1 (
  party_by TEXT, dept_c TEXT, record_date TEXT, ought_pay REAL DEFAULT 0, ACTUAL_PAY REAL DEFAULT 0, DORM_FEE REAL DEFAULT 0,
  HOUSE_FEE REAL DEFAULT 0, AMERCE REAL DEFAULT 0, ACCUM_FEE REAL DEFAULT 0, INSURE_FEE REAL DEFAULT 0, HOSPITAL_PERSONAL REAL DEFAULT 0,
  UNEMP_INSURE REAL DEFAULT 0, TAX REAL DEFAULT 0, OTHER_SUBTRACT REAL DEFAULT 0, union_fee REAL DEFAULT 0
);
CREATE TABLE hr_fa_sal_ought_pay2 (
  party_by TEXT, dept_c TEXT, record_date TEXT, ought_pay REAL DEFAULT 0, ACTUAL_PAY REAL DEFAULT 0, DORM_FEE REAL DEFAULT 0,
  HOUSE_FEE REAL DEFAULT 0, AMERCE REAL DEFAULT 0, ACCUM_FEE REAL DEFAULT 0, INSURE_FEE REAL DEFAULT 0, HOSPITAL_PERSONAL REAL DEFAULT 0,
  UNEMP_INSURE REAL DEFAULT 0, TAX REAL DEFAULT 0, OTHER_SUBTRACT REAL DEFAULT 0, union_fee REAL DEFAULT 0
);
CREATE TABLE hr_fa_sal_ought_pay3 (
  party_by TEXT, dept_c TEXT, record_date TEXT, ought_pay REAL DEFAULT 0, ACTUAL_PAY REAL DEFAULT 0, DORM_FEE REAL DEFAULT 0,
  HOUSE_FEE REAL DEFAULT 0, AMERCE REAL DEFAULT 0, ACCUM_FEE REAL DEFAULT 0, INSURE_FEE REAL DEFAULT 0, HOSPITAL_PERSONAL REAL DEFAULT 0,
  UNEMP_INSURE REAL DEFAULT 0, TAX REAL DEFAULT 0, OTHER_SUBTRACT REAL DEFAULT 0, union_fee REAL DEFAULT 0
);
-- allowances from the HR system: regim_c 1 正式, 2 委外, 4 无锡离退休 (party_by 'WX', as FormACAAP62 reads them)
CREATE TABLE hr_fa_sal_ought_pay4 (
  party_by    TEXT,
  dept_c      TEXT,
  record_date TEXT,
  regim_c     TEXT,
  salary_4jt  REAL DEFAULT 0
);
