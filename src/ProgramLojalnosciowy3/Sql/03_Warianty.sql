-- Warianty układu gridów (Cl_Wariant), PostgreSQL.
-- Grid = (gr_nazwa, gr_prid, gr_modulId); wariant gw_* należy do gridu; wybrany wariant
-- użytkownika = ww_*. sp_grd_WariantLista dostaje tylko program, moduł i użytkownika, a kilka
-- gridów może mieć ten sam moduł (Klienci i Nagrody: moduł 1), więc sp_grd_WariantWybranyPobierz
-- zapamiętuje ostatnio ładowany grid użytkownika w module (zzt_grd_GridBiezacy), a lista
-- pokazuje warianty tego gridu.

CREATE TABLE IF NOT EXISTS zzt_grd_Grid (
    gr_id serial PRIMARY KEY,
    gr_nazwa varchar(50) NOT NULL,
    gr_prid int NOT NULL,
    gr_modulId int NOT NULL,
    UNIQUE (gr_nazwa, gr_prid, gr_modulId));

-- gw_typ: 1 prywatny (gw_uz_id = właściciel), 2 publiczny (gw_uz_id = 0)
CREATE TABLE IF NOT EXISTS zzt_grd_Wariant (
    gw_id serial PRIMARY KEY,
    gw_gr_id int NOT NULL,
    gw_symbol varchar(20) NOT NULL DEFAULT '',
    gw_nazwa varchar(50) NOT NULL DEFAULT '',
    gw_opis varchar(255) NOT NULL DEFAULT '',
    gw_grid bytea NOT NULL DEFAULT '\x',
    gw_uz_id int NOT NULL DEFAULT 0,
    gw_typ smallint NOT NULL DEFAULT 2,
    gw_domyslny bool NOT NULL DEFAULT false,
    gw_podstawowy bool NOT NULL DEFAULT false,
    gw_uzZapis_id int,
    gw_dataZapisu timestamp NOT NULL DEFAULT now());

CREATE TABLE IF NOT EXISTS zzt_grd_WariantWybrany (
    ww_gr_id int NOT NULL,
    ww_uz_id int NOT NULL,
    ww_gw_id int NOT NULL,
    PRIMARY KEY (ww_gr_id, ww_uz_id));

CREATE TABLE IF NOT EXISTS zzt_grd_GridBiezacy (
    gb_uz_id int NOT NULL,
    gb_prid int NOT NULL,
    gb_modulId int NOT NULL,
    gb_gr_id int NOT NULL,
    PRIMARY KEY (gb_uz_id, gb_prid, gb_modulId));

-- Grid (po nazwie) z wybranym wariantem użytkownika: brak wiersza = brak gridu w bazie;
-- gw_id NULL = użytkownik nie wybrał jeszcze wariantu (albo wybrany już nie istnieje).
CREATE OR REPLACE FUNCTION sp_grd_WariantWybranyPobierz(uz_id int, prid int, modulid int, gr_nazwa varchar)
RETURNS TABLE ("gr_id" int, "grid_nazwa" text, "gw_id" int, "gr_modulId" int)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlGr int;
BEGIN
    SELECT g.gr_id INTO vrlGr FROM zzt_grd_Grid g
    WHERE g.gr_nazwa = sp_grd_WariantWybranyPobierz.gr_nazwa AND g.gr_prid = sp_grd_WariantWybranyPobierz.prid
      AND g.gr_modulId = sp_grd_WariantWybranyPobierz.modulid;
    IF vrlGr IS NULL THEN
        RETURN;
    END IF;
    INSERT INTO zzt_grd_GridBiezacy (gb_uz_id, gb_prid, gb_modulId, gb_gr_id)
    VALUES (coalesce(sp_grd_WariantWybranyPobierz.uz_id, 0), sp_grd_WariantWybranyPobierz.prid,
            sp_grd_WariantWybranyPobierz.modulid, vrlGr)
    ON CONFLICT (gb_uz_id, gb_prid, gb_modulId) DO UPDATE SET gb_gr_id = EXCLUDED.gb_gr_id;
    RETURN QUERY
    SELECT g.gr_id, CAST(g.gr_nazwa AS text),
           (SELECT w.gw_id FROM zzt_grd_WariantWybrany ww JOIN zzt_grd_Wariant w ON w.gw_id = ww.ww_gw_id
            WHERE ww.ww_gr_id = g.gr_id AND ww.ww_uz_id = coalesce(sp_grd_WariantWybranyPobierz.uz_id, 0)
              AND (w.gw_typ <> 1 OR w.gw_uz_id = coalesce(sp_grd_WariantWybranyPobierz.uz_id, 0))),
           g.gr_modulId
    FROM zzt_grd_Grid g WHERE g.gr_id = vrlGr;
END
$$;

