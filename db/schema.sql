-- Tables the code reads and writes, in their plainest working form (MariaDB, lower_case_table_names=1).
-- Helpers: add your tables below, each block headed by the job or class that needs it.

-- Logons (Salary.Login), roles and purviews (Salary.Purview)
CREATE TABLE LoginClass (login_class VARCHAR(50) PRIMARY KEY, login_class_desc VARCHAR(100));
CREATE TABLE Logon (login_name VARCHAR(50) PRIMARY KEY, login_class VARCHAR(50) NOT NULL, real_name VARCHAR(50),
  password VARCHAR(100) NOT NULL DEFAULT '', ext_props TEXT);
CREATE TABLE Role (role_id INT PRIMARY KEY, role_name VARCHAR(50), role_desc VARCHAR(200));
CREATE TABLE Purview (purview_id INT PRIMARY KEY, purview_name VARCHAR(50), purview_desc VARCHAR(200));
CREATE TABLE RolePurview (role_id INT, purview_id INT);
CREATE TABLE LogonRole (login_name VARCHAR(50), role_id INT);
CREATE TABLE LoginClassRole (login_class VARCHAR(50), role_id INT, is_basic CHAR(1) DEFAULT 'n');

-- Menu tree (Salary.Menu): parent_id 0 = top level; purview_id NULL = everyone
CREATE TABLE Menu (menu_id INT PRIMARY KEY, parent_id INT NOT NULL DEFAULT 0, sort_no INT NOT NULL DEFAULT 0,
  title VARCHAR(100), hint VARCHAR(200), url VARCHAR(300), client_script VARCHAR(300), target VARCHAR(50), purview_id INT);

-- Site parameters, error log, execution log, TFGZ web users
CREATE TABLE ApplicationParameter (parameter_name VARCHAR(50) PRIMARY KEY, parameter_value VARCHAR(200), parameter_datatype VARCHAR(20),
  parameter_desc VARCHAR(200) DEFAULT '');
CREATE TABLE ErrorMessage (error_id BIGINT AUTO_INCREMENT PRIMARY KEY, login_name VARCHAR(50), login_real_name VARCHAR(50),
  error_message TEXT, error_date DATETIME, error_title VARCHAR(200));
CREATE TABLE ExecuteInfo (uid INT, exeinfo_date DATETIME, exeinfo_name VARCHAR(200));
CREATE TABLE WebLogin (uid INT PRIMARY KEY, emp_name VARCHAR(50), dept_name VARCHAR(100), phone VARCHAR(50), email VARCHAR(100), cellphone VARCHAR(50));
CREATE TABLE WebLogin_Log (uid INT, login_date DATETIME, login_ip VARCHAR(50));

-- Employee types and the data dictionary
CREATE TABLE etypes (etype_id INT PRIMARY KEY, etype_name VARCHAR(50), etype_parent INT, stoped CHAR(1) DEFAULT 'n', style VARCHAR(50));
CREATE TABLE FldConfig (fld_name VARCHAR(50), fld_stitle VARCHAR(100), fld_ltitle VARCHAR(100), fld_inuse CHAR(1) DEFAULT 'y',
  fld_table VARCHAR(50), fld_type VARCHAR(20), etype INT, fld_can_be_null CHAR(1) DEFAULT 'y', fld_compare CHAR(1) DEFAULT 'y',
  fld_is_unique INT DEFAULT 2, fld_enum INT DEFAULT 0, fld_enum_field VARCHAR(50) DEFAULT '', fld_transfer VARCHAR(50) DEFAULT '',
  fld_same_parent CHAR(1) DEFAULT 'n', bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME);

