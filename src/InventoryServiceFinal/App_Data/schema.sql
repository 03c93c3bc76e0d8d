-- PostgreSQL schema of PromoStandardEntities (PromoStandardEntities.ssdl maps onto these tables).
CREATE TABLE "tbl_Customer" (
    "id" serial PRIMARY KEY,
    "Email" text,
    "Password" text,
    "CompanyName" text,
    "Phone" text,
    "CustomerNumber" text,
    "CustomerName" text,
    "DateCreated" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "tbl_zLogs" (
    "id" serial PRIMARY KEY,
    "Web_Service" text,
    "Logs" text,
    "Parameters" text,
    "CustomerEmail" text,
    "IP_Source" text,
    "Date_Created" timestamp NOT NULL
);

CREATE TABLE "tbl_Promostandard" (
    "ID" integer PRIMARY KEY,
    "YEAR" integer,
    "DatabaseName" text,
    "ServerName" text,
    "isdefault" smallint,
    "facility" text
);

CREATE TABLE "tbl_Inventory" (
    "PartId" text PRIMARY KEY,
    "ProductCode" text,
    "PartDescription" text,
    "ParentCode" text,
    "QuantityAvailable" numeric,
    "PartBrand" text,
    "Price" text,
    "Component" text,
    "AttributeSize" text,
    "Facility" text
);