-- Zapis gridu (jeśli już jest - jego id)
CREATE OR REPLACE FUNCTION sp_grd_GridZapisz(INOUT gr_id int, gr_nazwa varchar, gr_prid int, gr_modulid int)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int;
BEGIN
    INSERT INTO zzt_grd_Grid (gr_nazwa, gr_prid, gr_modulId)
    VALUES (sp_grd_GridZapisz.gr_nazwa, sp_grd_GridZapisz.gr_prid, sp_grd_GridZapisz.gr_modulid)
    ON CONFLICT (gr_nazwa, gr_prid, gr_modulId) DO NOTHING
    RETURNING gr_id INTO vrlId;
    IF vrlId IS NULL THEN
        SELECT g.gr_id INTO vrlId FROM zzt_grd_Grid g
        WHERE g.gr_nazwa = sp_grd_GridZapisz.gr_nazwa AND g.gr_prid = sp_grd_GridZapisz.gr_prid
          AND g.gr_modulId = sp_grd_GridZapisz.gr_modulid;
    END IF;
    gr_id := vrlId;
END
$$;

-- Warianty widoczne dla użytkownika (publiczne i jego prywatne) bieżącego gridu modułu.
-- Kolumny: 0 gr_id, 1 gr_nazwa, 2 gw_id, 3 symbol, 4 nazwa, 5 opis, 6 gw_uz_id, 7 gr_modulId,
-- 8 gw_typ, 9 domyślny, 10 podstawowy, 11 bieżący (wybrany przez użytkownika).
CREATE OR REPLACE FUNCTION sp_grd_WariantLista(prid int, modulid int, uz_id int)
RETURNS TABLE ("gr_id" int, "gr_nazwa" text, "gw_id" int, "gw_symbol" text, "gw_nazwa" text, "gw_opis" text,
               "gw_uz_id" int, "gr_modulId" int, "gw_typ" smallint, "gw_domyslny" bool, "gw_podstawowy" bool,
               "gw_biezacy" bool)
LANGUAGE sql STABLE AS $$
    SELECT g.gr_id, CAST(g.gr_nazwa AS text), w.gw_id, CAST(w.gw_symbol AS text), CAST(w.gw_nazwa AS text),
           CAST(w.gw_opis AS text), w.gw_uz_id, g.gr_modulId, w.gw_typ, w.gw_domyslny, w.gw_podstawowy,
           coalesce((SELECT ww.ww_gw_id = w.gw_id FROM zzt_grd_WariantWybrany ww
                     WHERE ww.ww_gr_id = g.gr_id AND ww.ww_uz_id = coalesce($3, 0)), false)
    FROM zzt_grd_Wariant w
    JOIN zzt_grd_Grid g ON g.gr_id = w.gw_gr_id
    LEFT JOIN zzt_grd_GridBiezacy b ON b.gb_uz_id = coalesce($3, 0) AND b.gb_prid = $1 AND b.gb_modulId = $2
    WHERE g.gr_prid = $1 AND g.gr_modulId = $2
      AND (b.gb_gr_id IS NULL OR g.gr_id = b.gb_gr_id)
      AND (w.gw_typ <> 1 OR w.gw_uz_id = coalesce($3, 0))
    ORDER BY g.gr_id, w.gw_podstawowy DESC, w.gw_nazwa, w.gw_id
$$;

-- Jeden wariant. Kolumny: 0 gw_id, 1 gw_gr_id, 2 symbol, 3 nazwa, 4 opis, 5 układ, 6 gw_uz_id,
-- 7 gw_typ, 8 domyślny, 9 podstawowy, 10 gr_nazwa, 11 gr_modulId.
DROP TYPE IF EXISTS zzr_grd_Wariant CASCADE;
CREATE TYPE zzr_grd_Wariant AS ("gw_id" int, "gw_gr_id" int, "gw_symbol" text, "gw_nazwa" text, "gw_opis" text,
    "gw_grid" bytea, "gw_uz_id" int, "gw_typ" smallint, "gw_domyslny" bool, "gw_podstawowy" bool,
    "gr_nazwa" text, "gr_modulId" int);

CREATE OR REPLACE FUNCTION sp_grd_WariantPobierz(gw_id int) RETURNS SETOF zzr_grd_Wariant
LANGUAGE sql STABLE AS $$
    SELECT w.gw_id, w.gw_gr_id, CAST(w.gw_symbol AS text), CAST(w.gw_nazwa AS text), CAST(w.gw_opis AS text),
           w.gw_grid, w.gw_uz_id, w.gw_typ, w.gw_domyslny, w.gw_podstawowy, CAST(g.gr_nazwa AS text), g.gr_modulId
    FROM zzt_grd_Wariant w JOIN zzt_grd_Grid g ON g.gr_id = w.gw_gr_id
    WHERE w.gw_id = $1
$$;

