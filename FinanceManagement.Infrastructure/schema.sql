-- The one schema of the FinanceManagement database. DatabaseMigrationService runs it, and
-- psql -f runs it on a new database; existing tables are left alone.
CREATE TABLE IF NOT EXISTS "Users" ("Id" serial PRIMARY KEY, "Email" text NOT NULL UNIQUE, "HashedPassword" text NOT NULL);
CREATE TABLE IF NOT EXISTS "Messages" ("Id" serial PRIMARY KEY, "CreatedAt" timestamp NOT NULL DEFAULT now(), "FromEmail" text,
    "ToEmail" text NOT NULL, "IdMessageType" int NOT NULL, "IdMessageStatus" int NOT NULL, "Subject" text, "Contents" text);
CREATE TABLE IF NOT EXISTS "Currencies" ("Id" serial PRIMARY KEY, "Code" text NOT NULL);
CREATE TABLE IF NOT EXISTS "Debts" ("Id" serial PRIMARY KEY, "Name" text, "Status" int NOT NULL, "Due" timestamp,
    "Amount" double precision NOT NULL, "CurrencyId" int NOT NULL REFERENCES "Currencies");
CREATE TABLE IF NOT EXISTS "Subscriptions" ("Id" serial PRIMARY KEY, "Status" int NOT NULL, "DateTo" timestamp NOT NULL,
    "IsSendTaxAlongTransaction" boolean NOT NULL, "TaxRateRecipient" double precision NOT NULL, "CurrencyId" int NOT NULL REFERENCES "Currencies");
CREATE TABLE IF NOT EXISTS "Payments" ("Id" serial PRIMARY KEY, "SubscriptionId" int NOT NULL REFERENCES "Subscriptions",
    "Status" int NOT NULL, "DateTo" timestamp NOT NULL, "Amount" double precision NOT NULL);
CREATE TABLE IF NOT EXISTS "Notifications" ("Id" serial PRIMARY KEY, "Code" text NOT NULL, "EntityId" int NOT NULL,
    "Parameters" text, "CreatedAt" timestamp NOT NULL DEFAULT now());