-- Employees, departments, sections (and their history copies)
CREATE TABLE EmployeeFix (emp_id INT, emp_name VARCHAR(50), dept_id INT, sec_id INT, etype_id INT,
  emp_password VARCHAR(50), efa01 VARCHAR(50), efc02 VARCHAR(50), efc05 VARCHAR(50),
  efc06 VARCHAR(50), efc07 VARCHAR(50), efd01 DATETIME, efc08 VARCHAR(50), efd02 DATETIME,
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME, PRIMARY KEY (emp_id, bgn_date));
CREATE TABLE EmployeeUnFix (emp_id INT, euc00 VARCHAR(50), eun16 DECIMAL(18,2), eun22 DECIMAL(18,2),
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME, PRIMARY KEY (emp_id, bgn_date));
CREATE TABLE DepartmentFix (dept_id INT, dept_name VARCHAR(100), dept_super INT, dept_password VARCHAR(50),
  dfc00 VARCHAR(50), dfa01 VARCHAR(50), dfn04 INT DEFAULT 0, dfn07 DECIMAL(18,2),
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME, PRIMARY KEY (dept_id, bgn_date));
CREATE TABLE DepartmentUnFix (dept_id INT, dud02 DATETIME, dud03 DATETIME, dun01 DECIMAL(18,2), dun02 DECIMAL(18,2),
  dun03 DECIMAL(18,2), dun04 INT DEFAULT 0, dun06 INT DEFAULT 0, TimeStamp DATETIME,
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME, PRIMARY KEY (dept_id, bgn_date));
CREATE TABLE Section (sec_id INT, sec_name VARCHAR(100), dept_id INT, sec_super INT, sec_password VARCHAR(50),
  sfn01 DECIMAL(18,2), bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME,
  PRIMARY KEY (dept_id, sec_id, bgn_date));
CREATE TABLE EmployeeFixHis LIKE EmployeeFix;
CREATE TABLE EmployeeUnFixHis LIKE EmployeeUnFix;
CREATE TABLE DepartmentFixHis LIKE DepartmentFix;
CREATE TABLE DepartmentUnFixHis LIKE DepartmentUnFix;
CREATE TABLE SectionHis LIKE Section;

-- Data configuration (Salary.DataConfig): extension tables and their fields; data goes in ext_<ext_name>
CREATE TABLE ExtProperty (ext_name VARCHAR(50) PRIMARY KEY, key_field VARCHAR(200), key_mode INT DEFAULT 1, editable INT DEFAULT 1,
  order_by_key CHAR(1) DEFAULT 'n');
CREATE TABLE SubFldCfg (fld_table_name VARCHAR(50), fld_name VARCHAR(50), fld_type VARCHAR(20), fld_len VARCHAR(20), fld_stitle VARCHAR(100),
  fld_ltitle VARCHAR(100), fld_enum INT DEFAULT 0, fld_enum_field VARCHAR(50), fld_is_unique INT DEFAULT 0, fld_inuse CHAR(1) DEFAULT 'y',
  fld_can_be_null CHAR(1) DEFAULT 'y', fld_sort_index INT);
-- Code tables (Salary.Common.Enum): one row per table, items in Enum_<enum_table>
CREATE TABLE enum (enum_id INT PRIMARY KEY, enum_name VARCHAR(50), enum_table VARCHAR(50), enum_category VARCHAR(50), enum_proxy VARCHAR(200));
CREATE TABLE Enum_xb (Code VARCHAR(50), Text VARCHAR(50), Sort INT);
-- the seeded extension table 学历
CREATE TABLE ext_学历 (emp_id INT NOT NULL, implement_date DATETIME, disable_date DATETIME, xl VARCHAR(50) NULL);
-- Salary rules (Salary.Rule): rule headers, their employee types, time versions of their details (xml), keywords, policy files
CREATE TABLE rules (rule_id CHAR(36) PRIMARY KEY, rule_name VARCHAR(100), rule_desc VARCHAR(500), rule_type INT,
  rule_agent CHAR(36), run_year INT DEFAULT 0, run_month VARCHAR(50) DEFAULT '', run_time_mode INT DEFAULT 1);
CREATE TABLE RuleEtype (rule_id CHAR(36), etype_id INT, style VARCHAR(10));
CREATE TABLE RuleEtypeDetail (rule_id CHAR(36), etype_id INT);
CREATE TABLE RuleVersion (version_id CHAR(36) PRIMARY KEY, rule_id CHAR(36), version_name VARCHAR(100), detail TEXT,
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME);
CREATE TABLE Keyword (keyword_id INT PRIMARY KEY, keyword VARCHAR(100), message VARCHAR(500));
CREATE TABLE RuleKeyword (keyword_id INT, rule_id CHAR(36));
CREATE TABLE RuleFile (file_id CHAR(36) PRIMARY KEY, file_name VARCHAR(200), file_num VARCHAR(100), file_dept VARCHAR(100),
  file_accepter VARCHAR(100), file_date VARCHAR(50), file_dir VARCHAR(500), keyword VARCHAR(200));