-- Zapis wariantu: edycja=0 nowy (id w gw_id), 1 zmiana, usun=1 usunięcie (podstawowego nie).
-- Nowy domyślny (niepodstawowy) wariant zdejmuje domyślność z pozostałych niepodstawowych gridu.
CREATE OR REPLACE FUNCTION sp_grd_WariantZapisz(INOUT gw_id int, gw_gr_id int, gw_symbol varchar, gw_nazwa varchar,
    gw_opis varchar, gw_grid bytea, gw_uz_id int, gw_typ smallint, gw_domyslny bool, gw_podstawowy bool,
    uz_id int, uznazwa varchar, edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int := coalesce(sp_grd_WariantZapisz.gw_id, 0);
    vrlGr int := sp_grd_WariantZapisz.gw_gr_id;
BEGIN
    IF coalesce(sp_grd_WariantZapisz.usun, false) THEN
        IF (SELECT count(*) FROM zzt_grd_Wariant WHERE gw_id = vrlId AND gw_podstawowy) > 0 THEN
            RAISE EXCEPTION 'Nie można usunąć wariantu podstawowego';
        END IF;
        DELETE FROM zzt_grd_WariantWybrany WHERE ww_gw_id = vrlId;
        DELETE FROM zzt_grd_Wariant WHERE gw_id = vrlId;
        RETURN;
    END IF;
    IF coalesce(vrlGr, 0) = 0 AND vrlId > 0 THEN
        SELECT w.gw_gr_id INTO vrlGr FROM zzt_grd_Wariant w WHERE w.gw_id = vrlId;
    END IF;
    IF (SELECT count(*) FROM zzt_grd_Grid WHERE gr_id = vrlGr) = 0 THEN
        RAISE EXCEPTION 'Brak gridu o id %', vrlGr;
    END IF;
    IF coalesce(sp_grd_WariantZapisz.edycja, false) AND vrlId > 0 THEN
        UPDATE zzt_grd_Wariant SET gw_gr_id = vrlGr,
            gw_symbol = coalesce(sp_grd_WariantZapisz.gw_symbol, ''),
            gw_nazwa = coalesce(sp_grd_WariantZapisz.gw_nazwa, ''),
            gw_opis = coalesce(sp_grd_WariantZapisz.gw_opis, ''),
            gw_grid = coalesce(sp_grd_WariantZapisz.gw_grid, gw_grid),
            gw_uz_id = coalesce(sp_grd_WariantZapisz.gw_uz_id, 0),
            gw_typ = coalesce(sp_grd_WariantZapisz.gw_typ, 2),
            gw_domyslny = coalesce(sp_grd_WariantZapisz.gw_domyslny, false),
            gw_podstawowy = coalesce(sp_grd_WariantZapisz.gw_podstawowy, false),
            gw_uzZapis_id = sp_grd_WariantZapisz.uz_id, gw_dataZapisu = now()
        WHERE gw_id = vrlId;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Brak wariantu o id %', vrlId;
        END IF;
    ELSE
        INSERT INTO zzt_grd_Wariant (gw_gr_id, gw_symbol, gw_nazwa, gw_opis, gw_grid, gw_uz_id, gw_typ,
            gw_domyslny, gw_podstawowy, gw_uzZapis_id)
        VALUES (vrlGr, coalesce(sp_grd_WariantZapisz.gw_symbol, ''), coalesce(sp_grd_WariantZapisz.gw_nazwa, ''),
            coalesce(sp_grd_WariantZapisz.gw_opis, ''), coalesce(sp_grd_WariantZapisz.gw_grid, '\x'),
            coalesce(sp_grd_WariantZapisz.gw_uz_id, 0), coalesce(sp_grd_WariantZapisz.gw_typ, 2),
            coalesce(sp_grd_WariantZapisz.gw_domyslny, false), coalesce(sp_grd_WariantZapisz.gw_podstawowy, false),
            sp_grd_WariantZapisz.uz_id)
        RETURNING gw_id INTO vrlId;
    END IF;
    IF coalesce(sp_grd_WariantZapisz.gw_domyslny, false) AND NOT coalesce(sp_grd_WariantZapisz.gw_podstawowy, false) THEN
        UPDATE zzt_grd_Wariant SET gw_domyslny = false
        WHERE gw_gr_id = vrlGr AND gw_id <> vrlId AND gw_domyslny AND NOT gw_podstawowy;
    END IF;
    gw_id := vrlId;
END
$$;

-- Zapamiętanie wybranego wariantu użytkownika dla gridu
CREATE OR REPLACE FUNCTION sp_grd_WariantWybranyZapisz(ww_gr_id int, ww_gw_id int, ww_uz_id int) RETURNS void
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlGr int;
BEGIN
    SELECT w.gw_gr_id INTO vrlGr FROM zzt_grd_Wariant w WHERE w.gw_id = sp_grd_WariantWybranyZapisz.ww_gw_id;
    IF vrlGr IS NULL THEN
        RAISE EXCEPTION 'Brak wariantu o id %', sp_grd_WariantWybranyZapisz.ww_gw_id;
    END IF;
    INSERT INTO zzt_grd_WariantWybrany (ww_gr_id, ww_uz_id, ww_gw_id)
    VALUES (vrlGr, coalesce(sp_grd_WariantWybranyZapisz.ww_uz_id, 0), sp_grd_WariantWybranyZapisz.ww_gw_id)
    ON CONFLICT (ww_gr_id, ww_uz_id) DO UPDATE SET ww_gw_id = EXCLUDED.ww_gw_id;
END
$$;
