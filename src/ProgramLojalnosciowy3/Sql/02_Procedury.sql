-- Program lojalnościowy: procedury i funkcje (PostgreSQL).
-- Wywołanie: SELECT * FROM p(a => wartość, ...). Parametry bez cudzysłowów (@kh_Id = kh_id);
-- w treści odwołania do parametrów są kwalifikowane nazwą funkcji. Kolumny wyników wiązane
-- po nazwie mają dokładną wielkość liter DataSetów. Parametry wyjściowe = INOUT.
-- Filtry: 0 / '' = bez filtru.

-- Adres w jednej linii: "Ulica 12/4"
CREATE OR REPLACE FUNCTION zzf_loj_Adres(ulica text, nrdomu text, nrlokalu text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT btrim(coalesce($1, '') || ' ' || coalesce($2, '')
           || CASE WHEN coalesce($3, '') <> '' THEN '/' || $3 ELSE '' END)
$$;

-- Telefon podstawowy adresu (host)
CREATE OR REPLACE FUNCTION zzf_loj_Telefon(adr_id int) RETURNS text
LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT tel_Numer FROM tel__Ewid WHERE tel_IdAdresu = $1
                     ORDER BY tel_Podstawowy DESC, tel_Id LIMIT 1), '')
$$;

-- Czy tekst pasuje do filtru (pusty filtr = wszystko; LIKE '%x%' bez wielkości liter)
CREATE OR REPLACE FUNCTION zzf_loj_Pasuje(wartosc text, filtr text) RETURNS bool
LANGUAGE sql IMMUTABLE AS $$
    SELECT coalesce($2, '') = '' OR coalesce($1, '') ILIKE '%' || $2 || '%'
$$;

-- ===================== Klienci programu =====================

CREATE OR REPLACE FUNCTION zzs_loj_KlientPobierz(kh_id int, kh_symbol varchar, adr_nazwa varchar,
    adr_nip varchar, adr_miejscowosc varchar, grk_id int, rt_id int)
RETURNS TABLE ("kh_Id" int, "kh_Symbol" text, "adr_Nazwa" text, "adr_Adres" text, "adr_Miejscowosc" text,
               "Wartosc" numeric, "Ilosc" numeric, "rt_Nazwa" text, "grk_Nazwa" text)
LANGUAGE sql STABLE AS $$
    SELECT k.kl_kh_Id,
           CAST(coalesce(w.wn_symbol, kh.kh_Symbol, '') AS text),
           CAST(coalesce(w.wn_nazwa, a.adr_Nazwa, '') AS text),
           CASE WHEN w.wn_kh_Id IS NOT NULL THEN zzf_loj_Adres(w.wn_ulica, w.wn_nrDomu, w.wn_nrLokalu)
                ELSE zzf_loj_Adres(a.adr_Ulica, a.adr_NrDomu, a.adr_NrLokalu) END,
           CAST(coalesce(w.wn_miejscowosc, a.adr_Miejscowosc, '') AS text),
           k.kl_wartosc,
           coalesce((SELECT sum(p.pu_ilosc) FROM zzt_loj_Punkt p WHERE p.pu_kh_Id = k.kl_kh_Id), 0),
           CAST(coalesce(rt.rt_Nazwa, '') AS text),
           CAST(coalesce(g.grk_Nazwa, '') AS text)
    FROM zzt_loj_Klient k
    LEFT JOIN zzt_loj_Wniosek w ON w.wn_kh_Id = k.kl_kh_Id
    LEFT JOIN kh__Kontrahent kh ON kh.kh_Id = k.kl_kh_Id
    LEFT JOIN adr__Ewid a ON a.adr_IdObiektu = k.kl_kh_Id AND a.adr_TypAdresu = 1
    LEFT JOIN sl_GrupaKh g ON g.grk_Id = kh.kh_IdGrupa
    LEFT JOIN sl_RodzajKh rt ON rt.rt_Id = kh.kh_IdRodzaj
    WHERE (coalesce(zzs_loj_KlientPobierz.kh_id, 0) = 0 OR k.kl_kh_Id = zzs_loj_KlientPobierz.kh_id)
      AND zzf_loj_Pasuje(coalesce(w.wn_symbol, kh.kh_Symbol), zzs_loj_KlientPobierz.kh_symbol)
      AND zzf_loj_Pasuje(coalesce(w.wn_nazwa, a.adr_Nazwa), zzs_loj_KlientPobierz.adr_nazwa)
      AND zzf_loj_Pasuje(coalesce(w.wn_nip, a.adr_NIP), zzs_loj_KlientPobierz.adr_nip)
      AND zzf_loj_Pasuje(coalesce(w.wn_miejscowosc, a.adr_Miejscowosc), zzs_loj_KlientPobierz.adr_miejscowosc)
      AND (coalesce(zzs_loj_KlientPobierz.grk_id, 0) = 0 OR kh.kh_IdGrupa = zzs_loj_KlientPobierz.grk_id)
      AND (coalesce(zzs_loj_KlientPobierz.rt_id, 0) = 0 OR kh.kh_IdRodzaj = zzs_loj_KlientPobierz.rt_id)
    ORDER BY 2
