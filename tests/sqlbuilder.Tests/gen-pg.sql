DROP SCHEMA IF EXISTS gen CASCADE;
CREATE SCHEMA gen;
CREATE TABLE gen.customer (id integer PRIMARY KEY, name varchar(40) NOT NULL, balance numeric(10,2), born date, created timestamp, active boolean, note text, photo bytea);
INSERT INTO gen.customer VALUES (1, 'O''Brien', 12.50, '1980-05-31', '2020-12-31 23:59:58', true, 'back\slash', '\xFFD8FFE000104A4649460001'), (2, 'Smith', -3.25, NULL, NULL, false, NULL, NULL);
CREATE TABLE gen.orders (id integer PRIMARY KEY, customer_id integer NOT NULL REFERENCES gen.customer (id), amount double precision);
INSERT INTO gen.orders VALUES (1, 1, 9.5), (2, 1, 100), (3, 2, 0.25), (4, 2, 1), (5, 1, 2), (6, 2, 3);
