-- Stand-in for the Subiekt GT company database (stubs/SqlServer): the host tables and columns the
-- project reads, in PostgreSQL, with a little sample data. Loaded into the database "DEMO" by
-- start.sh after builtins.sql. Identifiers are unquoted, so they fold to lower case.

-- Dictionaries
CREATE TABLE sl_Wojewodztwo (woj_Id int PRIMARY KEY, woj_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_Panstwo (pa_Id int PRIMARY KEY, pa_Nazwa varchar(50) NOT NULL, pa_KodPanstwaUE varchar(2));
CREATE TABLE sl_GrupaKh (grk_Id int PRIMARY KEY, grk_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_GrupaTw (grt_Id int PRIMARY KEY, grt_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_RodzajKh (rt_Id int PRIMARY KEY, rt_Nazwa varchar(50) NOT NULL);

-- Operators; uz_Haslo holds the password in the InsERT stand-in's encoding (Dodatki.Szyfruj):
-- uppercase hex of the UTF-8 bytes, each XOR 0x5A ("jan1" -> 303B346B), '' = no password.
CREATE TABLE pd_Uzytkownik (
    uz_Id int PRIMARY KEY, uz_Imie varchar(20) NOT NULL, uz_Nazwisko varchar(51) NOT NULL,
    uz_Identyfikator varchar(20), uz_Haslo varchar(100) NOT NULL DEFAULT '', uz_Status int NOT NULL DEFAULT 1);

-- Customers; kh_Pole1..8 are the user-defined text fields ("Pole wlasne").
CREATE TABLE kh__Kontrahent (
    kh_Id int PRIMARY KEY, kh_Symbol varchar(20) NOT NULL, kh_EMail varchar(255) NOT NULL DEFAULT '',
    kh_IdGrupa int REFERENCES sl_GrupaKh, kh_IdRodzaj int REFERENCES sl_RodzajKh,
    kh_Pole1 varchar(50), kh_Pole2 varchar(50), kh_Pole3 varchar(50), kh_Pole4 varchar(50),
    kh_Pole5 varchar(50), kh_Pole6 varchar(50), kh_Pole7 varchar(50), kh_Pole8 varchar(50));

-- Addresses: adr_TypAdresu 1 = a customer's main address (adr_IdObiektu = kh_Id),
-- 8 = the company's own address with its NIP.
CREATE TABLE adr__Ewid (
    adr_Id serial PRIMARY KEY, adr_IdObiektu int NOT NULL, adr_TypAdresu int NOT NULL,
    adr_Nazwa varchar(50) NOT NULL DEFAULT '', adr_NazwaPelna varchar(255) NOT NULL DEFAULT '',
    adr_Ulica varchar(60) NOT NULL DEFAULT '', adr_NrDomu varchar(10) NOT NULL DEFAULT '',
    adr_NrLokalu varchar(10) NOT NULL DEFAULT '', adr_Kod varchar(8) NOT NULL DEFAULT '',
    adr_Miejscowosc varchar(40) NOT NULL DEFAULT '', adr_NIP varchar(20) NOT NULL DEFAULT '',
    adr_IdWojewodztwo int REFERENCES sl_Wojewodztwo, adr_IdPanstwo int REFERENCES sl_Panstwo);

-- Phones of an address (tel_Podstawowy = the main one).
CREATE TABLE tel__Ewid (
    tel_Id serial PRIMARY KEY, tel_IdAdresu int NOT NULL, tel_Nazwa varchar(50) NOT NULL DEFAULT '',
    tel_Numer varchar(35) NOT NULL, tel_Podstawowy bool NOT NULL DEFAULT true);

-- Products and their net prices by price level (1..n).
CREATE TABLE tw__Towar (
    tw_Id int PRIMARY KEY, tw_Symbol varchar(20) NOT NULL, tw_Nazwa varchar(50) NOT NULL,
    tw_Opis varchar(255) NOT NULL DEFAULT '', tw_Usluga bool NOT NULL DEFAULT false,
    tw_IdGrupa int REFERENCES sl_GrupaTw);
CREATE TABLE tw_Cena (
    tc_IdTowar int NOT NULL REFERENCES tw__Towar, tc_Poziom int NOT NULL, tc_CenaNetto numeric(19,4) NOT NULL,
    PRIMARY KEY (tc_IdTowar, tc_Poziom));

-- Documents recorded by the InsERT stand-in's SuDokument.Zapisz (e.g. PW after a reward return).
CREATE TABLE dok__Dokument (
    dok_Id serial PRIMARY KEY, dok_Typ int NOT NULL, dok_MagId int, dok_Uwagi text,
    dok_DataWyst timestamp NOT NULL DEFAULT now(), dok_WartNetto numeric(19,4) NOT NULL DEFAULT 0);
CREATE TABLE dok_Pozycja (
    ob_Id serial PRIMARY KEY, ob_DokHanId int NOT NULL REFERENCES dok__Dokument, ob_TowId int,
    ob_Ilosc numeric(19,4) NOT NULL DEFAULT 0, ob_WartNetto numeric(19,4) NOT NULL DEFAULT 0);

-- Sample data
INSERT INTO sl_Wojewodztwo VALUES
 (1,'dolnośląskie'),(2,'kujawsko-pomorskie'),(3,'lubelskie'),(4,'lubuskie'),(5,'łódzkie'),
 (6,'małopolskie'),(7,'mazowieckie'),(8,'opolskie'),(9,'podkarpackie'),(10,'podlaskie'),
 (11,'pomorskie'),(12,'śląskie'),(13,'świętokrzyskie'),(14,'warmińsko-mazurskie'),
 (15,'wielkopolskie'),(16,'zachodniopomorskie');
INSERT INTO sl_Panstwo VALUES (1,'Polska','PL'),(2,'Niemcy','DE'),(3,'Czechy','CZ'),
 (4,'Słowacja','SK'),(5,'Litwa','LT'),(6,'Ukraina',NULL);
INSERT INTO sl_GrupaKh VALUES (1,'Detaliczni'),(2,'Hurtowi'),(3,'Stali klienci');
INSERT INTO sl_GrupaTw VALUES (1,'Artykuły spożywcze'),(2,'Chemia gospodarcza'),(3,'Upominki'),(4,'Usługi');
INSERT INTO sl_RodzajKh VALUES (1,'Odbiorca'),(2,'Dostawca'),(3,'Odbiorca i dostawca');

INSERT INTO pd_Uzytkownik VALUES
 (1,'Jan','Kowalski','JK','303B346B',1),
 (2,'Anna','Nowak','AN','3B34343B68',1),
 (3,'Szef','Administrator','ADM','',1),
 (4,'Tomasz','Zieliński','TZ','2E35373F3169',0);

INSERT INTO kh__Kontrahent (kh_Id,kh_Symbol,kh_EMail,kh_IdGrupa,kh_IdRodzaj) VALUES
 (1,'ABAKUS','biuro@abakus.pl',2,3),
 (2,'BRZOZA','m.brzoza@poczta.pl',1,1),
 (3,'CEGLAREK','ceglarek@firma.com.pl',3,1),
 (4,'DOMEX','zamowienia@domex.pl',2,1),
 (5,'FIGIEL','ewa.figiel@gmail.com',1,1),
 (6,'GRABOWSKA','',3,1),
 (7,'HAUSMANN','info@hausmann.de',2,2),
 (8,'PROMYK','promyk@promyk.pl',1,1);

INSERT INTO adr__Ewid (adr_IdObiektu,adr_TypAdresu,adr_Nazwa,adr_NazwaPelna,adr_Ulica,adr_NrDomu,adr_NrLokalu,
                       adr_Kod,adr_Miejscowosc,adr_NIP,adr_IdWojewodztwo,adr_IdPanstwo) VALUES
 (1,8,'Sklep Demo','Sklep Demo Sp. z o.o.','Handlowa','1','','00-950','Warszawa','725-18-01-126',7,1),
 (1,1,'Abakus','Abakus Sp. z o.o.','Polna','14','','61-001','Poznań','782-21-31-401',15,1),
 (2,1,'Brzoza Marek','Marek Brzoza','Lipowa','7','3','30-002','Kraków','',6,1),
 (3,1,'Ceglarek Jerzy','Jerzy Ceglarek','Długa 12/4','','','80-831','Gdańsk','',11,1),
 (4,1,'Domex','Przedsiębiorstwo Handlowe "Domex" Jan Domański','Aleja Niepodległości','210','','00-608','Warszawa','526-00-13-718',7,1),
 (5,1,'Figiel Ewa','Ewa Figiel','Słoneczna','5','12','50-001','Wrocław','',1,1),
 (6,1,'Grabowska Zofia','Zofia Grabowska','Kościuszki','33','','90-418','Łódź','',5,1),
 (7,1,'Hausmann GmbH','Hausmann GmbH','Hauptstraße','8','','10115','Berlin','DE123456789',NULL,2),
 (8,1,'Promyk','Firma Handlowa'||E'\r\n'||'"Promyk" s.c.','Mickiewicza','2','1','20-001','Lublin','946-12-34-567',3,1);

INSERT INTO tel__Ewid (tel_IdAdresu,tel_Nazwa,tel_Numer)
 SELECT adr_Id, 'Podstawowy', t.nr FROM adr__Ewid JOIN (VALUES
  (1,'61 852 14 00'),(2,'601 234 567'),(3,'58 301 22 11'),(4,'22 825 40 40'),
  (5,'512 345 678'),(7,'+49 30 1234567'),(8,'81 532 10 10')) t(kh,nr)
  ON adr_IdObiektu = t.kh AND adr_TypAdresu = 1;

INSERT INTO tw__Towar VALUES
 (1,'KAWA-500','Kawa ziarnista 500 g','Kawa arabica, palona średnio',false,1),
 (2,'HERB-100','Herbata czarna 100 szt.','Herbata ekspresowa',false,1),
 (3,'PLYN-1L','Płyn do naczyń 1 l','',false,2),
 (4,'KUBEK','Kubek z logo','Kubek ceramiczny 300 ml',false,3),
 (5,'TORBA','Torba bawełniana','Torba na zakupy z nadrukiem',false,3),
 (6,'DOST','Dostawa do domu','Usługa dostawy zakupów',true,4);
INSERT INTO tw_Cena VALUES
 (1,1,32.50),(1,2,29.90),(2,1,12.99),(2,2,11.50),(3,1,6.49),(3,2,5.80),
 (4,1,18.00),(4,2,15.00),(5,1,9.90),(5,2,8.50),(6,1,15.00),(6,2,15.00);
