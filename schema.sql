CREATE DATABASE IF NOT EXISTS db_phdemo;
USE db_phdemo;
CREATE TABLE IF NOT EXISTS contacts (name VARCHAR(100) PRIMARY KEY, phone VARCHAR(30));
INSERT IGNORE INTO contacts VALUES ('Ann Lee', '555-0101'), ('Anna Park', '555-0102'), ('Bob Stone', '555-0199');
CREATE OR REPLACE PROCEDURE spr_search(entry_text VARCHAR(100), entry_column VARCHAR(64))
    SELECT * FROM contacts
    WHERE CASE entry_column WHEN 'name' THEN name WHEN 'phone' THEN phone END LIKE CONCAT('%', entry_text, '%');
CREATE USER IF NOT EXISTS app_user@localhost IDENTIFIED BY 'phdemo_pass';
GRANT SELECT, EXECUTE ON db_phdemo.* TO app_user@localhost;
