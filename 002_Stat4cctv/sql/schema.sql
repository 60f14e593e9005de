-- Stat4cctv: baza danych w wersji 4.1 (tabele, funkcje logowania, dane startowe).

create table info (
    klucz varchar(100) not null,
    wartosc varchar not null default '',
    data timestamp
);

create table kolor (
    id serial primary key,
    r integer not null,
    g integer not null,
    b integer not null,
    znaczenie varchar not null default ''   -- '' oznacza kolor systemowy
);

create table operator (
    id serial primary key,
    nr integer not null default 0,
    login varchar not null unique,
    nazwa varchar not null default '',
    haslo varchar not null,                 -- md5 hasła (hex)
    konieczna_zmiana_hasla integer not null default 0,
    admin integer not null default 0,       -- 0 operator, 1 administrator, 2 super administrator
    ukryty integer not null default 0,
    sid varchar not null default ''
);

create table kamera (
    id serial primary key,
    nr integer not null,
    lokalizacja varchar not null default '',
    ukryty integer not null default 0
);

create table komu_zgloszono (
    id serial primary key,
    nazwa varchar not null,
    nazwa_pelna varchar not null default '',
    kolejnosc integer not null default 0,
    ukryty integer not null default 0
);

create table co_zgloszono (
    id serial primary key,
    nazwa varchar not null,
    kolor integer not null references kolor,
    kolejnosc integer not null default 0,
    ukryty smallint not null default 0
);

create table kategorie_ui (
    id serial primary key,
    komu_zgloszono integer not null references komu_zgloszono,
    co_zgloszono integer not null references co_zgloszono
);

create table typ_awarii (
    id serial primary key,
    nazwa varchar not null,
    ukryty integer not null default 0
);

create table zgloszenie (
    id serial primary key,
    operator integer not null references operator,
    data_zdarzenia timestamp not null,
    data_wprowadzenia timestamp not null default now(),
    data_modyfikacji timestamp not null default now(),
    id_kamery_glownej integer references kamera,
    co_zgloszono integer not null references co_zgloszono,
    komu_zgloszono integer not null references komu_zgloszono,
    opis varchar not null default '',
    notka varchar not null default '',
    oznaczenie_kolor integer not null references kolor,
    czy_wazne integer not null default 0
);

create table zgloszenia_kamery (
    id_zgloszenia integer not null references zgloszenie on delete cascade,
    id_kamery integer not null references kamera,
    primary key (id_zgloszenia, id_kamery)
);

create table komentarz (
    id serial primary key,
    data_wprowadzenia timestamp not null default now(),
    id_zgloszenia integer not null references zgloszenie on delete cascade,
    id_operatora integer not null references operator,
    id_komu_zgloszono integer references komu_zgloszono,
    opis varchar not null default ''
);

create table awaria (
    id serial primary key,
    operator integer not null references operator,
    data_zgloszenia timestamp not null default now(),
    data_awarii timestamp not null,
    typ integer not null references typ_awarii,
    opis varchar not null default '',
    adnotacja varchar not null default ''
);

create table awarie_kamery (
    id_awarii integer not null references awaria on delete cascade,
    id_kamery integer not null references kamera,
    primary key (id_awarii, id_kamery)
);

create table rejestr (
    id serial primary key,
    data timestamp not null,
    operator integer,
    tresc varchar not null
);

create table rec (
    id serial primary key,
    data_reca timestamp not null,
    id_kamery integer references kamera,
    id_operatora integer not null references operator,
    opis varchar not null default ''
);

create table wiadomosc (
    id serial primary key,
    data timestamp not null default now(),
    autor integer not null references operator,
    tresc varchar not null,
    ukryty integer not null default 0
);

create table wiadomosc_prywatna (
    id serial primary key,
    data_wyslania timestamp not null,
    id_nadawcy integer not null,
    id_odbiorcy integer not null,
    tresc varchar not null,
    przeczytana integer not null default 0,
    id_wlasciciela integer not null
);

-- Czy włączone jest logowanie domenowe.
create function get_ldap() returns boolean language sql stable as $$
    select coalesce((select wartosc = '1' from info where klucz = 'ldap' limit 1), false);
$$;

-- 'id|login|connection string' operatora o tym loginie i skrócie hasła, inaczej '-1'.
create function get_conn_string(p_login text, p_haslo text) returns text language sql stable as $$
    select coalesce((select o.id || '|' || o.login || '|' || (select wartosc from info where klucz = 'conn_string' limit 1)
                     from operator o where o.login = p_login and lower(o.haslo) = lower(p_haslo) limit 1), '-1');
$$;

-- To samo dla operatora powiązanego z kontem domeny (SID).
create function get_conn_string_ldap(p_sid text) returns text language sql stable as $$
    select coalesce((select o.id || '|' || o.login || '|' || (select wartosc from info where klucz = 'conn_string' limit 1)
                     from operator o where o.sid <> '' and o.sid = p_sid limit 1), '-1');
$$;

insert into info (klucz, wartosc, data) values
    ('wersja', '4.1', now()),
    ('bvms', '0', now()),
    ('tagiBvms', '0', now()),
    ('ldap', '0', now()),
    ('block_time', '60', now()),
    ('data_zamkniecia', '', '2000-01-01 00:00:00'),
    ('conn_string', '', now());   -- wypełnia setup.sh

insert into kolor (r, g, b, znaczenie) values
    (255, 255, 255, ''),
    (255, 190, 190, 'Pilne'),
    (255, 240, 170, 'W toku'),
    (190, 240, 190, 'Załatwione');

-- Super administrator, hasło 1234 (to samo, które dostają nowi operatorzy).
insert into operator (nr, login, nazwa, haslo, admin) values (1, 'admin', 'Administrator', '81dc9bdb52d04dc20036dbd8313ed055', 2);
