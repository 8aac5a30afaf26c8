-- Database of the lab program: devices, test results, report templates, result explanations,
-- accounts and the current version. Loading it again resets the sample data.
DROP DATABASE IF EXISTS edxrf;
CREATE DATABASE edxrf CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'evralia'@'localhost' IDENTIFIED BY 'evralia';
GRANT ALL PRIVILEGES ON edxrf.* TO 'evralia'@'localhost';
FLUSH PRIVILEGES;
USE edxrf;

CREATE TABLE sh_version (
  version VARCHAR(32) NOT NULL
);

CREATE TABLE sh_user (
  user_id INT AUTO_INCREMENT PRIMARY KEY,
  user_name VARCHAR(64) NOT NULL DEFAULT '',
  password VARCHAR(64) NOT NULL DEFAULT '',
  phone VARCHAR(32) NOT NULL DEFAULT '',
  email VARCHAR(128) NOT NULL DEFAULT ''
);

CREATE TABLE sh_device (
  device_id INT AUTO_INCREMENT PRIMARY KEY,
  device_no VARCHAR(64) NOT NULL DEFAULT '',
  device_name VARCHAR(128) NOT NULL DEFAULT '',
  device_model VARCHAR(64) NOT NULL DEFAULT '',
  machine_code VARCHAR(64) NOT NULL DEFAULT '',
  register_code VARCHAR(64) NOT NULL DEFAULT '',
  organization_name VARCHAR(128) NOT NULL DEFAULT '',
  organization_addres VARCHAR(255) NOT NULL DEFAULT '',
  use_num INT NOT NULL DEFAULT 0,
  sys_version VARCHAR(32) NOT NULL DEFAULT '',
  app_version VARCHAR(32) NOT NULL DEFAULT '',
  firmware_version VARCHAR(32) NOT NULL DEFAULT '',
  register_time VARCHAR(32) NOT NULL DEFAULT '',
  last_time VARCHAR(32) NOT NULL DEFAULT ''
);

CREATE TABLE sh_deviceforuser (
  id INT AUTO_INCREMENT PRIMARY KEY,
  user_id VARCHAR(32) NOT NULL,
  device_id VARCHAR(32) NOT NULL
);

