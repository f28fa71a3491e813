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
