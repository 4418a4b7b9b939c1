CREATE TABLE product (id integer PRIMARY KEY, name varchar(50), price decimal(10,2), created date);
INSERT INTO product VALUES (1, 'pen', 1.50, '2026-01-01'), (2, 'ink', 2.25, '2026-01-02'), (3, 'paper', 3.00, '2026-01-03'), (4, 'clip', 0.10, '2026-01-04'), (5, NULL, NULL, NULL);
