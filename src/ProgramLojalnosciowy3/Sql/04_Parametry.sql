-- Parametry programów (sp_prm_*), PostgreSQL; program lojalnościowy = pa_prid 13.

CREATE TABLE IF NOT EXISTS zzt_prm_Parametr (
    pa_id serial PRIMARY KEY,
    pa_nazwa varchar(100) NOT NULL,
    pa_wartosc text NOT NULL DEFAULT '',
    pa_opis varchar(255) NOT NULL DEFAULT '',
    pa_prid int NOT NULL,
    pa_uz_id int,
    pa_dataZapisu timestamp NOT NULL DEFAULT now(),
    UNIQUE (pa_prid, pa_nazwa));

INSERT INTO zzt_prm_Parametr (pa_nazwa, pa_wartosc, pa_opis, pa_prid) VALUES
 ('Wartosc dokumentu', '10', 'Wartość zakupów (zł), za którą przyznawana jest "Ilosc punktow"', 13),
 ('Ilosc punktow', '1', 'Liczba punktów za każdą pełną "Wartosc dokumentu"', 13),
 ('Domyslne punkty', '1', '1 = przy nowym wniosku wylicz punkty początkowe z wartości początkowej', 13),
 ('Pole wlasne', '0', 'Numer pola własnego kontrahenta (1-8) na stan punktów; 0 = nie zapisuj', 13),
 ('Generuj RW', '0', '1 = przy zwrocie nagrody proponuj dokument przyjęcia towaru', 13),
 ('Poziom Cen', '1', 'Poziom cen towaru dla dokumentu przy zwrocie nagrody', 13),
 ('Magazyn', '1', 'Identyfikator magazynu dokumentu przy zwrocie nagrody', 13)
ON CONFLICT (pa_prid, pa_nazwa) DO NOTHING;

DROP TYPE IF EXISTS zzr_prm_Parametr CASCADE;
CREATE TYPE zzr_prm_Parametr AS ("pa_id" int, "pa_nazwa" text, "pa_wartosc" text, "pa_opis" text);

CREATE OR REPLACE FUNCTION sp_prm_ParametrPobierz(pa_id int, pa_prid int, pa_nazwa varchar)
RETURNS SETOF zzr_prm_Parametr
LANGUAGE sql STABLE AS $$
    SELECT p.pa_id, CAST(p.pa_nazwa AS text), p.pa_wartosc, CAST(p.pa_opis AS text)
    FROM zzt_prm_Parametr p
    WHERE (coalesce($1, 0) = 0 OR p.pa_id = $1)
      AND (coalesce($2, 0) = 0 OR p.pa_prid = $2)
      AND (coalesce($3, '') = '' OR p.pa_nazwa = $3)
    ORDER BY p.pa_id
$$;

CREATE OR REPLACE FUNCTION sp_prm_ParametrZapisz(INOUT pa_id int, pa_nazwa varchar, pa_wartosc text, pa_opis varchar,
    pa_prid int, uz_id int, uznazwa varchar, edycja bool, usun bool)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    vrlId int := coalesce(sp_prm_ParametrZapisz.pa_id, 0);
BEGIN
    IF coalesce(sp_prm_ParametrZapisz.usun, false) THEN
        DELETE FROM zzt_prm_Parametr WHERE pa_id = vrlId;
        RETURN;
    END IF;
    IF coalesce(sp_prm_ParametrZapisz.edycja, false) AND vrlId > 0 THEN
        UPDATE zzt_prm_Parametr SET pa_nazwa = coalesce(sp_prm_ParametrZapisz.pa_nazwa, pa_nazwa),
            pa_wartosc = coalesce(sp_prm_ParametrZapisz.pa_wartosc, ''),
            pa_opis = coalesce(sp_prm_ParametrZapisz.pa_opis, pa_opis),
            pa_uz_id = sp_prm_ParametrZapisz.uz_id, pa_dataZapisu = now()
        WHERE pa_id = vrlId;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Brak parametru o id %', vrlId;
        END IF;
        RETURN;
    END IF;
    -- nowy parametr o istniejącej nazwie zmienia wartość istniejącego
    INSERT INTO zzt_prm_Parametr (pa_nazwa, pa_wartosc, pa_opis, pa_prid, pa_uz_id)
    VALUES (sp_prm_ParametrZapisz.pa_nazwa, coalesce(sp_prm_ParametrZapisz.pa_wartosc, ''),
            coalesce(sp_prm_ParametrZapisz.pa_opis, ''), sp_prm_ParametrZapisz.pa_prid, sp_prm_ParametrZapisz.uz_id)
    ON CONFLICT (pa_prid, pa_nazwa) DO UPDATE SET pa_wartosc = EXCLUDED.pa_wartosc, pa_opis = EXCLUDED.pa_opis,
        pa_uz_id = EXCLUDED.pa_uz_id, pa_dataZapisu = now()
    RETURNING pa_id INTO vrlId;
    pa_id := vrlId;
END
$$;
