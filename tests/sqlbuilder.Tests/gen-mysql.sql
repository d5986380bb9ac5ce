DROP TABLE IF EXISTS gen_orders;
DROP TABLE IF EXISTS gen_customer;
DROP TABLE IF EXISTS `gen spaced`;
CREATE TABLE gen_customer (id INT NOT NULL PRIMARY KEY, name VARCHAR(40) NOT NULL, balance DECIMAL(10,2), born DATE, created DATETIME, active BIT(1), note TEXT, photo BLOB);
INSERT INTO gen_customer VALUES (1, 'O''Brien', 12.50, '1980-05-31', '2020-12-31 23:59:58', 1, 'back\\slash', X'FFD8FFE000104A4649460001'), (2, 'Smith', -3.25, NULL, NULL, 0, NULL, NULL);
CREATE TABLE gen_orders (id INT NOT NULL PRIMARY KEY, customer_id INT NOT NULL, amount DOUBLE, FOREIGN KEY (customer_id) REFERENCES gen_customer (id));
INSERT INTO gen_orders VALUES (1, 1, 9.5), (2, 1, 100), (3, 2, 0.25), (4, 2, 1), (5, 1, 2), (6, 2, 3);
CREATE TABLE `gen spaced` (id INT NOT NULL PRIMARY KEY, `a b` VARCHAR(10));
INSERT INTO `gen spaced` VALUES (1, 'x');
