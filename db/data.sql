-- Reference rows and seed data. Helpers: append your rows, each block headed by the job that needs them.

-- One administrator (admin/admin) with every purview
INSERT INTO LoginClass VALUES ('DefaultLogin', '系统用户'), ('FsWebLogin', '网络用户');
INSERT INTO Logon VALUES ('admin', 'DefaultLogin', '系统管理员', 'WUOuDSvYqy4nDWDgOYPSAQ==:fMhCriPfRwrXQZcb2r7wOc+G21I=', 'DefaultEtype|c|*0'), ('user1', 'DefaultLogin', '操作员一', 'cTmZe7SC4lDmzO8A0zAKNQ==:lNkdBXglgMO6OP+EL3vHY679cFk=', ''),
  ('1', 'FsWebLogin', '张三', 'Ha5LfpoWgzNV3ILyvbtyjw==:QI1Mby1rHMb/ZNQ6+fJDcLwB8FM=', 'EmpID|n|1~NetLogin|c|y');
INSERT INTO Role VALUES (1, '系统管理员', '拥有全部权限');
INSERT INTO Purview VALUES (1, '系统管理', '系统级管理权限');
INSERT INTO RolePurview SELECT 1, seq FROM seq_0_to_247;
INSERT INTO LogonRole VALUES ('admin', 1), ('user1', 1);
INSERT INTO LoginClassRole VALUES ('DefaultLogin', 1, 'n');

-- Site parameters
INSERT INTO ApplicationParameter (parameter_name, parameter_value, parameter_datatype) VALUES ('工作日期', '20261201', 'string'), ('站点名称', '工资管理中心', 'string'),
  ('版本', '6.0', 'string'), ('系统级别', '主控站点', 'string');