$$;

-- Klienci programu z urodzinami (wn_dataUr) w bieżącym miesiącu
CREATE OR REPLACE FUNCTION zzs_loj_UrodzinyPobierz()
RETURNS TABLE ("wn_nazwa" text, "wn_dataUr" timestamp, "adr_adres" text, "adr_Telefon" text)
LANGUAGE sql STABLE AS $$
    SELECT CAST(w.wn_nazwa AS text), w.wn_dataUr,
           zzf_loj_Adres(w.wn_ulica, w.wn_nrDomu, w.wn_nrLokalu)
             || CASE WHEN w.wn_miejscowosc <> '' THEN ', ' || btrim(w.wn_kod || ' ' || w.wn_miejscowosc) ELSE '' END,
           CAST(w.wn_nrTelefonu AS text)
    FROM zzt_loj_Wniosek w
    JOIN zzt_loj_Klient k ON k.kl_kh_Id = w.wn_kh_Id
    WHERE extract(month FROM w.wn_dataUr) = extract(month FROM localtimestamp)
    ORDER BY extract(day FROM w.wn_dataUr), w.wn_nazwa
$$;

-- Wniosek jednego klienta
CREATE OR REPLACE FUNCTION zzs_loj_WniosekPobierz(kh_id int)
RETURNS TABLE ("kh_Symbol" text, "adr_Nazwa" text, "adr_Ulica" text, "adr_NrDomu" text, "adr_NrLokalu" text,
               "adr_Miejscowosc" text, "adr_Kod" text, "adr_NIP" text, "adr_IdWojewodztwo" int,
               "adr_IdPanstwo" int, "tel_Numer" text, "kh_EMail" text, "pu_ilosc" numeric, "wn_dataur" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT CAST(w.wn_symbol AS text), CAST(w.wn_nazwa AS text), CAST(w.wn_ulica AS text),
           CAST(w.wn_nrDomu AS text), CAST(w.wn_nrLokalu AS text), CAST(w.wn_miejscowosc AS text),
           CAST(w.wn_kod AS text), CAST(w.wn_nip AS text), w.wn_woj_Id, coalesce(w.wn_pa_Id, 0),
           CAST(w.wn_nrTelefonu AS text), CAST(w.wn_email AS text), w.wn_wartoscPoczatkowa, w.wn_dataUr
    FROM zzt_loj_Wniosek w
    WHERE w.wn_kh_Id = zzs_loj_WniosekPobierz.kh_id
$$;

-- Liczba wniosków (klientów w programie) z danym numerem karty
CREATE OR REPLACE FUNCTION zzs_loj_KontrahentSprawdz(wn_symbol varchar)
RETURNS TABLE ("ilosc" int)
LANGUAGE sql STABLE AS $$
    SELECT CAST(count(*) AS int) FROM zzt_loj_Wniosek w JOIN zzt_loj_Klient k ON k.kl_kh_Id = w.wn_kh_Id
    WHERE upper(btrim(w.wn_symbol)) = upper(btrim(zzs_loj_KontrahentSprawdz.wn_symbol))
$$;

-- Liczba wniosków (klientów w programie) danego kontrahenta
CREATE OR REPLACE FUNCTION zzs_loj_KontrahentWniosekSprawdz(kh_id int)
RETURNS TABLE ("ilosc" int)
LANGUAGE sql STABLE AS $$
    SELECT CAST(count(*) AS int) FROM zzt_loj_Wniosek w JOIN zzt_loj_Klient k ON k.kl_kh_Id = w.wn_kh_Id
    WHERE w.wn_kh_Id = zzs_loj_KontrahentWniosekSprawdz.kh_id
$$;

-- Zapis wniosku: edycja=0 nowy wniosek i klient programu (kl_wartosc = wartość początkowa),
-- edycja=1 zmiana, usun=1 usunięcie wniosku i klienta. Zwraca kh_id.
CREATE OR REPLACE FUNCTION zzs_loj_WniosekZapisz(wn_symbol varchar, wn_nazwa varchar, wn_ulica varchar,
    wn_nrdomu varchar, wn_nrlokalu varchar, wn_kod varchar, wn_miejscowosc varchar, wn_woj_id int,
    wn_pa_id int, wn_nip varchar, wn_nrtelefonu varchar, wn_email varchar, wn_dataur timestamp,
    wartoscpoczatkowa numeric, INOUT kh_id int, uz_id int, uznazwa varchar, edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlKh int := zzs_loj_WniosekZapisz.kh_id;
    vrlStara numeric;
BEGIN
    IF coalesce(vrlKh, 0) = 0 THEN
        RAISE EXCEPTION 'Nie wskazano kontrahenta';
    END IF;
    IF coalesce(zzs_loj_WniosekZapisz.usun, false) THEN
        DELETE FROM zzt_loj_Wniosek WHERE wn_kh_Id = vrlKh;
        DELETE FROM zzt_loj_Klient WHERE kl_kh_Id = vrlKh;
        RETURN;
    END IF;
    IF coalesce(zzs_loj_WniosekZapisz.edycja, false) THEN
        SELECT wn_wartoscPoczatkowa INTO vrlStara FROM zzt_loj_Wniosek WHERE wn_kh_Id = vrlKh;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Brak wniosku kontrahenta o id %', vrlKh;
        END IF;
        UPDATE zzt_loj_Wniosek SET
            wn_symbol = coalesce(zzs_loj_WniosekZapisz.wn_symbol, wn_symbol),
            wn_nazwa = coalesce(zzs_loj_WniosekZapisz.wn_nazwa, ''),
            wn_ulica = coalesce(zzs_loj_WniosekZapisz.wn_ulica, ''),
            wn_nrDomu = coalesce(zzs_loj_WniosekZapisz.wn_nrdomu, ''),
            wn_nrLokalu = coalesce(zzs_loj_WniosekZapisz.wn_nrlokalu, ''),
            wn_kod = coalesce(zzs_loj_WniosekZapisz.wn_kod, ''),
            wn_miejscowosc = coalesce(zzs_loj_WniosekZapisz.wn_miejscowosc, ''),
            wn_woj_Id = nullif(zzs_loj_WniosekZapisz.wn_woj_id, 0),
            wn_pa_Id = nullif(zzs_loj_WniosekZapisz.wn_pa_id, 0),
            wn_nip = coalesce(zzs_loj_WniosekZapisz.wn_nip, ''),
            wn_nrTelefonu = coalesce(zzs_loj_WniosekZapisz.wn_nrtelefonu, ''),
            wn_email = coalesce(zzs_loj_WniosekZapisz.wn_email, ''),
            wn_dataUr = zzs_loj_WniosekZapisz.wn_dataur,
            wn_wartoscPoczatkowa = coalesce(zzs_loj_WniosekZapisz.wartoscpoczatkowa, wn_wartoscPoczatkowa)
        WHERE wn_kh_Id = vrlKh;
        -- zmiana wartości początkowej przesuwa wartość zakupów o różnicę
        UPDATE zzt_loj_Klient
           SET kl_wartosc = kl_wartosc + coalesce(zzs_loj_WniosekZapisz.wartoscpoczatkowa, vrlStara) - vrlStara
         WHERE kl_kh_Id = vrlKh;
        RETURN;
    END IF;
    IF (SELECT count(*) FROM zzt_loj_Klient WHERE kl_kh_Id = vrlKh) > 0 THEN
        RAISE EXCEPTION 'Kontrahent (id %) jest już w programie', vrlKh;
    END IF;
    IF coalesce(btrim(zzs_loj_WniosekZapisz.wn_symbol), '') = '' THEN
        RAISE EXCEPTION 'Należy podać numer karty';
    END IF;
    IF (SELECT count(*) FROM zzt_loj_Wniosek w JOIN zzt_loj_Klient k ON k.kl_kh_Id = w.wn_kh_Id
        WHERE upper(btrim(w.wn_symbol)) = upper(btrim(zzs_loj_WniosekZapisz.wn_symbol))) > 0 THEN
        RAISE EXCEPTION 'Numer karty % jest już użyty', zzs_loj_WniosekZapisz.wn_symbol;
    END IF;
    -- wniosek pozostały po usunięciu klienta z programu jest zastępowany
    DELETE FROM zzt_loj_Wniosek WHERE wn_kh_Id = vrlKh;
    INSERT INTO zzt_loj_Wniosek (wn_kh_Id, wn_symbol, wn_nazwa, wn_ulica, wn_nrDomu, wn_nrLokalu, wn_kod,
        wn_miejscowosc, wn_woj_Id, wn_pa_Id, wn_nip, wn_nrTelefonu, wn_email, wn_dataUr,
        wn_wartoscPoczatkowa, wn_uz_id)
    VALUES (vrlKh, btrim(zzs_loj_WniosekZapisz.wn_symbol), coalesce(zzs_loj_WniosekZapisz.wn_nazwa, ''),
        coalesce(zzs_loj_WniosekZapisz.wn_ulica, ''), coalesce(zzs_loj_WniosekZapisz.wn_nrdomu, ''),
        coalesce(zzs_loj_WniosekZapisz.wn_nrlokalu, ''), coalesce(zzs_loj_WniosekZapisz.wn_kod, ''),
        coalesce(zzs_loj_WniosekZapisz.wn_miejscowosc, ''), nullif(zzs_loj_WniosekZapisz.wn_woj_id, 0),
        nullif(zzs_loj_WniosekZapisz.wn_pa_id, 0), coalesce(zzs_loj_WniosekZapisz.wn_nip, ''),
        coalesce(zzs_loj_WniosekZapisz.wn_nrtelefonu, ''), coalesce(zzs_loj_WniosekZapisz.wn_email, ''),
        zzs_loj_WniosekZapisz.wn_dataur, coalesce(zzs_loj_WniosekZapisz.wartoscpoczatkowa, 0),
        zzs_loj_WniosekZapisz.uz_id);
    INSERT INTO zzt_loj_Klient (kl_kh_Id, kl_wartosc, kl_uz_id)
    VALUES (vrlKh, coalesce(zzs_loj_WniosekZapisz.wartoscpoczatkowa, 0), zzs_loj_WniosekZapisz.uz_id);
    kh_id := vrlKh;
END
$$;

-- Korekta wartości zakupów klienta o wartosc (może być ujemna)
CREATE OR REPLACE FUNCTION zzs_loj_KlientWartoscKoryguj(kh_id int, wartosc numeric, uz_id int, uznazwa varchar)
RETURNS void
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    UPDATE zzt_loj_Klient SET kl_wartosc = kl_wartosc + coalesce(zzs_loj_KlientWartoscKoryguj.wartosc, 0)
    WHERE kl_kh_Id = zzs_loj_KlientWartoscKoryguj.kh_id;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'Kontrahent (id %) nie uczestniczy w programie', zzs_loj_KlientWartoscKoryguj.kh_id;
    END IF;
END
$$;

-- ===================== Punkty =====================

CREATE OR REPLACE FUNCTION zzs_loj_PunktPobierz(kh_id int, dataod timestamp, datado timestamp)
RETURNS TABLE ("pu_id" int, "pu_obiekt_Id" int, "typ" int, "pu_data" timestamp, "pu_dok_Id" text,
               "opis" text, "ilosc" numeric)
LANGUAGE sql STABLE AS $$
    SELECT p.pu_id, nullif(p.pu_obiekt_Id, 0), p.pu_typ, p.pu_data, CAST(p.pu_dok_Id AS text),
           CAST(p.pu_opis AS text), p.pu_ilosc
    FROM zzt_loj_Punkt p
    WHERE p.pu_kh_Id = zzs_loj_PunktPobierz.kh_id
      AND (zzs_loj_PunktPobierz.dataod IS NULL OR p.pu_data >= zzs_loj_PunktPobierz.dataod)
      AND (zzs_loj_PunktPobierz.datado IS NULL OR p.pu_data < zzs_loj_PunktPobierz.datado)
    ORDER BY p.pu_id
$$;

-- Zapis wpisu punktów. Dotyka tylko zzt_loj_Punkt (bez blokad na kh__Kontrahent i historii
-- nagród: ZwrocNagrode wywołuje ją drugim połączeniem przy otwartej transakcji pierwszego).
CREATE OR REPLACE FUNCTION zzs_loj_PunktZapisz(INOUT pu_id int, pu_kh_id int, pu_obiekt_id int, pu_typ int,
    pu_ilosc numeric, pu_opis varchar, pu_oddzialid int, pu_data timestamp, uz_id int, uznazwa varchar,
    edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int := coalesce(zzs_loj_PunktZapisz.pu_id, 0);
BEGIN
    IF coalesce(zzs_loj_PunktZapisz.usun, false) THEN
        DELETE FROM zzt_loj_Punkt WHERE pu_id = vrlId;
        RETURN;
    END IF;
    IF coalesce(zzs_loj_PunktZapisz.edycja, false) AND vrlId > 0 THEN
        UPDATE zzt_loj_Punkt SET
            pu_kh_Id = zzs_loj_PunktZapisz.pu_kh_id,
            pu_obiekt_Id = nullif(zzs_loj_PunktZapisz.pu_obiekt_id, 0),
            pu_typ = zzs_loj_PunktZapisz.pu_typ,
            pu_ilosc = coalesce(zzs_loj_PunktZapisz.pu_ilosc, 0),
            pu_opis = coalesce(zzs_loj_PunktZapisz.pu_opis, ''),
            pu_oddzialId = coalesce(zzs_loj_PunktZapisz.pu_oddzialid, 0),
            pu_data = coalesce(zzs_loj_PunktZapisz.pu_data, pu_data),
            pu_uz_id = zzs_loj_PunktZapisz.uz_id
        WHERE pu_id = vrlId;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Brak wpisu punktów o id %', vrlId;
        END IF;
        RETURN;
    END IF;
    IF coalesce(zzs_loj_PunktZapisz.pu_kh_id, 0) = 0 THEN
        RAISE EXCEPTION 'Nie wskazano klienta';
    END IF;
    INSERT INTO zzt_loj_Punkt (pu_kh_Id, pu_obiekt_Id, pu_typ, pu_ilosc, pu_opis, pu_oddzialId, pu_data, pu_uz_id)
    VALUES (zzs_loj_PunktZapisz.pu_kh_id, nullif(zzs_loj_PunktZapisz.pu_obiekt_id, 0), zzs_loj_PunktZapisz.pu_typ,
            coalesce(zzs_loj_PunktZapisz.pu_ilosc, 0), coalesce(zzs_loj_PunktZapisz.pu_opis, ''),
            coalesce(zzs_loj_PunktZapisz.pu_oddzialid, 0),
            coalesce(zzs_loj_PunktZapisz.pu_data, CAST(current_date AS timestamp)), zzs_loj_PunktZapisz.uz_id)
    RETURNING pu_id INTO vrlId;
    pu_id := vrlId;
END
$$;

-- ===================== Nagrody =====================

DROP TYPE IF EXISTS zzr_loj_Nagroda CASCADE;
CREATE TYPE zzr_loj_Nagroda AS ("na_id" int, "na_nazwa" text, "na_opis" text, "na_iloscpkt" numeric,
    "na_ilebrakuje" text, "tw_Id" int, "tw_Symbol" text, "tw_Nazwa" text);

CREATE OR REPLACE FUNCTION zzs_loj_NagrodaPobierz(na_id int) RETURNS SETOF zzr_loj_Nagroda
LANGUAGE sql STABLE AS $$
    SELECT n.na_id, CAST(n.na_nazwa AS text), CAST(n.na_opis AS text), n.na_iloscpkt, CAST(NULL AS text),
           coalesce(n.na_tw_Id, 0), CAST(coalesce(t.tw_Symbol, '') AS text), CAST(coalesce(t.tw_Nazwa, '') AS text)
    FROM zzt_loj_Nagroda n
    LEFT JOIN tw__Towar t ON t.tw_Id = n.na_tw_Id
    WHERE coalesce(zzs_loj_NagrodaPobierz.na_id, 0) = 0 OR n.na_id = zzs_loj_NagrodaPobierz.na_id
    ORDER BY n.na_iloscpkt, n.na_nazwa
$$;

CREATE OR REPLACE FUNCTION zzs_loj_NagrodaZapisz(INOUT na_id int, na_nazwa varchar, na_opis varchar, na_tw_id int,
    na_iloscpkt numeric, uz_id int, uznazwa varchar, edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int := coalesce(zzs_loj_NagrodaZapisz.na_id, 0);
BEGIN
    IF coalesce(zzs_loj_NagrodaZapisz.usun, false) THEN
        IF (SELECT count(*) FROM zzt_loj_NagrodaHistoria WHERE nh_na_id = vrlId) > 0 THEN
            RAISE EXCEPTION 'Nagroda była wydawana - nie można jej usunąć';
        END IF;
        DELETE FROM zzt_loj_Nagroda WHERE na_id = vrlId;
        RETURN;
    END IF;
    IF coalesce(btrim(zzs_loj_NagrodaZapisz.na_nazwa), '') = '' THEN
        RAISE EXCEPTION 'Należy podać nazwę nagrody';
    END IF;
    IF coalesce(zzs_loj_NagrodaZapisz.edycja, false) AND vrlId > 0 THEN
        UPDATE zzt_loj_Nagroda SET na_nazwa = zzs_loj_NagrodaZapisz.na_nazwa,
            na_opis = coalesce(zzs_loj_NagrodaZapisz.na_opis, ''),
            na_tw_Id = nullif(zzs_loj_NagrodaZapisz.na_tw_id, 0),
            na_iloscpkt = coalesce(zzs_loj_NagrodaZapisz.na_iloscpkt, 0)
        WHERE na_id = vrlId;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Brak nagrody o id %', vrlId;
        END IF;
        RETURN;
    END IF;
    INSERT INTO zzt_loj_Nagroda (na_nazwa, na_opis, na_tw_Id, na_iloscpkt)
    VALUES (zzs_loj_NagrodaZapisz.na_nazwa, coalesce(zzs_loj_NagrodaZapisz.na_opis, ''),
            nullif(zzs_loj_NagrodaZapisz.na_tw_id, 0), coalesce(zzs_loj_NagrodaZapisz.na_iloscpkt, 0))
    RETURNING na_id INTO vrlId;
    na_id := vrlId;
END
$$;

-- Historia wydań/zwrotów nagród (sam zapis wiersza historii)
CREATE OR REPLACE FUNCTION zzs_loj_NagrodaHistoriaZapisz(INOUT nh_id int, nh_kh_id int, nh_na_id int,
    nh_iloscpkt numeric, nh_data timestamp, nh_uz_id int, uz_id int, uznazwa varchar, edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int := coalesce(zzs_loj_NagrodaHistoriaZapisz.nh_id, 0);
BEGIN
    IF coalesce(zzs_loj_NagrodaHistoriaZapisz.usun, false) THEN
        DELETE FROM zzt_loj_NagrodaHistoria WHERE nh_id = vrlId;
        RETURN;
    END IF;
    IF coalesce(zzs_loj_NagrodaHistoriaZapisz.edycja, false) AND vrlId > 0 THEN
        UPDATE zzt_loj_NagrodaHistoria SET nh_kh_id = zzs_loj_NagrodaHistoriaZapisz.nh_kh_id,
            nh_na_id = zzs_loj_NagrodaHistoriaZapisz.nh_na_id,
            nh_iloscpkt = coalesce(zzs_loj_NagrodaHistoriaZapisz.nh_iloscpkt, 0),
            nh_data = coalesce(zzs_loj_NagrodaHistoriaZapisz.nh_data, nh_data),
            nh_uz_id = zzs_loj_NagrodaHistoriaZapisz.nh_uz_id
        WHERE nh_id = vrlId;
        RETURN;
    END IF;
    INSERT INTO zzt_loj_NagrodaHistoria (nh_kh_id, nh_na_id, nh_iloscpkt, nh_data, nh_uz_id)
    VALUES (zzs_loj_NagrodaHistoriaZapisz.nh_kh_id, zzs_loj_NagrodaHistoriaZapisz.nh_na_id,
            coalesce(zzs_loj_NagrodaHistoriaZapisz.nh_iloscpkt, 0),
            coalesce(zzs_loj_NagrodaHistoriaZapisz.nh_data, localtimestamp), zzs_loj_NagrodaHistoriaZapisz.nh_uz_id)
    RETURNING nh_id INTO vrlId;
    nh_id := vrlId;
END
$$;

-- Wydania jednej nagrody (wpisy punktów typu 5); data anulowania = data zwrotu (typ 6)
CREATE OR REPLACE FUNCTION zzs_loj_NagrodaHistoriaKhPobierz(na_id int)
RETURNS TABLE ("pu_data" timestamp, "na_nazwa" text, "adr_Nazwa" text, "kh_Symbol" text, "nh_dataAnulowania" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p.pu_data, CAST(n.na_nazwa AS text),
           CAST(coalesce(w.wn_nazwa, a.adr_Nazwa, '') AS text), CAST(coalesce(w.wn_symbol, kh.kh_Symbol, '') AS text),
           (SELECT min(z.pu_data) FROM zzt_loj_Punkt z WHERE z.pu_typ = 6 AND z.pu_obiekt_Id = p.pu_id)
    FROM zzt_loj_Punkt p
    JOIN zzt_loj_Nagroda n ON n.na_id = p.pu_obiekt_Id
    LEFT JOIN zzt_loj_Wniosek w ON w.wn_kh_Id = p.pu_kh_Id
    LEFT JOIN kh__Kontrahent kh ON kh.kh_Id = p.pu_kh_Id
    LEFT JOIN adr__Ewid a ON a.adr_IdObiektu = p.pu_kh_Id AND a.adr_TypAdresu = 1
    WHERE p.pu_typ = 5 AND p.pu_obiekt_Id = zzs_loj_NagrodaHistoriaKhPobierz.na_id
    ORDER BY p.pu_data DESC, p.pu_id DESC
$$;

-- ===================== Słowniki i dane Subiekta =====================

CREATE OR REPLACE FUNCTION zzs_loj_KontrahentPobierz(kh_id int, grk_id int, kh_symbol varchar, adr_nazwa varchar,
    adr_nip varchar)
RETURNS TABLE ("kh_Id" int, "kh_zaznaczony" bool, "kh_Symbol" text, "adr_Nazwa" text, "adr_NazwaPelna" text,
               "adr_Ulica" text, "adr_NrDomu" text, "adr_NrLokalu" text, "adr_Miejscowosc" text, "adr_Kod" text,
               "adr_NIP" text, "adr_Telefon" text, "kh_EMail" text, "adr_IdWojewodztwo" int, "adr_IdPanstwo" int,
               "grk_Nazwa" text)
LANGUAGE sql STABLE AS $$
    SELECT kh.kh_Id, false, CAST(kh.kh_Symbol AS text), CAST(coalesce(a.adr_Nazwa, '') AS text),
           CAST(coalesce(a.adr_NazwaPelna, '') AS text), CAST(coalesce(a.adr_Ulica, '') AS text),
           CAST(coalesce(a.adr_NrDomu, '') AS text), CAST(coalesce(a.adr_NrLokalu, '') AS text),
           CAST(coalesce(a.adr_Miejscowosc, '') AS text), CAST(coalesce(a.adr_Kod, '') AS text),
           CAST(coalesce(a.adr_NIP, '') AS text), coalesce(zzf_loj_Telefon(a.adr_Id), ''),
           CAST(coalesce(kh.kh_EMail, '') AS text), a.adr_IdWojewodztwo, a.adr_IdPanstwo,
           CAST(coalesce(g.grk_Nazwa, '') AS text)
    FROM kh__Kontrahent kh
    LEFT JOIN adr__Ewid a ON a.adr_IdObiektu = kh.kh_Id AND a.adr_TypAdresu = 1
    LEFT JOIN sl_GrupaKh g ON g.grk_Id = kh.kh_IdGrupa
    WHERE (coalesce(zzs_loj_KontrahentPobierz.kh_id, 0) = 0 OR kh.kh_Id = zzs_loj_KontrahentPobierz.kh_id)
      AND (coalesce(zzs_loj_KontrahentPobierz.grk_id, 0) = 0 OR kh.kh_IdGrupa = zzs_loj_KontrahentPobierz.grk_id)
      AND zzf_loj_Pasuje(kh.kh_Symbol, zzs_loj_KontrahentPobierz.kh_symbol)
      AND (zzf_loj_Pasuje(a.adr_Nazwa, zzs_loj_KontrahentPobierz.adr_nazwa)
           OR zzf_loj_Pasuje(a.adr_NazwaPelna, zzs_loj_KontrahentPobierz.adr_nazwa))
      AND (zzf_loj_Pasuje(a.adr_NIP, zzs_loj_KontrahentPobierz.adr_nip)
           OR zzf_loj_Pasuje(replace(a.adr_NIP, '-', ''), replace(zzs_loj_KontrahentPobierz.adr_nip, '-', '')))
    ORDER BY kh.kh_Symbol
$$;

CREATE OR REPLACE FUNCTION zzs_loj_PanstwoPobierz()
RETURNS TABLE ("pa_Id" int, "pa_Nazwa" text)
LANGUAGE sql STABLE AS $$
    SELECT p.pa_Id, CAST(p.pa_Nazwa AS text) FROM sl_Panstwo p ORDER BY p.pa_Id
$$;

CREATE OR REPLACE FUNCTION zzs_loj_WojewodztwoPobierz()
RETURNS TABLE ("woj_Id" int, "woj_Nazwa" text)
LANGUAGE sql STABLE AS $$
    SELECT w.woj_Id, CAST(w.woj_Nazwa AS text) FROM sl_Wojewodztwo w ORDER BY w.woj_Nazwa
$$;

CREATE OR REPLACE FUNCTION zzs_loj_GrupaKhPobierz()
RETURNS TABLE ("grk_Id" int, "grk_Nazwa" text)
LANGUAGE sql STABLE AS $$
    SELECT g.grk_Id, CAST(g.grk_Nazwa AS text) FROM sl_GrupaKh g ORDER BY g.grk_Nazwa
$$;

CREATE OR REPLACE FUNCTION zzs_loj_GrupaPobierz()
RETURNS TABLE ("grt_Id" int, "grt_Nazwa" text)
LANGUAGE sql STABLE AS $$
    SELECT g.grt_Id, CAST(g.grt_Nazwa AS text) FROM sl_GrupaTw g ORDER BY g.grt_Nazwa
$$;

-- Towary; tw_usluga: false = towary, true = usługi
CREATE OR REPLACE FUNCTION zzs_loj_TowarPobierz(tw_id int, tw_symbol varchar, tw_nazwa varchar, grt_id int, tw_usluga bool)
RETURNS TABLE ("tw_Id" int, "tw_Symbol" text, "tw_Nazwa" text, "tw_Opis" text)
LANGUAGE sql STABLE AS $$
    SELECT t.tw_Id, CAST(t.tw_Symbol AS text), CAST(t.tw_Nazwa AS text), CAST(t.tw_Opis AS text)
    FROM tw__Towar t
    WHERE (coalesce(zzs_loj_TowarPobierz.tw_id, 0) = 0 OR t.tw_Id = zzs_loj_TowarPobierz.tw_id)
      AND zzf_loj_Pasuje(t.tw_Symbol, zzs_loj_TowarPobierz.tw_symbol)
      AND zzf_loj_Pasuje(t.tw_Nazwa, zzs_loj_TowarPobierz.tw_nazwa)
      AND (coalesce(zzs_loj_TowarPobierz.grt_id, 0) = 0 OR t.tw_IdGrupa = zzs_loj_TowarPobierz.grt_id)
      AND t.tw_Usluga = coalesce(zzs_loj_TowarPobierz.tw_usluga, false)
    ORDER BY t.tw_Symbol
$$;

-- Cena netto towaru na poziomie cen (0 gdy brak)
CREATE OR REPLACE FUNCTION fn_twr_CenaNettoPobierz(tw_id int, poziom int) RETURNS numeric
LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT c.tc_CenaNetto FROM tw_Cena c WHERE c.tc_IdTowar = $1 AND c.tc_Poziom = $2), 0)
$$;

-- ===================== Administracja =====================

CREATE OR REPLACE FUNCTION zzs_loj_GrupaWyjatekPobierz()
RETURNS TABLE ("gr_id" int, "gr_grt_Id" int, "gr_wartosc" numeric, "gr_iloscPkt" numeric, "grt_Nazwa" text)
LANGUAGE sql STABLE AS $$
    SELECT g.gr_id, g.gr_grt_id, g.gr_wartosc, g.gr_iloscpkt, CAST(coalesce(t.grt_Nazwa, '') AS text)
    FROM zzt_loj_Grupa g LEFT JOIN sl_GrupaTw t ON t.grt_Id = g.gr_grt_id
    ORDER BY 5, 1
$$;

CREATE OR REPLACE FUNCTION zzs_loj_GrupaZapisz(INOUT gr_id int, gr_grt_id int, gr_wartosc numeric, gr_iloscpkt numeric,
    uz_id int, uznazwa varchar, edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int := coalesce(zzs_loj_GrupaZapisz.gr_id, 0);
BEGIN
    IF coalesce(zzs_loj_GrupaZapisz.usun, false) THEN
        DELETE FROM zzt_loj_Grupa WHERE gr_id = vrlId;
        RETURN;
    END IF;
    IF coalesce(zzs_loj_GrupaZapisz.gr_grt_id, 0) = 0 THEN
        RAISE EXCEPTION 'Należy wybrać grupę towarową';
    END IF;
    IF (SELECT count(*) FROM zzt_loj_Grupa WHERE gr_grt_id = zzs_loj_GrupaZapisz.gr_grt_id AND gr_id <> vrlId) > 0 THEN
        RAISE EXCEPTION 'Dla tej grupy towarowej jest już zdefiniowany wyjątek';
    END IF;
    IF coalesce(zzs_loj_GrupaZapisz.edycja, false) AND vrlId > 0 THEN
        UPDATE zzt_loj_Grupa SET gr_grt_id = zzs_loj_GrupaZapisz.gr_grt_id,
            gr_wartosc = coalesce(zzs_loj_GrupaZapisz.gr_wartosc, 0),
            gr_iloscpkt = coalesce(zzs_loj_GrupaZapisz.gr_iloscpkt, 0)
        WHERE gr_id = vrlId;
        RETURN;
    END IF;
    INSERT INTO zzt_loj_Grupa (gr_grt_id, gr_wartosc, gr_iloscpkt)
    VALUES (zzs_loj_GrupaZapisz.gr_grt_id, coalesce(zzs_loj_GrupaZapisz.gr_wartosc, 0),
            coalesce(zzs_loj_GrupaZapisz.gr_iloscpkt, 0))
    RETURNING gr_id INTO vrlId;
    gr_id := vrlId;
END
$$;

CREATE OR REPLACE FUNCTION zzs_loj_UzytkownikPobierz()
RETURNS TABLE ("uz_id" int, "uz_imie" text, "uz_nazwisko" text, "uz_identyfikator" text, "uz_haslo" text)
LANGUAGE sql STABLE AS $$
    SELECT u.uz_id, CAST(u.uz_imie AS text), CAST(u.uz_nazwisko AS text), CAST(u.uz_identyfikator AS text),
           CAST(coalesce(u.uz_haslo, '') AS text)
    FROM zzt_loj_Uzytkownik u ORDER BY u.uz_nazwisko, u.uz_imie
$$;

CREATE OR REPLACE FUNCTION zzs_loj_UzytkownikZapisz(INOUT uz_id int, uz_imie varchar, uz_nazwisko varchar,
    uz_identyfikator varchar, uz_haslo varchar, uz_up_id smallint, uz_idzap int, uznazwazap varchar,
    edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int := coalesce(zzs_loj_UzytkownikZapisz.uz_id, 0);
BEGIN
    IF coalesce(zzs_loj_UzytkownikZapisz.usun, false) THEN
        DELETE FROM zzt_loj_Uzytkownik WHERE uz_id = vrlId;
        RETURN;
    END IF;
    IF (SELECT count(*) FROM zzt_loj_Uzytkownik
        WHERE upper(uz_identyfikator) = upper(coalesce(zzs_loj_UzytkownikZapisz.uz_identyfikator, ''))
          AND uz_id <> vrlId) > 0 THEN
        RAISE EXCEPTION 'Identyfikator % jest już używany', zzs_loj_UzytkownikZapisz.uz_identyfikator;
    END IF;
    IF coalesce(zzs_loj_UzytkownikZapisz.edycja, false) AND vrlId > 0 THEN
        UPDATE zzt_loj_Uzytkownik SET uz_imie = coalesce(zzs_loj_UzytkownikZapisz.uz_imie, ''),
            uz_nazwisko = coalesce(zzs_loj_UzytkownikZapisz.uz_nazwisko, ''),
            uz_identyfikator = coalesce(zzs_loj_UzytkownikZapisz.uz_identyfikator, ''),
            uz_haslo = coalesce(zzs_loj_UzytkownikZapisz.uz_haslo, ''),
            uz_up_id = coalesce(zzs_loj_UzytkownikZapisz.uz_up_id, 1)
        WHERE uz_id = vrlId;
        RETURN;
    END IF;
    INSERT INTO zzt_loj_Uzytkownik (uz_imie, uz_nazwisko, uz_identyfikator, uz_haslo, uz_up_id)
    VALUES (coalesce(zzs_loj_UzytkownikZapisz.uz_imie, ''), coalesce(zzs_loj_UzytkownikZapisz.uz_nazwisko, ''),
            coalesce(zzs_loj_UzytkownikZapisz.uz_identyfikator, ''), coalesce(zzs_loj_UzytkownikZapisz.uz_haslo, ''),
            coalesce(zzs_loj_UzytkownikZapisz.uz_up_id, 1))
    RETURNING uz_id INTO vrlId;
    uz_id := vrlId;
END
$$;

-- Lista użytkowników programu dla logowania bez Sfery (Frm_Logowanie(false)); hasło w postaci,
-- z którą formularz porównuje wpisane (każdy znak XOR 123)
CREATE OR REPLACE FUNCTION sp_LoginLista()
RETURNS TABLE ("uz_id" int, "uz_imie" text, "uz_nazwisko" text, "uz_login" text, "uz_haslo" text, "uz_up_id" smallint)
LANGUAGE sql STABLE AS $$
    SELECT u.uz_id, CAST(u.uz_imie AS text), CAST(u.uz_nazwisko AS text), CAST(u.uz_identyfikator AS text),
           coalesce((SELECT string_agg(CASE WHEN ascii(substr(u.uz_haslo, i, 1)) = 123 THEN substr(u.uz_haslo, i, 1)
                                            ELSE chr(ascii(substr(u.uz_haslo, i, 1)) # 123) END, '' ORDER BY i)
                     FROM generate_series(1, length(u.uz_haslo)) i), ''),
           u.uz_up_id
    FROM zzt_loj_Uzytkownik u ORDER BY u.uz_nazwisko, u.uz_imie
$$;
