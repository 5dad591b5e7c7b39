-- Stand-in for Microsoft SQL Server (stubs/SqlServer): the SQL Server built-ins the project's T-SQL uses,
-- defined in PostgreSQL. start.sh loads this file into every database it creates.

-- ISNULL(a, b): one polymorphic function covers ISNULL(COUNT(x), 0), ISNULL(text, ''), ...
CREATE OR REPLACE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';

-- String concatenation with + (varchar converts to text implicitly).
CREATE OR REPLACE FUNCTION tsql_concat(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1 || $2';
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
        CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql_concat);
    END IF;
END $$;

DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'sysname') THEN
        CREATE DOMAIN sysname AS varchar(128);
    END IF;
END $$;

-- master.dbo.sysdatabases: the databases one can connect to.
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE OR REPLACE VIEW dbo.sysdatabases AS
    SELECT datname::text AS name FROM pg_database WHERE datallowconn AND NOT datistemplate;

CREATE OR REPLACE FUNCTION databasepropertyex(text, text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN lower($2) = 'status' THEN 'ONLINE' ELSE NULL END
    FROM pg_database WHERE datname = $1
$$;

-- Database extended properties (sp_addextendedproperty at database level) and their listing.
CREATE TABLE IF NOT EXISTS extendedproperties (name text PRIMARY KEY, value text);

CREATE OR REPLACE FUNCTION fn_listextendedproperty(text, text, text, text, text, text, text)
    RETURNS TABLE (objtype text, objname text, name text, value text) LANGUAGE sql STABLE AS $$
    SELECT NULL::text, NULL::text, e.name, e.value FROM extendedproperties e
    WHERE $1 IS NULL OR e.name = $1
$$;