-- Employee types, departments, a section, employees
INSERT INTO etypes VALUES (0, '全部人员', -1, 'n', NULL), (1, '在职人员', 0, 'n', NULL), (2, '离退休人员', 0, 'n', NULL);
INSERT INTO DepartmentFix VALUES (1, '财务处', 0, '', '001', '', 0, 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  (2, '人事处', 0, '', '002', '', 0, 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
INSERT INTO Section VALUES (1, '会计科', 1, 0, '', 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  (2, '人事科', 2, 0, '', 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
INSERT INTO EmployeeFix VALUES
  (1, '张三', 1, 1, 1, '', '', 'A001', '110101198001011234', '1', '1', '1990-07-01', '11', NULL, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  (2, '李四', 1, 1, 1, '', '', 'A002', '110101198102021234', '1', '1', '1995-07-01', '', NULL, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  (3, '王五', 2, 2, 2, '', '', 'B001', '110101195003031234', '', '', '1970-07-01', '', '2026-12-01', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');

-- TFGZ web users
INSERT INTO WebLogin VALUES (1, '张三', '财务处', '', '', '');

-- Menu tree: one INSERT per page, under its group (parent_id). Top groups are 1-9; each helper takes a menu_id range:
-- start 10-99, purview 100-199, web 200-299, data 300-399, rule 400-499, query 500-599, feedback 600-699, core 700-799.
INSERT INTO Menu VALUES (1, 0, 1, '系统管理', '', '', '', '', NULL);
INSERT INTO Menu VALUES (2, 0, 2, '权限管理', '', '', '', '', NULL);
INSERT INTO Menu VALUES (3, 0, 3, '数据维护', '', '', '', '', NULL);
INSERT INTO Menu VALUES (4, 0, 4, '规则', '', '', '', '', NULL);
INSERT INTO Menu VALUES (5, 0, 5, '查询', '', '', '', '', NULL);
INSERT INTO Menu VALUES (6, 0, 6, '上报与接收', '', '', '', '', NULL);
INSERT INTO Menu VALUES (7, 0, 7, '专项', '', '', '', '', NULL);
INSERT INTO Menu VALUES (8, 0, 8, '公共', '', '', '', '', NULL);
INSERT INTO Menu VALUES (10, 1, 1, '菜单管理', '编辑菜单树', '/Menu/MenuManagerForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (11, 1, 2, '修改密码', '修改自己的登录密码', '/Purview/ChangeUserPwdForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (12, 1, 3, '退出系统', '', '/secure/logoff.aspx', '', '', NULL);

-- Data configuration and data entry (data helper): menu entries 300-399 under 数据维护
INSERT INTO Menu VALUES (300, 3, 1, '人员类型管理', '人员类型树：增加、改名、停用', '/DataConfig/EtypeManagerForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (301, 3, 2, '项目管理', '按人员类型定义项目', '/DataConfig/FieldManagerForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (302, 3, 3, '扩展属性表', '扩展属性表及其项目', '/DataConfig/ExtTableListForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (303, 3, 4, '信息代码', '通用代码表', '/_Enum/EnumListForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (304, 8, 1, '备忘录', '', '/Memo/MemoManager.aspx', '', '', NULL);
INSERT INTO Menu VALUES (305, 1, 10, '错误日志', '', '/Common/ErrorMessage/ErrorMessageForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (13, 1, 11, '执行日志', '按操作员、日期、项目、人员或单位查看修改记录', '/Common/ExeInfoBrowser.aspx', '', '', NULL);
INSERT INTO Menu VALUES (306, 3, 10, '界面管理', '数据录入界面：项目、格式、人员类型、别名', '/DataModi/FormListForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (307, 3, 11, '多人数据修改', '按界面“人员基本信息”修改所选单位人员的数据', '/UIP/Task.aspx?task=多人数据修改&formid=6f1c2a50-0000-4000-8000-000000000001', '', '', NULL);
INSERT INTO Menu VALUES (308, 3, 12, '新增人员', '按界面“人员基本信息”录入新人员', '/UIP/Task.aspx?task=新增人员&formid=6f1c2a50-0000-4000-8000-000000000001', '', '', NULL);
INSERT INTO Menu VALUES (309, 3, 13, '批量修改', '批量修改定义：人员类型、条件、修改项目', '/DataModi/BatchModiListForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (312, 3, 14, '单位管理', '单位树：增加单位、单位基本信息', '/UIP/Task.aspx?task=单位管理&DeptBaseInfo=6f1c2a50-0000-4000-8000-000000000002&DeptForms=6f1c2a50-0000-4000-8000-000000000002&SecBaseInfo=6f1c2a50-0000-4000-8000-000000000003&SecForms=6f1c2a50-0000-4000-8000-000000000003', '', '', NULL);
INSERT INTO Menu VALUES (313, 3, 15, '单人数据修改', '按界面“人员基本信息”逐人修改所选单位人员的数据', '/UIP/Task.aspx?task=单人数据修改&form=6f1c2a50-0000-4000-8000-000000000001', '', '', NULL);
INSERT INTO Menu VALUES (310, 3, 20, '删除人员', '删除所选人员（单位、人员类型、人员编号）', '/UIP/Task.aspx?task=删除所选人员', '', '', NULL);
INSERT INTO Menu VALUES (311, 3, 21, '恢复上月数据', '所选人员的数据恢复为上月', '/UIP/Task.aspx?task=恢复所选人员上月数据', '', '', NULL);
-- A code table, an extension table, field definitions (in use and free) for both employee types
INSERT INTO enum VALUES (1, '性别', 'xb', '人员', '');
INSERT INTO Enum_xb VALUES ('1', '男', 0), ('2', '女', 1);
INSERT INTO ExtProperty VALUES ('学历', '', 1, 1, 'n');
INSERT INTO SubFldCfg VALUES ('学历', 'xl', 'c', '50', '学历', '学历', 0, '', 0, 'y', 'y', 0);
INSERT INTO FldConfig (fld_name, fld_stitle, fld_inuse, fld_table, fld_type, etype, bgn_date, end_date, implement_date, disable_date)
  SELECT f.n, f.t, f.u, 'ef', f.y, e.etype_id, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'
  FROM etypes e, (SELECT 'efc02' n, '人员编号' t, 'y' u, 'c' y UNION SELECT 'efc05', '身份证号', 'y', 'c' UNION SELECT 'efa01', NULL, 'n', 'a') f
  WHERE e.etype_id > 0;
-- The other top-level employee types the runtime-info selection offers (*3, *4 and their pairs), no fields of their own
INSERT INTO etypes VALUES (3, '离职人员', 0, 'n', NULL), (4, '聘用人员', 0, 'n', NULL);
UPDATE FldConfig SET fld_can_be_null='n' WHERE fld_name='efc02';
-- the month items the rules write (岗位津贴, its base): month-end and restore carry them over
INSERT INTO FldConfig (fld_name, fld_stitle, fld_inuse, fld_table, fld_type, etype, bgn_date, end_date, implement_date, disable_date)
  SELECT f.n, f.t, 'y', 'eu', 'n', e.etype_id, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'
  FROM etypes e, (SELECT 'eun16' n, '岗位津贴' t UNION SELECT 'eun22', '岗位津贴基数') f WHERE e.etype_id > 0;
-- Salary rules: a month-end code rule, a formula rule on 在职人员, a queue of both, a code rule calling a customer rule
INSERT INTO rules VALUES ('00000000-0000-0000-0000-000000000401', '月末结转', '结转到下月', 1, NULL, 0, '', 1),
  ('00000000-0000-0000-0000-000000000402', '岗位津贴', '在职人员岗位津贴', 3, NULL, 0, '', 1),
  ('00000000-0000-0000-0000-000000000403', '月度计算', '按顺序执行', 4, NULL, 0, '', 1),
  ('00000000-0000-0000-0000-000000000404', '新事业在职核定工资', '', 1, NULL, 0, '', 1);
INSERT INTO RuleEtype VALUES ('00000000-0000-0000-0000-000000000402', 1, '+');
INSERT INTO RuleEtypeDetail VALUES ('00000000-0000-0000-0000-000000000402', 1);
INSERT INTO RuleVersion VALUES
  ('00000000-0000-0000-0001-000000000401', '00000000-0000-0000-0000-000000000401', '月末结转', '<Detail class="MonthEnd" dll="" parameters="" condition="" />', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  ('00000000-0000-0000-0001-000000000402', '00000000-0000-0000-0000-000000000402', '岗位津贴', '<Detail field="eun16" condition=""><Item exp="eun22 + 100" condition="eun22 &gt; 0" description="有基数时加100" /><Item exp="50" condition="" description="否则50" /></Detail>', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  ('00000000-0000-0000-0001-000000000403', '00000000-0000-0000-0000-000000000403', '月度计算', '<Detail condition=""><Item rule="00000000-0000-0000-0000-000000000402" /></Detail>', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  ('00000000-0000-0000-0001-000000000404', '00000000-0000-0000-0000-000000000404', '新事业在职核定工资', '<Detail class="NewSYZZCodeRule" dll="" parameters="" condition="" />', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
INSERT INTO Keyword VALUES (1, '津贴', '各类津贴补贴');
INSERT INTO RuleKeyword VALUES (1, '00000000-0000-0000-0000-000000000402');
INSERT INTO RuleFile VALUES ('00000000-0000-0000-0002-000000000401', '工资调整通知', '人发〔2026〕1号', '人事处', '财务处', '2026-11-30 0:00:00', '', '调整');

-- A parameter table: 岗位津贴标准 by 人员类型 (one title, one value), version from 2000
INSERT INTO ParamDiv VALUES (1, '人员类型', 'c', 'n', '');
INSERT INTO ParamDivScale VALUES (1, 1, '1', 1, '在职人员', 0, 0, NULL, NULL, 0, 0), (1, 2, '2', 2, '离退休人员', 0, 0, NULL, NULL, 0, 0);
INSERT INTO Parameter VALUES (1, '岗位津贴标准', '津贴');
INSERT INTO ParameterDiv VALUES (1, 1, 1);
INSERT INTO ParameterVal VALUES (1, 1, '标准', 'a', '', 0);
INSERT INTO ParameterInstance VALUES (1, 1, '2000-01-01', 'param_1_1', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
CREATE TABLE param_1_1 (div_1 VARCHAR(100), val_1 DECIMAL(18,2));
INSERT INTO param_1_1 VALUES ('1', 300), ('2', 120);
INSERT INTO rules VALUES ('00000000-0000-0000-0000-000000000405', '岗位津贴基数', '按人员类型查参数表', 2, NULL, 0, '', 1);
INSERT INTO RuleVersion VALUES ('00000000-0000-0000-0001-000000000405', '00000000-0000-0000-0000-000000000405', '岗位津贴基数',
  '<Detail param="1" call="1" condition=""><Div name="人员类型" exp="etype_id" /><Val name="标准" field="eun22" /></Detail>', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
-- Rule pages (menu 400-499)
INSERT INTO Menu VALUES (400, 4, 1, '计算方法', '全部计算方法', '/Rule/RuleManagerForm.aspx', '', '', NULL),
  (401, 4, 2, '代码计算方法', '新建代码计算方法', '/Rule/Code/CodeRuleForm.aspx', '', '', NULL),
  (402, 4, 3, '公式计算方法', '新建公式计算方法', '/Rule/Formula/FormulaRuleForm.aspx', '', '', NULL),
  (403, 4, 4, '队列计算方法', '新建队列计算方法', '/Rule/Line/LineRuleForm.aspx', '', '', NULL),
  (404, 4, 5, '复合参数计算方法', '新建复合参数计算方法', '/Rule/Complex/ComplexRuleForm.aspx', '', '', NULL),
  (405, 4, 6, '扩展属性计算方法', '新建扩展属性计算方法', '/Rule/ExtProperty/ExtPropertyRuleForm.aspx', '', '', NULL),
  (406, 4, 7, '参数计算方法', '新建参数计算方法', '/Rule/Param/ParamRuleForm.aspx', '', '', NULL),
  (407, 4, 8, '参数表定义', '', '/Rule/Param/ParamDefine.aspx', '', '', NULL),
  (408, 4, 9, '参数表数据', '', '/Rule/Param/ParamData.aspx', '', '', NULL),
  (409, 4, 10, '参数表标题', '', '/Rule/Param/ParamDiv.aspx', '', '', NULL),
  (410, 4, 11, '参数表列表', '', '/Rule/Param/ParamListForm.aspx', '', '', NULL),
  (411, 4, 12, '关键字', '关键字与计算方法', '/Rule/KeywordManager.aspx', '', '', NULL),
  (412, 4, 13, '政策文件', '', '/Rule/FileManagerForm.aspx', '', '', NULL),
  (413, 4, 14, '数据校验', '', '/Query/ValidateExecuteForm.aspx?ValidateName=通用验证', '', '', NULL),
  (414, 4, 15, 'T表生成', '', '/Special/TFGZ/TMakerForm.aspx', '', '', NULL),
  (415, 4, 16, '执行：月度计算', '选择人员，执行队列计算方法 月度计算', '/UIP/Task.aspx?task=执行计算方法&RuleID=00000000-0000-0000-0000-000000000403', '', '', NULL),
  (416, 4, 17, '月末结转', '选择新的工作月，执行代码计算方法 月末结转', '/UIP/Task.aspx?task=月末结转&RuleID=00000000-0000-0000-0000-000000000401', '', '', NULL),
  (417, 4, 18, '说明：月度计算', '计算方法说明', '/Rule/RuleDescripForm.aspx?RuleID=00000000-0000-0000-0000-000000000403', '', '', NULL),
  (418, 4, 19, '执行：新事业在职核定工资', '选择人员，执行代码计算方法 新事业在职核定工资', '/UIP/Task.aspx?task=执行计算方法&RuleID=00000000-0000-0000-0000-000000000404', '', '', NULL);


-- Feedback and exchange (menu 600-699): build, receive and approve feedback; generate and accept exchange bags
INSERT INTO Menu VALUES (600, 6, 1, '生成上报', '按上报格式生成上报数据并下载', '/UIP/Task.aspx?task=生成上报&FeedbackType=生成上报&frame=工资上报&etype=*0', '', '', NULL);
INSERT INTO Menu VALUES (601, 6, 2, '接收上报', '读取上报文件，比较、审批并接收', '/UIP/Task.aspx?task=接收上报&FeedbackType=审批', '', '', NULL);
INSERT INTO Menu VALUES (605, 6, 2, '接收返回盘', '读取上级审批后的返回盘并接收', '/UIP/Task.aspx?task=接收返回盘&FeedbackType=接收返回', '', '', NULL);
INSERT INTO Menu VALUES (602, 6, 3, '生成交换包', '选择要交换的配置、程序和文件，生成交换包', '/Feedback/ConfigExchangeForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (603, 6, 4, '接收交换包', '读取并接收交换包', '/Feedback/ConfigExchangeForm.aspx?Mode=Accept', '', '', NULL);
INSERT INTO Menu VALUES (604, 7, 60, '自动生成上报盘', '按默认格式生成上报盘并下载', '/UIP/Task.aspx?task=自动生成上报盘&frame=工资上报&etype=*0', '', '', NULL);
-- Purview jobs: the system purviews the code checks by name, mapped to 系统管理; a clerk whose role lacks it;
-- a scope over all employees with a field purview and an object purview
INSERT INTO RawPurview VALUES (1, '权限修改', 1), (2, '删除人员', 1);
INSERT INTO Purview VALUES (2, '数据录入', '录入和修改人员数据');
INSERT INTO Role VALUES (2, '录入员', '录入数据');
INSERT INTO RolePurview VALUES (2, 2);
INSERT INTO LoginClassRole VALUES ('DefaultLogin', 2, 'n');
INSERT INTO Logon VALUES ('clerk', 'DefaultLogin', '录入员甲', 'JWvC//SOE99kUbvwjvCvnw==:QcZ7qfK2i06tOlGSLKHKOkho/YU=', '');
INSERT INTO LogonRole VALUES ('clerk', 2);
INSERT INTO Scope VALUES (1, '全部人员', '所有人员类型', '', '');
INSERT INTO ScopeEtype VALUES (1, 0, '*');
INSERT INTO ScopeEtypeDetail VALUES (1, 0), (1, 1), (1, 2);
INSERT INTO FieldPurview VALUES (1, 1, 'efc02', 2, 1), (1, 0, 'dfn04', 2, 1);
INSERT INTO ObjectPurview VALUES (1, 'DeleteEmployee', 'DeleteEmployee', '删除人员', '删除人员', 1);
INSERT INTO Menu VALUES (100, 2, 1, '用户', '用户列表与编辑', '/Purview/UserListForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (101, 2, 2, '登录类', '登录类允许和基本的角色', '/Purview/LoginClassListForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (102, 2, 3, '角色', '角色列表与编辑', '/Purview/RoleListForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (103, 2, 4, '权限', '权限列表与编辑', '/Purview/PurviewListForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (104, 2, 5, '系统权限', '系统权限映射到权限', '/Purview/RawPurviewListForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (105, 2, 6, '范围', '范围列表与编辑', '/Purview/ScopeListForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (106, 2, 7, '项目权限', '按范围和人员类型设置项目读写权限', '/Purview/FieldPurviewForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (107, 2, 8, '项目权限(Ajax)', '按范围和人员类型设置项目读写权限', '/AjaxNet/FieldPurviewForm.aspx', '', '', 1);
INSERT INTO Menu VALUES (108, 1, 10, '站点参数', '站点名称、级别和版本', '/Common/ApplicationParameter.aspx', '', '', NULL);
-- Queries, reports, text outputs, data compares (query helper): menu entries 500-599 under 查询
INSERT INTO query VALUES ('00000000-0000-0000-0000-000000000501', '人员名单', '名单', '*0', 0, 0, '', 2, NULL, NULL),
  ('00000000-0000-0000-0000-000000000502', '没有部门的人员', '通用验证', '*0', 0, 0, '', 2, NULL, NULL);
INSERT INTO query_instance VALUES ('00000000-0000-0000-0000-000000005011', '00000000-0000-0000-0000-000000000501', 0, '人员名单', '', '', '', 'dept_id,emp_id', '', 'all', 0, '', '1900-01-01', '9999-12-31', '1900-01-01', '9999-12-31'),
  ('00000000-0000-0000-0000-000000005021', '00000000-0000-0000-0000-000000000502', 0, '没有部门的人员', 'sec_id = 0', '', '', 'emp_id', '', 'all', 0, '', '1900-01-01', '9999-12-31', '1900-01-01', '9999-12-31');
INSERT INTO query_item VALUES ('00000000-0000-0000-0000-000000005011', 0, '', 'emp_id', 0, '', 0, ''),
  ('00000000-0000-0000-0000-000000005011', 1, '姓名', 'emp_name', 0, '', 0, ''),
  ('00000000-0000-0000-0000-000000005011', 2, '单位', 'dept_name', 0, '', 0, ''),
  ('00000000-0000-0000-0000-000000005011', 3, '人员类型', 'etype_id', 0, '', 0, ''),
  ('00000000-0000-0000-0000-000000005021', 0, '姓名', 'emp_name', 0, '', 0, ''),
  ('00000000-0000-0000-0000-000000005021', 1, '单位', 'dept_name', 0, '', 0, '');
INSERT INTO textoutput VALUES ('00000000-0000-0000-0000-000000000511', '人员名单文本', 'rymd.xml', '', '00000000-0000-0000-0000-000000000501', 0, 0),
  ('00000000-0000-0000-0000-000000000512', '人员名单XML', 'rymdxml.xml', '', '', 0, 0);
INSERT INTO datacomparedefine VALUES ('00000000-0000-0000-0000-000000000521', '人员变动', 1, '*0', '', 1, 1, 1, 'dept_id:单位,etype_id:人员类型');
INSERT INTO Menu VALUES (500, 5, 1, '查询列表', '保存的查询：按人员类型、别名查看，删除', '/Query/QueryListForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (501, 5, 2, '人员名单', '执行保存的查询“人员名单”', '/Query/ExeQuery.aspx?queryid=00000000-0000-0000-0000-000000000501', '', '', NULL);
INSERT INTO Menu VALUES (502, 5, 3, '人员名单(Excel)', '', '/Query/ExeQuery.aspx?format=excel&queryid=00000000-0000-0000-0000-000000000501', '', '', NULL);
INSERT INTO Menu VALUES (503, 5, 4, '人员名单(分页)', '', '/Query/ExeQuery.aspx?format=page&queryid=00000000-0000-0000-0000-000000000501', '', '', NULL);
INSERT INTO Menu VALUES (504, 5, 5, '快速查询', '', '/Query/QueryExpress.aspx', '', '', NULL);
INSERT INTO Menu VALUES (505, 5, 6, '扩展信息查询', '按条件查询扩展属性表', '/Query/SimpleExtInfoQuery.aspx?property=学历', '', '', NULL);
INSERT INTO Menu VALUES (506, 5, 7, '报表', '生成Excel报表或文本输出', '/Query/ReportForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (520, 5, 20, '查询设计', '设计查询（Ajax）：查询项、条件、排序，保存并执行', '/AjaxNet/default.aspx', '', '', NULL);
INSERT INTO Menu VALUES (507, 5, 8, '人员名单报表', '', '/Query/ExeReport.aspx?ReportName=人员名单', '', '', NULL);
INSERT INTO Menu VALUES (508, 5, 9, '人员名单XML', '', '/Query/ExeXMLReport.aspx?ReportName=人员名单XML', '', '', NULL);
INSERT INTO Menu VALUES (509, 5, 10, '文本输出', '接口文件定义与生成', '/Query/TextOutputForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (510, 5, 11, '人员名单XML文件', '', '/Query/TextOutForm.aspx?TextOutName=人员名单XML', '', '', NULL);
INSERT INTO Menu VALUES (511, 5, 12, '数据比较定义', '', '/Query/DataComparerDefineForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (512, 5, 13, '数据比较列表', '', '/Query/DataComparerDefineListForm.aspx', '', '', NULL);
INSERT INTO Menu VALUES (513, 5, 14, '人员变动', '本月与上月比较', '/Query/DataCompareShow.aspx?dataCompareID=00000000-0000-0000-0000-000000000521', '', '', NULL);
INSERT INTO Menu VALUES (514, 6, 20, '下级送盘下载', '', '/UIP/DownloadText.aspx', '', '', NULL);
-- History data unload/load (core): menu entries 700-799
INSERT INTO Menu VALUES (700, 1, 20, '历史数据', '卸载、恢复历史数据', '/BackupRestore/HistoryDataForm.aspx', '', '', NULL);

-- Department and employee month rows (UnFix tables hold one row a month) for the working month 2026-12, which feedback builds read
INSERT INTO DepartmentUnFix VALUES (1, NULL, NULL, 0, 0, 0, 0, 0, NULL, '2026-12-01', '2026-12-31', '2026-12-01', '9999-12-31'),
  (2, NULL, NULL, 0, 0, 0, 0, 0, NULL, '2026-12-01', '2026-12-31', '2026-12-01', '9999-12-31');
INSERT INTO EmployeeUnFix VALUES (1, '', 0, 0, '2026-12-01', '2026-12-31', '2026-12-01', '9999-12-31'),
  (2, '', 0, 0, '2026-12-01', '2026-12-31', '2026-12-01', '9999-12-31'), (3, '', 0, 0, '2026-12-01', '2026-12-31', '2026-12-01', '9999-12-31');
-- A data-entry form 人员基本信息 (name, code, ID card) for both employee types
INSERT INTO FormDefine VALUES ('6f1c2a50-0000-4000-8000-000000000001', '6f1c2a50-0000-4000-8000-0000000000a1', '人员基本信息', '姓名、人员编号、身份证号',
  '<Items><Item field="emp_name" title="姓名" format="" expression="" readonly="n" iskey="n" invisible="n" length="0" /><Item field="efc02" title="人员编号" format="" expression="" readonly="n" iskey="n" invisible="n" length="0" /><Item field="efc05" title="身份证号" format="" expression="" readonly="n" iskey="n" invisible="n" length="18" /></Items>',
  '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
INSERT INTO FormEtype VALUES ('6f1c2a50-0000-4000-8000-000000000001', 0, '*');
INSERT INTO FormEtypeDetail VALUES ('6f1c2a50-0000-4000-8000-000000000001', 1), ('6f1c2a50-0000-4000-8000-000000000001', 2);
INSERT INTO Menu VALUES (701, 1, 21, '数据库备份', '备份、恢复、下载数据库', '/BackupRestore/BackupRestore.aspx', '', '', NULL);
INSERT INTO Menu VALUES (702, 1, 22, '恢复数据库', '从备份文件恢复数据库', '/BackupRestore/FileRestore.aspx', '', '', NULL);
INSERT INTO Menu VALUES (703, 1, 23, '恢复删除人员', '列出并恢复已删除的人员', '/BackupRestore/RestoreEmp.aspx', '', '', NULL);

-- Work flow and UIP tasks
INSERT INTO Menu VALUES (800, 8, 10, '我的任务', '等待、进行中和已完成的任务', '/UIP/TaskList.aspx', '', '', NULL),
  (801, 8, 11, '工资向导', '设置全部人员后按向导选择要做的工作', '/UIP/Task.aspx?task=工资向导', '', '', NULL),
  (802, 8, 12, '工资向导(无框架)', '', '/WorkFlow/NotMasteredWizard.aspx?NodeFileName=工资向导.xml&NodeID=开始', '', '', NULL),
  (803, 8, 13, '流程状态', '流程的步骤和操作员状态', '/WorkFlow/ChangeState.aspx', '', '', NULL),
  (804, 8, 14, '流程列表', '流程的步骤：上一步、下一步', '/WorkFlow/WorkFlowList.aspx', '', '', NULL),
  (805, 8, 15, '文件查找', '按文件名查找应用文件并下载', '/Common/Search.aspx', '', '', NULL);
-- Special TFGZ pages (menu 900-999 under 专项)
INSERT INTO Menu VALUES (900, 7, 1, '事业补贴种类', '事业补贴种类：代码、具体标准、单位', '/UIP/Task.aspx?task=事业补贴种类', '', '', NULL),
  (901, 7, 2, '事业补贴设置', '事业补贴标准、纳入与单位', '/Special/TFGZ/SYBTEditForm.aspx', '', '', NULL),
  (902, 7, 3, '事业补贴单位', '按单位设置事业补贴种类', '/Special/TFGZ/SYBTDeptEditForm.aspx', '', '', NULL),
  (904, 7, 5, '岗位津贴种类', '行政补贴种类与单位', '/UIP/Task.aspx?task=岗位津贴种类', '', '', NULL),
  (906, 7, 7, '行政离退代码', '', '/Special/TFGZ/XZLTFilesEditForm.aspx', '', '', NULL),
  (907, 7, 8, '参与项目代码', '', '/Special/TFGZ/CYXMManageEditForm.aspx', '', '', NULL),
  (908, 7, 9, '行政在职类别', '', '/UIP/Task.aspx?task=行政在职类别', '', '', NULL),
  (909, 7, 10, '事业在职类别', '', '/UIP/Task.aspx?task=事业在职类别', '', '', NULL),
  (910, 7, 11, '单位查询', '在职/离退休单位', '/UIP/Task.aspx?task=单位查询', '', '', NULL),
  (911, 7, 12, '增资表', '增资、转正、新进人员表', '/UIP/Task.aspx?task=增资表', '', '', NULL),
  (912, 7, 13, '转正离退花名册', '', '/UIP/Task.aspx?task=转正离退花名册', '', '', NULL),
  (913, 7, 14, '按人员类型或单位', '', '/UIP/Task.aspx?task=人员类型或单位', '', '', NULL),
  (914, 7, 15, '单人报表', '', '/UIP/Task.aspx?task=单人报表', '', '', NULL),
  (915, 7, 16, '网络用户执行日志', '', '/UIP/Task.aspx?task=网络用户执行日志', '', '', NULL),
  (916, 7, 17, '下级送盘', '上传下级单位的送盘', '/UIP/Task.aspx?task=下级送盘', '', '', NULL),
  (917, 7, 18, '银行文件', '生成银行文件并下载', '/UIP/Task.aspx?task=银行文件', '', '', NULL),
  (918, 7, 19, '生成转换密钥', '', '/Special/TFGZ/BuildConvertKey.aspx', '', '', NULL),
  (919, 7, 20, '取消上报日期', '', '/Special/TFGZ/CancelFeedbackDate.aspx', '', '', NULL),
  (920, 7, 21, '核对上报单位', '读取上报文件，核对站点名称', '/UIP/Task.aspx?task=核对上报单位&FeedbackType=审批', '', '', NULL),
  (921, 7, 22, '拆分单位编码', '读取上报文件，拆分单位代码为统计上级', '/UIP/Task.aspx?task=拆分单位编码&FeedbackType=审批', '', '', NULL),
  (922, 7, 23, '人员编号', '为所选人员编号', '/UIP/Task.aspx?task=人员编号', '', '', NULL),
  (923, 7, 24, '参数表列表', '', '/Special/TFGZ/XJParamListForm.aspx', '', '', NULL),
  (990, 7, 90, '增资表(ZS)', 'ZS版增资、转正、新进人员表', '/UIP/Task.aspx?task=ZS增资表', '', '', NULL);
-- The department fields SYBTDeptEditForm and XZBTDeptEditForm read and set by their titles (0 = not set)
INSERT INTO FldConfig (fld_name, fld_stitle, fld_inuse, fld_table, fld_type, etype, bgn_date, end_date, implement_date, disable_date)
  VALUES ('dun04', '事业基数计算方式', 'y', 'du', 'n', 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  ('dfn04', '机关补贴种类', 'y', 'df', 'n', 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
-- SY subsidy types (param div 48) and the parameter tables the SY subsidy pages read: 70 settings; 64, 65, 68 inclusion flags by type (1 yes, 0 no)
INSERT INTO ParamDiv VALUES (47, '类型', 'c', 'n', ''), (48, '事业补贴种类', 'c', 'n', '');
INSERT INTO ParamDivScale VALUES (47, 1, '1', 1, '类型1', 0, 0, NULL, NULL, 0, 0), (47, 2, '2', 2, '类型2', 0, 0, NULL, NULL, 0, 0), (48, 1, '1', 1, '物价补贴', 0, 0, NULL, NULL, 0, 0);
INSERT INTO Parameter VALUES (64, '单位类型表', '事业补贴'), (65, '事业奖励表', '事业补贴'), (68, '补贴年功资', '事业补贴'), (70, '事业补贴设置', '事业补贴');
INSERT INTO ParameterDiv VALUES (64, 1, 47), (64, 2, 48), (65, 1, 47), (65, 2, 48), (68, 1, 47), (68, 2, 48), (70, 1, 48);
INSERT INTO ParameterVal VALUES (64, 1, '纳入应发', 'n', '', 0), (65, 1, '纳入养老金', 'n', '', 0), (68, 1, '纳入公积金', 'n', '', 0),
  (70, 1, '类别', 'n', '', 0), (70, 2, '生效日期', 'c', '', 0), (70, 3, '失效日期', 'c', '', 0);
INSERT INTO ParameterInstance VALUES (63, 64, '2000-01-01', 'param_64_63', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  (62, 65, '2000-01-01', 'param_65_62', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  (68, 68, '2000-01-01', 'param_68_68', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'),
  (67, 70, '2000-01-01', 'param_70_67', '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
CREATE TABLE param_64_63 (div_1 VARCHAR(100), div_2 VARCHAR(100), val_1 INT);
CREATE TABLE param_65_62 LIKE param_64_63;
CREATE TABLE param_68_68 LIKE param_64_63;
CREATE TABLE param_70_67 (div_1 VARCHAR(100), val_1 INT, val_2 VARCHAR(20), val_3 VARCHAR(20));
INSERT INTO param_64_63 VALUES ('1', '1', 1), ('2', '1', 1);
INSERT INTO param_65_62 VALUES ('1', '1', 1), ('2', '1', 0);
INSERT INTO param_68_68 VALUES ('1', '1', 0), ('2', '1', 0);
INSERT INTO param_70_67 VALUES ('1', 1, '2000-01-01', '9999-12-31');
-- XZ subsidy types (code table 55) and a scale of type 1 under 行政物价性补贴 (param div 43; param_expression_value1 is the type)
INSERT INTO enum VALUES (55, '行政补贴种类', 'xzbt', '补贴', '');
CREATE TABLE Enum_xzbt LIKE Enum_xb;
INSERT INTO Enum_xzbt VALUES ('1', '交通补贴', 0);
-- SY subsidy types (code table 1006)
INSERT INTO enum VALUES (1006, '事业补贴种类', 'sybt', '补贴', '');
CREATE TABLE Enum_sybt LIKE Enum_xb;
INSERT INTO Enum_sybt VALUES ('1', '物价补贴', 0);
INSERT INTO ParamDiv VALUES (43, '行政物价性补贴', 'c', 'n', '');
INSERT INTO ParamDivScale VALUES (43, 1, '1', 1, '交通补贴', 1, 0, NULL, NULL, 0, 0);
-- A department form 单位基本信息 (name, unit code) for the department manager
INSERT INTO FormDefine VALUES ('6f1c2a50-0000-4000-8000-000000000002', '6f1c2a50-0000-4000-8000-0000000000a2', '单位基本信息', '单位名称、单位代码',
  '<Items><Item field="dept_name" title="单位名称" format="" expression="" readonly="n" iskey="n" invisible="n" length="0" /><Item field="dfc00" title="单位代码" format="" expression="" readonly="n" iskey="n" invisible="n" length="0" /></Items>',
  '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
INSERT INTO FormEtype VALUES ('6f1c2a50-0000-4000-8000-000000000002', 0, '*');
-- A section form 科室基本信息 (name) for the section manager inside a department
INSERT INTO FormDefine VALUES ('6f1c2a50-0000-4000-8000-000000000003', '6f1c2a50-0000-4000-8000-0000000000a3', '科室基本信息', '科室名称',
  '<Items><Item field="sec_name" title="科室名称" format="" expression="" readonly="n" iskey="n" invisible="n" length="0" /></Items>',
  '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
INSERT INTO FormEtype VALUES ('6f1c2a50-0000-4000-8000-000000000003', 0, '*');
-- Data entry, second half (menu 330-349 under 数据维护)
INSERT INTO Menu VALUES (330, 3, 30, '数据导入', '按导入定义把 Excel 各列导入到已有人员', '/DataModi/ImportForm.aspx', '', '', NULL),
  (331, 3, 31, '导入新人员', '按导入定义把 Excel 各行导入为新人员', '/DataModi/ImportCreateForm.aspx', '', '', NULL),
  (332, 3, 32, '增加学历', '为所选单位的人员逐个增加扩展信息“学历”', '/UIP/Task.aspx?task=增加学历&property=学历', '', '', NULL);
-- Extension info: edit per employee, batch modifications, import (menu 344-349)
INSERT INTO Menu VALUES (344, 3, 44, '扩展信息修改', '所选单位的人员逐个修改扩展信息', '/UIP/Task.aspx?task=扩展信息修改&property=学历', '', '', NULL),
  (345, 3, 45, '扩展信息批量修改', '扩展信息批量修改：项目、公式、参数', '/DataModi/ExtInfoBatchModiForm1.aspx', '', '', NULL),
  (346, 3, 46, '扩展属性批量修改定义', '定义扩展属性的批量修改：共同项目、按条件的公式和参数表', '/DataModi/ExtPropBatchEditForm.aspx', '', '', NULL),
  (347, 3, 47, '执行扩展属性批量修改', '对所选单位的人员执行保存的扩展属性批量修改', '/UIP/Task.aspx?task=执行扩展属性批量修改', '', '', NULL),
  (348, 3, 48, '批量增加学历', '为所选单位的人员批量增加扩展信息“学历”', '/UIP/Task.aspx?task=批量增加学历&property=学历', '', '', NULL),
  (349, 3, 49, '扩展属性导入', '把 Excel 中的扩展属性导入到已有人员', '/DataModi/ExtpropertyImportForm.aspx', '', '', NULL);
-- Single-employee operations, complex edit, form batch modification (menu 350-352)
INSERT INTO Menu VALUES (350, 3, 40, '单人操作', '选人员，分页修改其基本信息、学历，执行删除、恢复等操作', '/UIP/Task.aspx?task=单人操作&CommandParameter=单人操作', '', '', NULL),
  (351, 3, 41, '综合数据修改', '所选单位的人员逐个修改“人员基本信息”与学历', '/UIP/Task.aspx?task=综合数据修改&form=6f1c2a50-0000-4000-8000-000000000001&property=学历', '', '', NULL),
  (352, 3, 42, '表单批量修改', '按界面“人员基本信息”批量修改所选单位的人员，然后执行修改后动作', '/DataModi/SimpleEmpBatchModiForm.aspx?formid=6f1c2a50-0000-4000-8000-000000000001&deptid=1&action=批量修改', '', '', NULL),
  (353, 3, 43, '张三的学历', '一个人的扩展信息“学历”（页面参数 empid、info）', '/DataModi/ExtInfoForm.aspx?empid=1&info=学历', '', '', NULL);

-- TFGZ after-update action
INSERT INTO Menu VALUES (930, 7, 90, '修改后动作', '对人员执行修改后的动作', '/Special/TFGZ/ActionAfterUpdateExeForm.aspx?empid=1&Action=退休', '', '', NULL);

-- TFGZ employee fields that the in-service category pickers and the retirement pages read (efc08 职务工资待遇 codes in table 90)
INSERT INTO FldConfig (fld_name, fld_stitle, fld_inuse, fld_table, fld_type, etype, bgn_date, end_date, implement_date, disable_date)
  SELECT f.n, f.t, 'y', 'ef', f.y, e.etype_id, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'
  FROM etypes e, (SELECT 'efc06' n, '身份' t, 'c' y UNION SELECT 'efc07', '进入单位原因', 'c' UNION SELECT 'efd01', '参加工作时间', 'd'
  UNION SELECT 'efc08', '职务工资待遇', 'c') f WHERE e.etype_id > 0;
INSERT INTO enum VALUES (90, '职务工资待遇', 'zwgzdy', '工资', '');
CREATE TABLE Enum_zwgzdy LIKE Enum_xb;
INSERT INTO Enum_zwgzdy VALUES ('11', '正处级', 0), ('12', '副处级', 1);
-- the assessment history the retirement type page checks (khnd year, khjg result)
INSERT INTO ExtProperty VALUES ('考核结果历史记录', '', 1, 1, 'n');
INSERT INTO SubFldCfg VALUES ('考核结果历史记录', 'khnd', 'c', '4', '考核年度', '考核年度', 0, '', 0, 'y', 'y', 0),
  ('考核结果历史记录', 'khjg', 'c', '10', '考核结果', '考核结果', 0, '', 0, 'y', 'y', 1);
CREATE TABLE ext_考核结果历史记录 (emp_id INT NOT NULL, implement_date DATETIME, disable_date DATETIME, khnd VARCHAR(4) NULL, khjg VARCHAR(10) NULL);
INSERT INTO ext_考核结果历史记录 VALUES (1, '2026-01-01', '9999-12-31', '2025', '1');
-- TFGZ retirement (在职转离退休): the chosen employee's type and date, then the conversion
INSERT INTO Menu VALUES (931, 7, 91, '在职转离退休', '张三转为离退休人员', '/UIP/Task.aspx?task=在职转离退休&empids=1', '', '', NULL);
-- TFGZ 增资表 (ZZBPreForm's detail report ReportConfig/增资表): the pay-rise rows of 06工资审批表数据信息 by person
INSERT INTO query VALUES ('00000000-0000-0000-0000-000000000932', '增资人员', '增资表', '*0', 0, 0, '', 2, NULL, NULL);
INSERT INTO query_instance VALUES ('00000000-0000-0000-0000-000000009321', '00000000-0000-0000-0000-000000000932', 0, '增资人员', 'ext.bblx=''工资变动''', '', '', 'dept_id,emp_id', '06工资审批表数据信息', 'all', 0, '', '1900-01-01', '9999-12-31', '1900-01-01', '9999-12-31');
INSERT INTO query_item VALUES ('00000000-0000-0000-0000-000000009321', 0, '姓名', 'emp_name', 0, '', 0, ''),
  ('00000000-0000-0000-0000-000000009321', 1, '单位', 'dept_name', 0, '', 0, ''),
  ('00000000-0000-0000-0000-000000009321', 2, '执行日期', 'ext.zxrq', 0, '', 0, '');
-- the approval-form items (06工资审批表数据信息) that the retirement pages write for 离退休审批表
INSERT INTO ExtProperty VALUES ('06工资审批表数据信息', '', 1, 0, 'n');
INSERT INTO SubFldCfg VALUES ('06工资审批表数据信息', 'bblx', 'c', '50', '报表类型', '报表类型', 0, '', 0, 'y', 'y', 0),
  ('06工资审批表数据信息', 'c00', 'c', '50', '生成原因', '生成原因', 0, '', 0, 'y', 'y', 1),
  ('06工资审批表数据信息', 'c01', 'c', '100', '姓名', '姓名', 0, '', 0, 'y', 'y', 2),
  ('06工资审批表数据信息', 'c02', 'c', '50', '离退休类别', '离退休类别', 0, '', 0, 'y', 'y', 3),
  ('06工资审批表数据信息', 'n00', 'n', '9', '计发比例', '计发比例', 0, '', 0, 'y', 'y', 4),
  ('06工资审批表数据信息', 'a00', 'a', '18', '基本离退休费', '基本离退休费', 0, '', 0, 'y', 'y', 5),
  ('06工资审批表数据信息', 'zxrq', 'd', '', '执行日期', '执行日期', 0, '', 0, 'y', 'y', 6);
-- TFGZ approval-form lists (个人审批表, 离退休人员审批表: 变动日期, 变动原因 of 06工资审批表数据信息; the retiree's 批准离退时间),
-- the older retirement type and date, and the T-table import and comparison
INSERT INTO SubFldCfg VALUES ('06工资审批表数据信息', 'bdrq', 'd', '', '变动日期', '变动日期', 0, '', 0, 'y', 'y', 7),
  ('06工资审批表数据信息', 'bdyy', 'c', '100', '变动原因', '变动原因', 0, '', 0, 'y', 'y', 8);
INSERT INTO FldConfig (fld_name, fld_stitle, fld_inuse, fld_table, fld_type, etype, bgn_date, end_date, implement_date, disable_date)
  SELECT 'efd02', '批准离退时间', 'y', 'ef', 'd', etype_id, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31' FROM etypes WHERE etype_id > 0;
INSERT INTO Menu VALUES (924, 7, 25, '个人审批表', '所选人员的工资审批表，打开审批表报表', '/UIP/Task.aspx?task=个人审批表', '', '', NULL),
  (925, 7, 26, '离退休人员审批表', '所选离退休人员离退休前一月的审批表', '/UIP/Task.aspx?task=离退休人员审批表', '', '', NULL),
  (926, 7, 27, '在职转离退休(旧)', '所选人员的离退休类型和时间，然后转换', '/UIP/Task.aspx?task=在职转离退休(旧)', '', '', NULL),
  (927, 7, 28, 'T表比较', '导入旧系统T表（data.mdb）并与新系统比较', '/UIP/Task.aspx?task=T表比较&etype=*1,*2', '', '', NULL),
  (928, 7, 29, '在职转离退休1-3', '所选人员（类型1→3）的离退休类型和时间，然后计算并转为离退休人员', '/UIP/Task.aspx?task=在职转离退休1-3', '', '', NULL);
-- The parameter tables the TFGZ pages read (生成转换密钥 reads 25 by name; 事业补贴设置 deletes from and links to 19, 155, 38, 40),
-- in their plainest form: one title (the subsidy), one amount; data table param_<parameter>_<instance>, as the first commit names it.
-- XZ standards by subsidy: 物价性 (param div 43) 47, 52-54; 岗位性 (44) 48-51; 福利性 (45) 55-58; 奖金 (46) 59-62. SY ones by subsidy (48);
-- the repository names neither 21 nor 69.
INSERT INTO ParamDiv VALUES (44, '行政岗位性补贴', 'c', 'n', ''), (45, '行政福利性补贴', 'c', 'n', ''), (46, '行政奖金', 'c', 'n', '');
INSERT INTO Parameter VALUES (47, '行政公务员物价性补贴金额标准', '行政补贴'), (52, '行政技术工人物价性补贴金额标准', '行政补贴'),
  (53, '行政普通工人物价性补贴金额标准', '行政补贴'), (54, '行政新参加人员物价性补贴金额标准', '行政补贴'),
  (48, '行政公务员岗位津贴金额标准', '行政补贴'), (49, '行政技术工人岗位津贴金额标准', '行政补贴'),
  (50, '行政普通工人岗位津贴金额标准', '行政补贴'), (51, '行政新参加人员岗位津贴金额标准', '行政补贴'),
  (55, '行政公务员福利性补贴金额标准', '行政补贴'), (56, '行政技术工人福利性补贴金额标准', '行政补贴'),
  (57, '行政普通工人福利性补贴金额标准', '行政补贴'), (58, '行政新参加人员福利性补贴金额标准', '行政补贴'),
  (59, '行政公务员奖金标准', '行政补贴'), (60, '行政技术工人奖金标准', '行政补贴'), (61, '行政普通工人奖金标准', '行政补贴'), (62, '行政新参加人员奖金标准', '行政补贴'),
  (19, '事业管理人员补贴标准', '事业补贴'), (155, '06事业专业技术人员补贴标准', '事业补贴'), (38, '事业技术工人补贴标准', '事业补贴'),
  (40, '事业普通工人补贴标准', '事业补贴'), (21, '参数表21', '事业补贴'), (69, '参数表69', '事业补贴');
INSERT INTO ParameterDiv SELECT parameter_id, 1, CASE WHEN parameter_id IN (47, 52, 53, 54) THEN 43 WHEN parameter_id BETWEEN 48 AND 51 THEN 44
  WHEN parameter_id BETWEEN 55 AND 58 THEN 45 WHEN parameter_id BETWEEN 59 AND 62 THEN 46 ELSE 48 END
  FROM Parameter WHERE parameter_id IN (19, 21, 38, 40, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 69, 155);
INSERT INTO ParameterVal SELECT parameter_id, 1, '标准', 'a', '', 0
  FROM Parameter WHERE parameter_id IN (19, 21, 38, 40, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 69, 155);
INSERT INTO ParameterInstance SELECT i, p, '2000-01-01', CONCAT('param_', p, '_', i), '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'
  FROM (SELECT seq - 2 i, seq p FROM seq_47_to_62 UNION VALUES (19, 19), (21, 21), (37, 38), (39, 40), (66, 69), (69, 155)) t;
CREATE TABLE param_47_45 (div_1 VARCHAR(100), val_1 DECIMAL(18,2));
CREATE TABLE param_48_46 LIKE param_47_45; CREATE TABLE param_49_47 LIKE param_47_45; CREATE TABLE param_50_48 LIKE param_47_45;
CREATE TABLE param_51_49 LIKE param_47_45; CREATE TABLE param_52_50 LIKE param_47_45; CREATE TABLE param_53_51 LIKE param_47_45;
CREATE TABLE param_54_52 LIKE param_47_45; CREATE TABLE param_55_53 LIKE param_47_45; CREATE TABLE param_56_54 LIKE param_47_45;
CREATE TABLE param_57_55 LIKE param_47_45; CREATE TABLE param_58_56 LIKE param_47_45; CREATE TABLE param_59_57 LIKE param_47_45;
CREATE TABLE param_60_58 LIKE param_47_45; CREATE TABLE param_61_59 LIKE param_47_45; CREATE TABLE param_62_60 LIKE param_47_45;
CREATE TABLE param_19_19 LIKE param_47_45; CREATE TABLE param_21_21 LIKE param_47_45; CREATE TABLE param_38_37 LIKE param_47_45;
CREATE TABLE param_40_39 LIKE param_47_45; CREATE TABLE param_69_66 LIKE param_47_45; CREATE TABLE param_155_69 LIKE param_47_45;
-- The standards NewSYBTXXEditForm (补贴设置) links to from each scale row, by the row's class (param div 1001 物价性, 1002 岗位性, 1003 福利性,
-- 1004 奖金, 1005 其他; its rows are the page's scales) and staff (管理人员, 专业技术人员, 技术工人, 普通工人): 10013-10032, plainest form as above.
INSERT INTO ParamDiv VALUES (1001, '事业物价性补贴', 'c', 'n', ''), (1002, '事业岗位性补贴', 'c', 'n', ''), (1003, '事业福利性补贴', 'c', 'n', ''),
  (1004, '事业奖金', 'c', 'n', ''), (1005, '事业其他补贴', 'c', 'n', '');
INSERT INTO Parameter VALUES (10013, '事业管理人员岗位性补贴标准', '事业补贴'), (10014, '事业专业技术人员岗位性补贴标准', '事业补贴'), (10015, '事业技术工人岗位性补贴标准', '事业补贴'), (10016, '事业普通工人岗位性补贴标准', '事业补贴'),
  (10017, '事业管理人员福利性补贴标准', '事业补贴'), (10018, '事业专业技术人员福利性补贴标准', '事业补贴'), (10019, '事业技术工人福利性补贴标准', '事业补贴'), (10020, '事业普通工人福利性补贴标准', '事业补贴'),
  (10021, '事业管理人员物价性补贴标准', '事业补贴'), (10022, '事业专业技术人员物价性补贴标准', '事业补贴'), (10023, '事业技术工人物价性补贴标准', '事业补贴'), (10024, '事业普通工人物价性补贴标准', '事业补贴'),
  (10025, '事业管理人员奖金标准', '事业补贴'), (10026, '事业专业技术人员奖金标准', '事业补贴'), (10027, '事业技术工人奖金标准', '事业补贴'), (10028, '事业普通工人奖金标准', '事业补贴'),
  (10029, '事业管理人员其他补贴标准', '事业补贴'), (10030, '事业专业技术人员其他补贴标准', '事业补贴'), (10031, '事业技术工人其他补贴标准', '事业补贴'), (10032, '事业普通工人其他补贴标准', '事业补贴');
INSERT INTO ParameterDiv SELECT seq, 1, ELT((seq - 10013) DIV 4 + 1, 1002, 1003, 1001, 1004, 1005) FROM seq_10013_to_10032;
INSERT INTO ParameterVal SELECT seq, 1, '标准', 'a', '', 0 FROM seq_10013_to_10032;
INSERT INTO ParameterInstance SELECT seq, seq, '2000-01-01', CONCAT('param_', seq, '_', seq), '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31' FROM seq_10013_to_10032;
CREATE TABLE param_10013_10013 LIKE param_47_45; CREATE TABLE param_10014_10014 LIKE param_47_45; CREATE TABLE param_10015_10015 LIKE param_47_45; CREATE TABLE param_10016_10016 LIKE param_47_45;
CREATE TABLE param_10017_10017 LIKE param_47_45; CREATE TABLE param_10018_10018 LIKE param_47_45; CREATE TABLE param_10019_10019 LIKE param_47_45; CREATE TABLE param_10020_10020 LIKE param_47_45;
CREATE TABLE param_10021_10021 LIKE param_47_45; CREATE TABLE param_10022_10022 LIKE param_47_45; CREATE TABLE param_10023_10023 LIKE param_47_45; CREATE TABLE param_10024_10024 LIKE param_47_45;
CREATE TABLE param_10025_10025 LIKE param_47_45; CREATE TABLE param_10026_10026 LIKE param_47_45; CREATE TABLE param_10027_10027 LIKE param_47_45; CREATE TABLE param_10028_10028 LIKE param_47_45;
CREATE TABLE param_10029_10029 LIKE param_47_45; CREATE TABLE param_10030_10030 LIKE param_47_45; CREATE TABLE param_10031_10031 LIKE param_47_45; CREATE TABLE param_10032_10032 LIKE param_47_45;
-- The standards XZBTXXEditForm (岗位津贴种类 → 补贴设置) links to from a 行政其他补贴 row (param div 88): 140-143, plainest form as above.
INSERT INTO ParamDiv VALUES (88, '行政其他补贴', 'c', 'n', '');
INSERT INTO Parameter VALUES (140, '行政公务员其他补贴金额标准', '行政补贴'), (141, '行政技术工人其他补贴金额标准', '行政补贴'),
  (142, '行政普通工人其他补贴金额标准', '行政补贴'), (143, '行政新参加人员其他补贴金额标准', '行政补贴');
INSERT INTO ParameterDiv SELECT seq, 1, 88 FROM seq_140_to_143;
INSERT INTO ParameterVal SELECT seq, 1, '标准', 'a', '', 0 FROM seq_140_to_143;
INSERT INTO ParameterInstance SELECT seq, seq, '2000-01-01', CONCAT('param_', seq, '_', seq), '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31' FROM seq_140_to_143;
CREATE TABLE param_140_140 LIKE param_47_45; CREATE TABLE param_141_141 LIKE param_47_45; CREATE TABLE param_142_142 LIKE param_47_45; CREATE TABLE param_143_143 LIKE param_47_45;
-- The department field NewSYBTDeptEditForm reads and sets by its title (0 = not set)
INSERT INTO FldConfig (fld_name, fld_stitle, fld_inuse, fld_table, fld_type, etype, bgn_date, end_date, implement_date, disable_date)
  VALUES ('dun06', '事业补贴种类', 'y', 'du', 'n', 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31');
-- The code table XZLTFilesEditForm (行政离退代码) edits: 61
INSERT INTO enum VALUES (61, '行政离退代码', 'xzlt', '离退休', '');
CREATE TABLE Enum_xzlt LIKE Enum_xb;
-- The department fields SplitDFC00 (拆分单位编码) reads and writes: 单位代码 (dfc00) and 统计上级1…统计上级6
ALTER TABLE DepartmentFix ADD (dfc01 VARCHAR(50), dfc02 VARCHAR(50), dfc03 VARCHAR(50), dfc04 VARCHAR(50), dfc05 VARCHAR(50), dfc06 VARCHAR(50));
ALTER TABLE DepartmentFixHis ADD (dfc01 VARCHAR(50), dfc02 VARCHAR(50), dfc03 VARCHAR(50), dfc04 VARCHAR(50), dfc05 VARCHAR(50), dfc06 VARCHAR(50));
INSERT INTO FldConfig (fld_name, fld_stitle, fld_inuse, fld_table, fld_type, etype, bgn_date, end_date, implement_date, disable_date)
  SELECT IF(seq = 0, 'dfc00', CONCAT('dfc0', seq)), IF(seq = 0, '单位代码', CONCAT('统计上级', seq)), 'y', 'df', 'c', 0, '2000-01-01', '9999-12-31', '2000-01-01', '9999-12-31'
  FROM seq_0_to_6;
