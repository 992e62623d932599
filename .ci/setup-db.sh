#!/usr/bin/env bash
# Creates the role and database that the settings name on the local PostgreSQL, then the tables of
# schema.sql and the tests' small data. Run as root from the project's root; safe to run again.
set -euo pipefail
runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q <<'SQL'
SELECT 'CREATE ROLE finance LOGIN PASSWORD ''finance''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'finance')\gexec
SELECT 'CREATE DATABASE finance_management OWNER finance' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'finance_management')\gexec
SQL
export PGPASSWORD=finance
for f in FinanceManagement.Infrastructure/schema.sql .ci/testdata.sql; do
  psql -v ON_ERROR_STOP=1 -q -h localhost -U finance -d finance_management -f "$f" >/dev/null
done