-- Parameter tables (Salary.Rule.Parameter): divisions (titles) with scales, definitions, time versions; each version's data in its own table param_<parameter_id>_<instance_id>
CREATE TABLE ParamDiv (param_div_id INT PRIMARY KEY, param_div_name VARCHAR(100), data_type VARCHAR(5) DEFAULT 'c',
  input_type VARCHAR(5) DEFAULT 'c', match_expression TEXT);
CREATE TABLE ParamDivScale (param_div_id INT, scale_sort INT, scale_C VARCHAR(100), scale_N DECIMAL(18,2), scale_disp VARCHAR(100),
  param_expression_value1 INT DEFAULT 0, param_expression_value2 INT DEFAULT 0, param_expression_value3 VARCHAR(20), param_expression_value4 VARCHAR(20),
  param_expression_value7 INT DEFAULT 0, param_expression_value8 INT DEFAULT 0);
CREATE TABLE Parameter (parameter_id INT PRIMARY KEY, parameter_name VARCHAR(100), category VARCHAR(100) DEFAULT '');
CREATE TABLE ParameterDiv (parameter_id INT, div_index INT, param_div_id INT);
CREATE TABLE ParameterVal (parameter_id INT, val_index INT, val_name VARCHAR(100), data_type VARCHAR(5), val_len VARCHAR(20), enum_id INT DEFAULT 0);
CREATE TABLE ParameterInstance (instance_id INT PRIMARY KEY, parameter_id INT, instance_name VARCHAR(100), instance_table VARCHAR(50),
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME);
-- Purview jobs (Salary.Purview): system purviews, scopes with their etypes, field and object purviews
CREATE TABLE RawPurview (raw_purview_id INT PRIMARY KEY, raw_purview_name VARCHAR(50), purview_id INT NOT NULL DEFAULT 0);
CREATE TABLE Scope (scope_id INT PRIMARY KEY, scope_name VARCHAR(50), scope_desc VARCHAR(200), scope_exp TEXT, scope_var TEXT);
CREATE TABLE ScopeEtype (scope_id INT, etype_id INT, style CHAR(1));
CREATE TABLE ScopeEtypeDetail (scope_id INT, etype_id INT);
CREATE TABLE FieldPurview (scope_id INT, etype_id INT, field_name VARCHAR(50), read_purview INT NOT NULL DEFAULT 0, write_purview INT NOT NULL DEFAULT 0);
CREATE TABLE ObjectPurview (scope_id INT, object_type VARCHAR(50), object_id VARCHAR(50), object_disp VARCHAR(100), attribute VARCHAR(50), purview_id INT);
-- the 减员信息表 rows (Special.Lanlefen.ReportDataProvider.EmpDel writes them when employees are deleted)
CREATE TABLE Ext_06工资审批表数据信息 (emp_id INT, implement_date DATETIME, disable_date DATETIME, bblx VARCHAR(50),
  c00 VARCHAR(50), c01 VARCHAR(100), c02 VARCHAR(50), c03 VARCHAR(50), c04 VARCHAR(50), c05 VARCHAR(50), c06 VARCHAR(50), c07 VARCHAR(50),
  c08 VARCHAR(50), c09 VARCHAR(50), c10 VARCHAR(50), c11 VARCHAR(50), d00 DATETIME, d01 DATETIME, d02 DATETIME, n00 INT, n01 INT, n02 INT,
  a00 DECIMAL(18,2), a01 DECIMAL(18,2), a02 DECIMAL(18,2), a03 DECIMAL(18,2), n03 INT, zxrq DATETIME, bdrq DATETIME, bdyy VARCHAR(100));
-- UIP tasks (Salary.UIP.SalaryTask): one row per task run; state 1 active, 2 waiting, 3 deleted, 4 ended
CREATE TABLE UIPTask (task_id CHAR(36) PRIMARY KEY, task_name VARCHAR(100), description VARCHAR(200), login_name VARCHAR(50), state INT,
  bgn_date DATETIME, suspend_date DATETIME NULL, end_date DATETIME NULL);
-- Data-entry forms (Salary.DataModi.Form): one row per version, items as xml; etypes and aliases
CREATE TABLE FormDefine (form_id VARCHAR(36), instance_id VARCHAR(36) PRIMARY KEY, form_name VARCHAR(100), form_desc VARCHAR(200), items TEXT,
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME);
CREATE TABLE FormEtype (form_id VARCHAR(36), etype_id INT, style VARCHAR(10));
CREATE TABLE FormEtypeDetail (form_id VARCHAR(36), etype_id INT);
CREATE TABLE FormAlias (form_id VARCHAR(36), alias VARCHAR(50));
-- Queries, text outputs, reports, data compares (Salary.Query.DataAccess)
CREATE TABLE query (query_id VARCHAR(36) PRIMARY KEY, query_name VARCHAR(100), query_alias VARCHAR(100) DEFAULT '', etype VARCHAR(200) DEFAULT '*0',
  modi_protected INT DEFAULT 0, local_define INT DEFAULT 0, manager VARCHAR(50) DEFAULT '', time_mode INT DEFAULT 2, bgn_date DATETIME, end_date DATETIME);