CREATE TABLE sh_template (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(128) NOT NULL DEFAULT '',
  path VARCHAR(512) NOT NULL DEFAULT '',
  imagePath VARCHAR(512) NOT NULL DEFAULT '',
  phone VARCHAR(32) NOT NULL DEFAULT '',
  address VARCHAR(255) NOT NULL DEFAULT '',
  logopath VARCHAR(512) NOT NULL DEFAULT '',
  hospital VARCHAR(128) NOT NULL DEFAULT '',
  people VARCHAR(64) NOT NULL DEFAULT '',
  userid VARCHAR(32) NOT NULL,
  create_time DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE sh_test_info (
  test_id INT AUTO_INCREMENT PRIMARY KEY,
  device_id VARCHAR(32) NOT NULL DEFAULT '',
  project_name VARCHAR(128) NOT NULL DEFAULT '',
  serial_no VARCHAR(64) NOT NULL DEFAULT '',
  sample_no VARCHAR(64) NOT NULL DEFAULT '',
  barcode_val VARCHAR(64) NOT NULL DEFAULT '',
  pet_name VARCHAR(64) NOT NULL DEFAULT '',
  pet_age VARCHAR(16) NOT NULL DEFAULT '0',
  pet_sex VARCHAR(8) NOT NULL DEFAULT '',
  pet_class VARCHAR(64) NOT NULL DEFAULT '',
  master_name VARCHAR(64) NOT NULL DEFAULT '',
  sample_type VARCHAR(64) NOT NULL DEFAULT '',
  res_desc VARCHAR(512) NOT NULL DEFAULT '',
  start_time VARCHAR(32) NOT NULL DEFAULT '',
  end_time VARCHAR(32) NOT NULL DEFAULT '',
  tc_list VARCHAR(1024) NOT NULL DEFAULT '',
  is_del INT NOT NULL DEFAULT 0
);

CREATE TABLE sh_test_info_results (
  id INT AUTO_INCREMENT PRIMARY KEY,
  test_id INT NOT NULL,
  child_name VARCHAR(64) NOT NULL DEFAULT '',
  result_value VARCHAR(32) NOT NULL DEFAULT '',
  result_unit VARCHAR(32) NOT NULL DEFAULT '',
  reference_min DECIMAL(10,2) NOT NULL DEFAULT 0,
  reference_max DECIMAL(10,2) NOT NULL DEFAULT 0,
  lczz VARCHAR(512) NOT NULL DEFAULT '',
  result VARCHAR(512) NOT NULL DEFAULT '',
  doctor VARCHAR(64) NOT NULL DEFAULT '',
  result_pd VARCHAR(32) NOT NULL DEFAULT '',
  lcyy VARCHAR(512) NOT NULL DEFAULT '',
  zdsm VARCHAR(512) NOT NULL DEFAULT ''
);

-- isChinese: '0' Chinese text, '1' English text. result_jgDown '' has no upper bound.
CREATE TABLE sh_result (
  id INT AUTO_INCREMENT PRIMARY KEY,
  proname VARCHAR(64) NOT NULL,
  result_jgUp VARCHAR(32) NOT NULL DEFAULT '',
  result_jgDown VARCHAR(32) NOT NULL DEFAULT '',
  result_unit VARCHAR(32) NOT NULL DEFAULT '',
  result_type VARCHAR(64) NOT NULL DEFAULT '',
  result_jg VARCHAR(255) NOT NULL DEFAULT '',
  result_lcyy VARCHAR(512) NOT NULL DEFAULT '',
  isChinese CHAR(1) NOT NULL DEFAULT '0'
);

-- Sample data
INSERT INTO sh_version (version) VALUES ('1.0.0');

INSERT INTO sh_user (user_id, user_name, password, phone, email) VALUES
  (1, '管理员', '123456', '', '');

INSERT INTO sh_device (device_id, device_no, device_name, device_model, machine_code, register_code,
  organization_name, organization_addres, use_num, sys_version, app_version, firmware_version, register_time, last_time) VALUES
  (1, 'EV-001', '荧光免疫分析仪', 'FIA-100', 'MC-1001', 'RC-1001', '示例宠物医院', '示例市示例路1号', 12, '1.0', '1.0.0', '1.2', '2026-01-05 09:00:00', '2026-12-01 17:30:00'),
  (2, 'EV-002', '荧光免疫分析仪', 'FIA-100', 'MC-2002', 'RC-2002', '示例宠物医院', '示例市示例路1号', 0, '1.0', '1.0.0', '1.2', '2026-03-10 10:00:00', '2026-03-10 10:00:00');

INSERT INTO sh_deviceforuser (user_id, device_id) VALUES ('1', '1');

INSERT INTO sh_template (id, name, path, imagePath, phone, address, logopath, hospital, people, userid, create_time) VALUES
  (1, '标准', 'templates/report.xml', 'templates/report.png', '010-12345678', '示例市示例路1号', 'logo.png', '示例宠物医院', '张医生', '1', '2026-01-05 09:00:00');

INSERT INTO sh_test_info (test_id, device_id, project_name, serial_no, sample_no, barcode_val, pet_name, pet_age, pet_sex, pet_class,
  master_name, sample_type, res_desc, start_time, end_time, tc_list, is_del) VALUES
  (1, '1', '甲状腺', 'S20261201001', '1', 'BC0001', '豆豆', '27', '1', '犬', '李先生', '血清', '甲状腺功能正常', '2026-12-01 09:10:00', '2026-12-01 09:25:00', '[12,0,30,45,38,60,52,41]', 0),
  (2, '1', '肾功能', 'S20261201002', '2', 'BC0002', '咪咪', '40', '0', '猫', '王女士', '血浆', '', '2026-12-01 10:05:00', '2026-12-01 10:20:00', '[8,15,0,22,35,28,19]', 0),
  (3, '2', '甲状腺', 'S20261202001', '3', 'BC0003', '', '12', '0', '犬', '', '全血', '', '2026-12-02 09:00:00', '2026-12-02 09:15:00', '', 0),
  (4, '2', '肾功能', 'S20261202002', '4', 'BC0004', '', '12', '1', '猫', '', '血清', '', '2026-12-02 09:20:00', '2026-12-02 09:35:00', '', 0),
  (5, '2', '肝功能', 'S20261202003', '5', 'BC0005', '', '12', '0', '犬', '', '血清', '', '2026-12-02 09:40:00', '2026-12-02 09:55:00', '', 0),
  (6, '2', '肝功能', 'S20261202004', '6', 'BC0006', '', '12', '1', '犬', '', '血浆', '', '2026-12-02 10:00:00', '2026-12-02 10:15:00', '', 0),
  (7, '2', '胰腺炎', 'S20261202005', '7', 'BC0007', '', '12', '0', '猫', '', '血清', '', '2026-12-02 10:20:00', '2026-12-02 10:35:00', '', 0),
  (8, '2', '胰腺炎', 'S20261202006', '8', 'BC0008', '', '12', '1', '猫', '', '全血', '', '2026-12-02 10:40:00', '2026-12-02 10:55:00', '', 0),
  (9, '2', '心肌损伤', 'S20261202007', '9', 'BC0009', '', '12', '0', '犬', '', '血清', '', '2026-12-02 11:00:00', '2026-12-02 11:15:00', '', 0),
  (10, '2', '心肌损伤', 'S20261202008', '10', 'BC0010', '', '12', '1', '犬', '', '血浆', '', '2026-12-02 11:20:00', '2026-12-02 11:35:00', '', 0),
  (11, '2', '炎症', 'S20261202009', '11', 'BC0011', '', '12', '0', '猫', '', '血清', '', '2026-12-02 11:40:00', '2026-12-02 11:55:00', '', 0),
  (12, '2', '炎症', 'S20261202010', '12', 'BC0012', '', '12', '1', '猫', '', '全血', '', '2026-12-02 13:00:00', '2026-12-02 13:15:00', '', 0),
  (13, '2', '孕酮', 'S20261202011', '13', 'BC0013', '', '12', '1', '犬', '', '血清', '', '2026-12-02 13:20:00', '2026-12-02 13:35:00', '', 0),
  (14, '2', '甲状腺', 'S20261202012', '14', 'BC0014', '', '12', '0', '犬', '', '血清', '', '2026-12-02 13:40:00', '2026-12-02 13:55:00', '', 1),
  (15, '2', '肝功能', 'S20261203001', '15', 'BC0015', '', '12', '0', '犬', '', '血清', '', '2026-12-03 09:00:00', '2026-12-03 09:15:00', '', 0),
  (16, '2', '肝功能', 'S20261203002', '16', 'BC0016', '', '12', '1', '犬', '', '血清', '', '2026-12-03 09:20:00', '2026-12-03 09:35:00', '', 0),
  (17, '2', '甲状腺', 'S20261203003', '17', 'BC0017', '', '12', '0', '猫', '', '血清', '', '2026-12-03 09:40:00', '2026-12-03 09:55:00', '', 0),
  (18, '2', '炎症', 'S20261203004', '18', 'BC0018', '', '12', '1', '猫', '', '全血', '', '2026-12-03 10:00:00', '2026-12-03 10:15:00', '', 0);

INSERT INTO sh_test_info_results (id, test_id, child_name, result_value, result_unit, reference_min, reference_max, lczz, result, doctor, result_pd, lcyy, zdsm) VALUES
  (1, 1, 'T4', '2.50', 'ug/dL', 1.00, 4.00, '精神良好。', '', '张医生', '正常', '', '结果在参考范围内。'),
  (2, 1, 'TSH', '0.45↑', 'ng/mL', 0.00, 0.30, '', 'TSH偏高', '张医生', '偏高', '', ''),
  (3, 1, 'fT4', '20.00', 'pmol/L', 10.00, 45.00, '', '', '张医生', '正常', '', ''),
  (4, 2, 'CREA', '180.00', 'umol/L', 44.00, 159.00, '多饮多尿。', '', '张医生', '偏高', '', '建议复查肾功能。'),
  (5, 2, 'BUN', '9.50', 'mmol/L', 2.50, 9.60, '', '', '张医生', '正常', '', ''),
  (6, 2, 'SDMA', '12.00', 'ug/dL', 0.00, 0.00, '', '', '张医生', '', '', '');

INSERT INTO sh_result (proname, result_jgUp, result_jgDown, result_unit, result_type, result_jg, result_lcyy, isChinese) VALUES
  ('T4', '0', '1', 'ug/dL', '偏低', 'T4偏低', '可能为甲状腺功能减退。', '0'),
  ('T4', '1', '4', 'ug/dL', '正常', 'T4正常', '', '0'),
  ('T4', '4', '', 'ug/dL', '偏高', 'T4偏高', '可能为甲状腺功能亢进。', '0'),
  ('TSH', '0', '0.3', 'ng/mL', '正常', 'TSH正常', '', '0'),
  ('TSH', '0.3', '', 'ng/mL', '偏高', 'TSH偏高', '提示原发性甲状腺功能减退。', '0'),
  ('fT4', '10', '45', 'pmol/L', '正常', 'fT4正常', '', '0'),
  ('CREA', '44', '159', 'umol/L', '正常', '肌酐正常', '', '0'),
  ('CREA', '159', '', 'umol/L', '偏高', '肌酐偏高', '提示肾小球滤过率下降。', '0'),
  ('BUN', '2.5', '9.6', 'mmol/L', '正常', '尿素氮正常', '', '0'),
  ('T4', '0', '1', 'ug/dL', 'Low', 'T4 low', 'Possible hypothyroidism.', '1'),
  ('T4', '1', '4', 'ug/dL', 'Normal', 'T4 normal', '', '1'),
  ('T4', '4', '', 'ug/dL', 'High', 'T4 high', 'Possible hyperthyroidism.', '1'),
  ('TSH', '0', '0.3', 'ng/mL', 'Normal', 'TSH normal', '', '1'),
  ('TSH', '0.3', '', 'ng/mL', 'High', 'TSH high', 'Suggests primary hypothyroidism.', '1'),
  ('fT4', '10', '45', 'pmol/L', 'Normal', 'fT4 normal', '', '1'),
  ('CREA', '44', '159', 'umol/L', 'Normal', 'Creatinine normal', '', '1'),
  ('CREA', '159', '', 'umol/L', 'High', 'Creatinine high', 'Suggests a reduced glomerular filtration rate.', '1'),
  ('BUN', '2.5', '9.6', 'mmol/L', 'Normal', 'Urea nitrogen normal', '', '1');
