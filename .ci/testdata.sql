-- The small data the tests expect: user 1 with a one-character HashedPassword.
INSERT INTO "Users" ("Id", "Email", "HashedPassword") VALUES (1, 'test.user@finance.example', 'x') ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('"Users"', 'Id'), (SELECT max("Id") FROM "Users"));
