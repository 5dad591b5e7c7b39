-- Program lojalnościowy: tabele programu (PostgreSQL). Identyfikatory bez cudzysłowów.
-- Bez kluczy obcych między tabelami programu a kh__Kontrahent: zwrot nagrody zapisuje punkty
-- drugim połączeniem, gdy pierwsze trzyma otwartą transakcję na kh__Kontrahent i historii.

-- Klient w programie; kl_wartosc = wartość zakupów (początkowa + korekty)
CREATE TABLE IF NOT EXISTS zzt_loj_Klient (
    kl_kh_Id int PRIMARY KEY,
    kl_wartosc numeric(19,4) NOT NULL DEFAULT 0,
    kl_dataDodania timestamp NOT NULL DEFAULT now(),
    kl_uz_id int);

-- Wniosek (deklaracja przystąpienia); wn_symbol = numer karty
CREATE TABLE IF NOT EXISTS zzt_loj_Wniosek (
    wn_kh_Id int PRIMARY KEY,
    wn_symbol varchar(20) NOT NULL,
    wn_nazwa varchar(255) NOT NULL DEFAULT '',
    wn_ulica varchar(60) NOT NULL DEFAULT '',
    wn_nrDomu varchar(10) NOT NULL DEFAULT '',
    wn_nrLokalu varchar(10) NOT NULL DEFAULT '',
    wn_kod varchar(8) NOT NULL DEFAULT '',
    wn_miejscowosc varchar(40) NOT NULL DEFAULT '',
    wn_woj_Id int,
    wn_pa_Id int,
    wn_nip varchar(20) NOT NULL DEFAULT '',
    wn_nrTelefonu varchar(35) NOT NULL DEFAULT '',
    wn_email varchar(255) NOT NULL DEFAULT '',
    wn_dataUr timestamp,
    wn_wartoscPoczatkowa numeric(19,4) NOT NULL DEFAULT 0,
    wn_data timestamp NOT NULL DEFAULT now(),
    wn_uz_id int);

-- Dziennik punktów; pu_typ: 2 wpis ręczny, 5 wydanie nagrody (pu_obiekt_Id = na_id),
-- 6 zwrot nagrody (pu_obiekt_Id = pu_id wydania)
CREATE TABLE IF NOT EXISTS zzt_loj_Punkt (
    pu_id serial PRIMARY KEY,
    pu_kh_Id int NOT NULL,
    pu_obiekt_Id int,
    pu_typ int NOT NULL,
    pu_ilosc numeric(19,4) NOT NULL DEFAULT 0,
    pu_opis varchar(255) NOT NULL DEFAULT '',
    pu_oddzialId int NOT NULL DEFAULT 0,
    pu_data timestamp NOT NULL,
    pu_dok_Id varchar(50),
    pu_uz_id int,
    pu_dataZapisu timestamp NOT NULL DEFAULT now());
CREATE INDEX IF NOT EXISTS ix_zzt_loj_Punkt_kh ON zzt_loj_Punkt (pu_kh_Id, pu_data);

CREATE TABLE IF NOT EXISTS zzt_loj_Nagroda (
    na_id serial PRIMARY KEY,
    na_nazwa varchar(50) NOT NULL,
    na_opis varchar(255) NOT NULL DEFAULT '',
    na_tw_Id int,
    na_iloscpkt numeric(19,4) NOT NULL DEFAULT 0);

CREATE TABLE IF NOT EXISTS zzt_loj_NagrodaHistoria (
    nh_id serial PRIMARY KEY,
    nh_kh_id int NOT NULL,
    nh_na_id int NOT NULL,
    nh_iloscpkt numeric(19,4) NOT NULL DEFAULT 0,
    nh_data timestamp NOT NULL DEFAULT now(),
    nh_uz_id int,
    nh_dataAnulowania timestamp);

-- Wyjątki dla grup towarowych: za gr_wartosc zakupów z grupy gr_grt_id - gr_iloscpkt punktów
CREATE TABLE IF NOT EXISTS zzt_loj_Grupa (
    gr_id serial PRIMARY KEY,
    gr_grt_id int NOT NULL,
    gr_wartosc numeric(19,4) NOT NULL DEFAULT 0,
    gr_iloscpkt numeric(19,4) NOT NULL DEFAULT 0);

CREATE TABLE IF NOT EXISTS zzt_loj_Uzytkownik (
    uz_id serial PRIMARY KEY,
    uz_imie varchar(50) NOT NULL DEFAULT '',
    uz_nazwisko varchar(50) NOT NULL DEFAULT '',
    uz_identyfikator varchar(50) NOT NULL DEFAULT '',
    uz_haslo varchar(50) NOT NULL DEFAULT '',
    uz_up_id smallint NOT NULL DEFAULT 1);

-- Przykładowe nagrody (tylko przy pierwszym uruchomieniu)
INSERT INTO zzt_loj_Nagroda (na_nazwa, na_opis, na_tw_Id, na_iloscpkt)
SELECT v.nazwa, v.opis, v.tw, v.pkt
FROM (VALUES ('Kubek z logo', 'Kubek ceramiczny 300 ml', 4, 50),
             ('Torba na zakupy', 'Torba bawełniana', 5, 30),
             ('Bon 20 zł', 'Bon na zakupy', NULL, 200)) v(nazwa, opis, tw, pkt)
WHERE NOT EXISTS (SELECT 1 FROM zzt_loj_Nagroda);