CREATE TABLE query_instance (instance_id VARCHAR(36) PRIMARY KEY, query_id VARCHAR(36), sort_index INT DEFAULT 0, instance_name VARCHAR(100) DEFAULT '',
  where_exp TEXT, group_exp TEXT, having_exp TEXT, order_exp VARCHAR(200) DEFAULT '', ext_table VARCHAR(50) DEFAULT '',
  ext_director VARCHAR(20) DEFAULT 'all', ext_row_count INT DEFAULT 0, ext_condition TEXT,
  bgn_date DATETIME, end_date DATETIME, implement_date DATETIME, disable_date DATETIME);
CREATE TABLE query_item (instance_id VARCHAR(36), sort_index INT DEFAULT 0, title VARCHAR(100) DEFAULT '', expression TEXT, length INT DEFAULT 0,
  format VARCHAR(50) DEFAULT '', enum_id INT DEFAULT 0, enum_field VARCHAR(50) DEFAULT '');
CREATE TABLE textoutput (id VARCHAR(36) PRIMARY KEY, name VARCHAR(100), format_file VARCHAR(200), provider_class VARCHAR(200) DEFAULT '',
  parameters VARCHAR(500) DEFAULT '', local_define INT DEFAULT 0, stoped INT DEFAULT 0);
CREATE TABLE report (id VARCHAR(36) PRIMARY KEY, name VARCHAR(100), format_file VARCHAR(200), excel_file VARCHAR(200), provider_class VARCHAR(200),
  parameters VARCHAR(500), time_style INT DEFAULT 5, local_define INT DEFAULT 0, manager VARCHAR(50), scheduler VARCHAR(200), stoped INT DEFAULT 0);
CREATE TABLE datacomparedefine (id VARCHAR(36) PRIMARY KEY, name VARCHAR(100), target INT DEFAULT 1, etype VARCHAR(200) DEFAULT '*0', exp TEXT,
  compare_diff INT DEFAULT 1, compare_new INT DEFAULT 1, compare_del INT DEFAULT 1, projects TEXT);

-- Work flows: current step (step_name '') and each operator's current state
CREATE TABLE WorkFlowState (flow_file VARCHAR(100), step_name VARCHAR(50), login_class VARCHAR(50), login_name VARCHAR(50), current_state VARCHAR(50),
  PRIMARY KEY (flow_file, step_name, login_class, login_name));
-- Batch modification definitions (Salary.DataModi.Batch): condition and items (xml); etypes
CREATE TABLE BatchModi (batch_id VARCHAR(36) PRIMARY KEY, batch_name VARCHAR(100), batch_condition TEXT, items TEXT);
CREATE TABLE BatchModiEtype (batch_id VARCHAR(36), etype_id INT, style VARCHAR(10));
CREATE TABLE BatchModiEtypeDetail (batch_id VARCHAR(36), etype_id INT);
-- Import definitions (Salary.DataModi.Import): columns (text "col,field,title,key;…"); etypes
CREATE TABLE ImportDefine (import_id VARCHAR(36) PRIMARY KEY, import_name VARCHAR(100), items TEXT);
CREATE TABLE ImportEtype (import_id VARCHAR(36), etype_id INT, style VARCHAR(10));
CREATE TABLE ImportEtypeDetail (import_id VARCHAR(36), etype_id INT);
-- the old system's T tables that InputTData imports from data.mdb (only the columns the code names: unit code, month, matched employee)
CREATE TABLE T101 (T10100 VARCHAR(50), T10132 DATETIME, emp_id INT);
CREATE TABLE TCGZ1 (TCGZ101 VARCHAR(50), TCGZ132 DATETIME, emp_id INT);
CREATE TABLE T103 (T10300 VARCHAR(50), T10336 DATETIME, emp_id INT);
CREATE TABLE TCLTGZ1 (TCLTGZ100 VARCHAR(50), emp_id INT);
