-- Birth registration and file details: tables (owned by 20_birth.sql)
-- Key of both birth tables: birthregistration_id (one shared sequence, so a transferred birth keeps its key).
-- Callers address it as ID / KeyBeingQueried / BirthRegistration_ID / O_BirthRegistration_ID.

create sequence if not exists birthregistration_id_seq;

create table if not exists birthregistration_temp (
    birthregistration_id bigint primary key default nextval('birthregistration_id_seq'),
    mother_id bigint, father_id bigint,
    entryno text, entry_number text, nid text,
    registry_code text, serial_number text,
    first_name text, middle_name text, last_name text,
    gender text, sex text,
    date_of_birth timestamp, type_of_birth text,
    place_of_delivery text, attendant_at_birth text,
    name_of_delivery_location text, houseno_of_delivery_location text, street_of_delivery_location text,
    town_of_delivery_location text, district_of_delivery_location text, region_of_delivery_location text,
    district_code text, regional_code text,
    informant_name text, informant_nid text, informant_relationship text, informant_residentialaddress text,
    registrar_name text, date_of_registration timestamp,
    margin text, remark text,
    entry_date timestamp default now(), entry_user text,
    deleted boolean not null default false,
    isdeleted boolean not null default false,
    delete_old_record boolean not null default false,
    m_mother_id bigint, m_nid text, m_first_name text, m_middle_name text, m_last_name text,
    m_nationality text, m_age integer, m_education_level text, m_occupation text, m_motherdetails_id bigint,
    m_residence_houseno text, m_residence_street text, m_residence_town_village text,
    m_residence_district text, m_residence_region text,
    m_total_number_of_childern_born integer, m_total_now_living integer, m_total_now_dead integer, m_live_birth_order integer,
    f_father_id bigint, f_nid text, f_first_name text, f_middle_name text, f_last_name text,
    f_age integer, f_education_level text, f_occupation text, f_nationality text, f_religion text,
    f_in_gainful_employment integer,
    childslastname text,
    fatherlastname text, fatherothername text, fatherothernames3 text, fatherothernames4 text,
    father_lastname text, father_othername text, father_othernames3 text, father_othernames4 text,
    motherextraothername text, mother_lastnameextra text, mothersextralastname text,
    mothersmaidenlastname text, mothersmaidenothername text, mothersmiddlename text,
    mothersothernames3 text, mothersothernames4 text,
    mother_extralastname text, mother_extralocation text, mother_extraothernames text,
    mother_maidenlastname text, mother_maidenothername text, mother_middlename text,
    mother_othernames3 text, mother_othernames4 text,
    numberseries text, numberyear text, numeric_sequential_code text,
    o_birth_registration_data text, o_birth_registration_site text,
    o_data_loss_code text, o_default_option_code text,
    o_default_registration_category text, o_default_registration_delay_code text,
    o_loc_code text, o_normal_registration boolean, o_registration_time text,
    placeofbirthlinkid text, place_of_deliveryother text, placeofdeliveryothername text,
    place_of_delivery_link text,
    social_security_number text,
    residential_region_father text, residential_region_mother text,
    normal_town_code text, token_of_district_of_delivery text, normal_normal_district_code text,
    district_of_residence_father text, district_of_residence_mother text,
    town_of_registration text
);

create table if not exists birthregistration (like birthregistration_temp including defaults);
do $$ begin
    if not exists (select 1 from pg_constraint where conname = 'birthregistration_pkey') then
        alter table birthregistration add constraint birthregistration_pkey primary key (birthregistration_id);
    end if;
end $$;

create sequence if not exists filedetails_id_seq;

create table if not exists filedetails (
    id bigint primary key default nextval('filedetails_id_seq'),
    -- file tracking (FileDetailsData save/update table)
    filenumber text, fileitem text, registry_regid text, posteddate timestamp,
    currentregistry_regid text, currentdepartment text, currentowner_userid text,
    status text, remarks text, id3 text, statusdate timestamp,
    datecreated timestamp default now(), dateupdated timestamp,
    deleted boolean not null default false,
    send text, receive text,
    -- contributions (FileParams)
    filedetails_id bigint,
    option_code text, soc_security text, surname text, first_name text,
    receipt_date timestamp, date_of_transfer timestamp, other_names text,
    employer_number text, period_of_contribution text, amount numeric,
    loc_code text, batch_month text, branch_name text,
    entry_date timestamp default now(), entry_user text
);

-- ===================== functions (each procedure is a PostgreSQL function of the same lower-cased name;
-- every parameter text default null, '' counts as NULL) =====================

-- Result row of the birth saves: the key, under the name of the InputOutput parameter.
do $$ begin
    if to_regtype('birthregistration_key') is null then
        create type birthregistration_key as (o_birthregistration_id bigint);
    end if;
end $$;

-- A text filter: empty matches all; otherwise equal, or contained (case-insensitive) when UseWildCards is set.
drop function if exists birth_text_matches;
create function birth_text_matches(col text, p text, wild text) returns boolean language sql immutable as $$
select nullif(p, '') is null
    or case when coalesce(nullif(wild, '')::boolean, false) then col ilike '%' || p || '%' else col = p end;
$$;

-- The date a birth was registered: Date_of_Registration, else when it was entered.
drop function if exists birth_registration_date;
create function birth_registration_date(b birthregistration) returns timestamp language sql stable as $$
select coalesce(b.date_of_registration, b.entry_date);
$$;

-- Normal (not late) registration: o_Normal_Registration as stored, else registered within a year of the birth.
drop function if exists birth_is_normal;
create function birth_is_normal(b birthregistration) returns boolean language sql stable as $$
select coalesce(b.o_normal_registration, birth_registration_date(b) < b.date_of_birth + interval '1 year', true);
$$;

-- 'Male' / 'Female' from Sex or Gender (first letter), else what is stored.
drop function if exists birth_sex;
create function birth_sex(b birthregistration) returns text language sql stable as $$
select case upper(left(coalesce(nullif(b.sex, ''), b.gender), 1)) when 'M' then 'Male' when 'F' then 'Female'
       else coalesce(nullif(b.sex, ''), b.gender) end;
$$;

-- Every statistics filter at once (BirthRegistrationCount/Records/CountReport/Dynamic): an empty or NULL
-- value matches all. Sex 'BothSexes' matches all. The age range is the child's age in whole years at
-- registration, or the mother's age (M_AGE) when AgeRange_Type is 'Mother'; 0 to 0 means no age filter.
-- District_code matches District_Code or Normal_Normal_District_Code; registration dates compare by day.
drop function if exists birth_matches;
create function birth_matches(b birthregistration, p_sex text, p_place text, p_agetype text, p_agefrom text,
    p_ageto text, p_registry text, p_normal text, p_town text, p_district text, p_region text,
    p_distdelivery text, p_datefrom text, p_dateto text) returns boolean language sql stable as $$
select not (b.deleted or b.isdeleted or b.delete_old_record)
   and (nullif(p_sex, '') is null or p_sex = 'BothSexes' or birth_sex(b) = case upper(left(p_sex, 1))
            when 'M' then 'Male' when 'F' then 'Female' else p_sex end)
   and birth_text_matches(b.place_of_delivery, p_place, null)
   and birth_text_matches(b.registry_code, p_registry, null)
   and birth_text_matches(b.town_of_delivery_location, p_town, null)
   and birth_text_matches(b.district_of_delivery_location, p_distdelivery, null)
   and birth_text_matches(coalesce(nullif(b.district_code, ''), b.normal_normal_district_code), p_district, null)
   and birth_text_matches(b.regional_code, p_region, null)
   and (nullif(p_normal, '') is null or birth_is_normal(b) = p_normal::boolean)
   and (coalesce(nullif(p_agefrom, ''), '0')::int = 0 and coalesce(nullif(p_ageto, ''), '0')::int = 0
        or (case when p_agetype ilike 'mother' then b.m_age
                 else extract(year from age(birth_registration_date(b)::date, b.date_of_birth::date))::int end)
           between coalesce(nullif(p_agefrom, ''), '0')::int and coalesce(nullif(p_ageto, ''), '2147483647')::int)
   and (nullif(p_datefrom, '') is null or birth_registration_date(b)::date >= p_datefrom::timestamp::date)
   and (nullif(p_dateto, '') is null or birth_registration_date(b)::date <= p_dateto::timestamp::date);
$$;
-- save_BirthRegistration_Temp: BirthBusinessLogic.birthCreateRegistration (DataConnector.Save(..., BirthRegistration_Temp,
-- ref key); its save table). Inserts, or updates by key, a temporary registration; returns the key as O_BirthRegistration_ID.
drop function if exists save_birthregistration_temp;
create function save_birthregistration_temp(
    sex text default null, date_of_birth text default null, place_of_delivery text default null,
    district_of_delivery_location text default null, delete_old_record text default null,
    childslastname text default null, fatherlastname text default null, fatherothername text default null,
    fatherothernames3 text default null, fatherothernames4 text default null, father_lastname text default null,
    father_othername text default null, father_othernames3 text default null, father_othernames4 text default null,
    motherextraothername text default null, mother_lastnameextra text default null,
    mothersextralastname text default null, mothersmaidenlastname text default null,
    mothersmaidenothername text default null, mothersmiddlename text default null,
    mothersothernames3 text default null, mothersothernames4 text default null,
    mother_extralastname text default null, mother_extralocation text default null,
    mother_extraothernames text default null, mother_maidenlastname text default null,
    mother_maidenothername text default null, mother_middlename text default null,
    mother_othernames3 text default null, mother_othernames4 text default null, numberseries text default null,
    numberyear text default null, numeric_sequential_code text default null,
    o_birth_registration_data text default null, o_birth_registration_site text default null,
    o_data_loss_code text default null, o_default_option_code text default null,
    o_default_registration_category text default null, o_default_registration_delay_code text default null,
    o_loc_code text default null, o_normal_registration text default null, o_registration_time text default null,
    placeofbirthlinkid text default null, place_of_deliveryother text default null,
    placeofdeliveryothername text default null, place_of_delivery_link text default null,
    social_security_number text default null, residential_region_father text default null,
    residential_region_mother text default null, normal_town_code text default null,
    token_of_district_of_delivery text default null, normal_normal_district_code text default null,
    district_of_residence_father text default null, district_of_residence_mother text default null,
    town_of_registration text default null, id text default null, o_birthregistration_id text default null)
returns setof birthregistration_key language sql as $$
insert into birthregistration_temp as t (birthregistration_id,
    sex, date_of_birth, place_of_delivery, district_of_delivery_location, delete_old_record, childslastname,
    fatherlastname, fatherothername, fatherothernames3, fatherothernames4, father_lastname, father_othername,
    father_othernames3, father_othernames4, motherextraothername, mother_lastnameextra, mothersextralastname,
    mothersmaidenlastname, mothersmaidenothername, mothersmiddlename, mothersothernames3, mothersothernames4,
    mother_extralastname, mother_extralocation, mother_extraothernames, mother_maidenlastname,
    mother_maidenothername, mother_middlename, mother_othernames3, mother_othernames4, numberseries, numberyear,
    numeric_sequential_code, o_birth_registration_data, o_birth_registration_site, o_data_loss_code,
    o_default_option_code, o_default_registration_category, o_default_registration_delay_code, o_loc_code,
    o_normal_registration, o_registration_time, placeofbirthlinkid, place_of_deliveryother,
    placeofdeliveryothername, place_of_delivery_link, social_security_number, residential_region_father,
    residential_region_mother, normal_town_code, token_of_district_of_delivery, normal_normal_district_code,
    district_of_residence_father, district_of_residence_mother, town_of_registration)
values (coalesce(coalesce(nullif(save_birthregistration_temp.o_birthregistration_id,'')::bigint, nullif(save_birthregistration_temp.id,'')::bigint), nextval('birthregistration_id_seq')),
    nullif(save_birthregistration_temp.sex,''), nullif(save_birthregistration_temp.date_of_birth,'')::timestamp,
    nullif(save_birthregistration_temp.place_of_delivery,''),
    nullif(save_birthregistration_temp.district_of_delivery_location,''),
    coalesce(nullif(save_birthregistration_temp.delete_old_record,'')::boolean, false),
    nullif(save_birthregistration_temp.childslastname,''), nullif(save_birthregistration_temp.fatherlastname,''),
    nullif(save_birthregistration_temp.fatherothername,''),
    nullif(save_birthregistration_temp.fatherothernames3,''),
    nullif(save_birthregistration_temp.fatherothernames4,''),
    nullif(save_birthregistration_temp.father_lastname,''),
    nullif(save_birthregistration_temp.father_othername,''),
    nullif(save_birthregistration_temp.father_othernames3,''),
    nullif(save_birthregistration_temp.father_othernames4,''),
    nullif(save_birthregistration_temp.motherextraothername,''),
    nullif(save_birthregistration_temp.mother_lastnameextra,''),
    nullif(save_birthregistration_temp.mothersextralastname,''),
    nullif(save_birthregistration_temp.mothersmaidenlastname,''),
    nullif(save_birthregistration_temp.mothersmaidenothername,''),
    nullif(save_birthregistration_temp.mothersmiddlename,''),
    nullif(save_birthregistration_temp.mothersothernames3,''),
    nullif(save_birthregistration_temp.mothersothernames4,''),
    nullif(save_birthregistration_temp.mother_extralastname,''),
    nullif(save_birthregistration_temp.mother_extralocation,''),
    nullif(save_birthregistration_temp.mother_extraothernames,''),
    nullif(save_birthregistration_temp.mother_maidenlastname,''),
    nullif(save_birthregistration_temp.mother_maidenothername,''),
    nullif(save_birthregistration_temp.mother_middlename,''),
    nullif(save_birthregistration_temp.mother_othernames3,''),
    nullif(save_birthregistration_temp.mother_othernames4,''), nullif(save_birthregistration_temp.numberseries,''),
    nullif(save_birthregistration_temp.numberyear,''),
    nullif(save_birthregistration_temp.numeric_sequential_code,''),
    nullif(save_birthregistration_temp.o_birth_registration_data,''),
    nullif(save_birthregistration_temp.o_birth_registration_site,''),
    nullif(save_birthregistration_temp.o_data_loss_code,''),
    nullif(save_birthregistration_temp.o_default_option_code,''),
    nullif(save_birthregistration_temp.o_default_registration_category,''),
    nullif(save_birthregistration_temp.o_default_registration_delay_code,''),
    nullif(save_birthregistration_temp.o_loc_code,''),
    nullif(save_birthregistration_temp.o_normal_registration,'')::boolean,
    nullif(save_birthregistration_temp.o_registration_time,''),
    nullif(save_birthregistration_temp.placeofbirthlinkid,''),
    nullif(save_birthregistration_temp.place_of_deliveryother,''),
    nullif(save_birthregistration_temp.placeofdeliveryothername,''),
    nullif(save_birthregistration_temp.place_of_delivery_link,''),
    nullif(save_birthregistration_temp.social_security_number,''),
    nullif(save_birthregistration_temp.residential_region_father,''),
    nullif(save_birthregistration_temp.residential_region_mother,''),
    nullif(save_birthregistration_temp.normal_town_code,''),
    nullif(save_birthregistration_temp.token_of_district_of_delivery,''),
    nullif(save_birthregistration_temp.normal_normal_district_code,''),
    nullif(save_birthregistration_temp.district_of_residence_father,''),
    nullif(save_birthregistration_temp.district_of_residence_mother,''),
    nullif(save_birthregistration_temp.town_of_registration,''))
on conflict (birthregistration_id) do update set
    sex = coalesce(nullif(save_birthregistration_temp.sex,''), t.sex),
    date_of_birth = coalesce(nullif(save_birthregistration_temp.date_of_birth,'')::timestamp, t.date_of_birth),
    place_of_delivery = coalesce(nullif(save_birthregistration_temp.place_of_delivery,''), t.place_of_delivery),
    district_of_delivery_location = coalesce(nullif(save_birthregistration_temp.district_of_delivery_location,''), t.district_of_delivery_location),
    delete_old_record = coalesce(nullif(save_birthregistration_temp.delete_old_record,'')::boolean, t.delete_old_record),
    childslastname = coalesce(nullif(save_birthregistration_temp.childslastname,''), t.childslastname),
    fatherlastname = coalesce(nullif(save_birthregistration_temp.fatherlastname,''), t.fatherlastname),
    fatherothername = coalesce(nullif(save_birthregistration_temp.fatherothername,''), t.fatherothername),
    fatherothernames3 = coalesce(nullif(save_birthregistration_temp.fatherothernames3,''), t.fatherothernames3),
    fatherothernames4 = coalesce(nullif(save_birthregistration_temp.fatherothernames4,''), t.fatherothernames4),
    father_lastname = coalesce(nullif(save_birthregistration_temp.father_lastname,''), t.father_lastname),
    father_othername = coalesce(nullif(save_birthregistration_temp.father_othername,''), t.father_othername),
    father_othernames3 = coalesce(nullif(save_birthregistration_temp.father_othernames3,''), t.father_othernames3),
    father_othernames4 = coalesce(nullif(save_birthregistration_temp.father_othernames4,''), t.father_othernames4),
    motherextraothername = coalesce(nullif(save_birthregistration_temp.motherextraothername,''), t.motherextraothername),
    mother_lastnameextra = coalesce(nullif(save_birthregistration_temp.mother_lastnameextra,''), t.mother_lastnameextra),
    mothersextralastname = coalesce(nullif(save_birthregistration_temp.mothersextralastname,''), t.mothersextralastname),
    mothersmaidenlastname = coalesce(nullif(save_birthregistration_temp.mothersmaidenlastname,''), t.mothersmaidenlastname),
    mothersmaidenothername = coalesce(nullif(save_birthregistration_temp.mothersmaidenothername,''), t.mothersmaidenothername),
    mothersmiddlename = coalesce(nullif(save_birthregistration_temp.mothersmiddlename,''), t.mothersmiddlename),
    mothersothernames3 = coalesce(nullif(save_birthregistration_temp.mothersothernames3,''), t.mothersothernames3),
    mothersothernames4 = coalesce(nullif(save_birthregistration_temp.mothersothernames4,''), t.mothersothernames4),
    mother_extralastname = coalesce(nullif(save_birthregistration_temp.mother_extralastname,''), t.mother_extralastname),
    mother_extralocation = coalesce(nullif(save_birthregistration_temp.mother_extralocation,''), t.mother_extralocation),
    mother_extraothernames = coalesce(nullif(save_birthregistration_temp.mother_extraothernames,''), t.mother_extraothernames),
    mother_maidenlastname = coalesce(nullif(save_birthregistration_temp.mother_maidenlastname,''), t.mother_maidenlastname),
    mother_maidenothername = coalesce(nullif(save_birthregistration_temp.mother_maidenothername,''), t.mother_maidenothername),
    mother_middlename = coalesce(nullif(save_birthregistration_temp.mother_middlename,''), t.mother_middlename),
    mother_othernames3 = coalesce(nullif(save_birthregistration_temp.mother_othernames3,''), t.mother_othernames3),
    mother_othernames4 = coalesce(nullif(save_birthregistration_temp.mother_othernames4,''), t.mother_othernames4),
    numberseries = coalesce(nullif(save_birthregistration_temp.numberseries,''), t.numberseries),
    numberyear = coalesce(nullif(save_birthregistration_temp.numberyear,''), t.numberyear),
    numeric_sequential_code = coalesce(nullif(save_birthregistration_temp.numeric_sequential_code,''), t.numeric_sequential_code),
    o_birth_registration_data = coalesce(nullif(save_birthregistration_temp.o_birth_registration_data,''), t.o_birth_registration_data),
    o_birth_registration_site = coalesce(nullif(save_birthregistration_temp.o_birth_registration_site,''), t.o_birth_registration_site),
    o_data_loss_code = coalesce(nullif(save_birthregistration_temp.o_data_loss_code,''), t.o_data_loss_code),
    o_default_option_code = coalesce(nullif(save_birthregistration_temp.o_default_option_code,''), t.o_default_option_code),
    o_default_registration_category = coalesce(nullif(save_birthregistration_temp.o_default_registration_category,''), t.o_default_registration_category),
    o_default_registration_delay_code = coalesce(nullif(save_birthregistration_temp.o_default_registration_delay_code,''), t.o_default_registration_delay_code),
    o_loc_code = coalesce(nullif(save_birthregistration_temp.o_loc_code,''), t.o_loc_code),
    o_normal_registration = coalesce(nullif(save_birthregistration_temp.o_normal_registration,'')::boolean, t.o_normal_registration),
    o_registration_time = coalesce(nullif(save_birthregistration_temp.o_registration_time,''), t.o_registration_time),
    placeofbirthlinkid = coalesce(nullif(save_birthregistration_temp.placeofbirthlinkid,''), t.placeofbirthlinkid),
    place_of_deliveryother = coalesce(nullif(save_birthregistration_temp.place_of_deliveryother,''), t.place_of_deliveryother),
    placeofdeliveryothername = coalesce(nullif(save_birthregistration_temp.placeofdeliveryothername,''), t.placeofdeliveryothername),
    place_of_delivery_link = coalesce(nullif(save_birthregistration_temp.place_of_delivery_link,''), t.place_of_delivery_link),
    social_security_number = coalesce(nullif(save_birthregistration_temp.social_security_number,''), t.social_security_number),
    residential_region_father = coalesce(nullif(save_birthregistration_temp.residential_region_father,''), t.residential_region_father),
    residential_region_mother = coalesce(nullif(save_birthregistration_temp.residential_region_mother,''), t.residential_region_mother),
    normal_town_code = coalesce(nullif(save_birthregistration_temp.normal_town_code,''), t.normal_town_code),
    token_of_district_of_delivery = coalesce(nullif(save_birthregistration_temp.token_of_district_of_delivery,''), t.token_of_district_of_delivery),
    normal_normal_district_code = coalesce(nullif(save_birthregistration_temp.normal_normal_district_code,''), t.normal_normal_district_code),
    district_of_residence_father = coalesce(nullif(save_birthregistration_temp.district_of_residence_father,''), t.district_of_residence_father),
    district_of_residence_mother = coalesce(nullif(save_birthregistration_temp.district_of_residence_mother,''), t.district_of_residence_mother),
    town_of_registration = coalesce(nullif(save_birthregistration_temp.town_of_registration,''), t.town_of_registration)
returning t.birthregistration_id;
$$;

-- SaveBirthRegistration_Extended: Connector.BDParams.AddBRegParams (and DataConnector.Save(..., TableName.BirthRegistration)).
-- Inserts, or updates by key, a permanent registration; returns O_BirthRegistration_ID.
drop function if exists savebirthregistration_extended;
create function savebirthregistration_extended(
    birthregistration_id text default null, mother_id text default null, father_id text default null,
    entryno text default null, entry_number text default null, nid text default null,
    registry_code text default null, serial_number text default null, first_name text default null,
    middle_name text default null, last_name text default null, gender text default null,
    date_of_birth text default null, type_of_birth text default null, place_of_delivery text default null,
    attendant_at_birth text default null, name_of_delivery_location text default null,
    houseno_of_delivery_location text default null, street_of_delivery_location text default null,
    town_of_delivery_location text default null, district_of_delivery_location text default null,
    region_of_delivery_location text default null, informant_name text default null,
    informant_nid text default null, informant_relationship text default null,
    informant_residentialaddress text default null, registrar_name text default null,
    date_of_registration text default null, margin text default null, remark text default null,
    entry_user text default null, deleted text default null, m_mother_id text default null,
    m_nid text default null, m_first_name text default null, m_middle_name text default null,
    m_last_name text default null, m_nationality text default null, m_age text default null,
    m_education_level text default null, m_occupation text default null, m_motherdetails_id text default null,
    m_residence_houseno text default null, m_residence_street text default null,
    m_residence_town_village text default null, m_residence_district text default null,
    m_residence_region text default null, m_total_number_of_childern_born text default null,
    m_total_now_living text default null, m_total_now_dead text default null, m_live_birth_order text default null,
    f_father_id text default null, f_nid text default null, f_first_name text default null,
    f_middle_name text default null, f_last_name text default null, f_age text default null,
    f_education_level text default null, f_occupation text default null, f_nationality text default null,
    f_religion text default null, f_in_gainful_employment text default null, id text default null,
    o_birthregistration_id text default null)
returns setof birthregistration_key language sql as $$
insert into birthregistration as t (birthregistration_id,
    mother_id, father_id, entryno, entry_number, nid, registry_code, serial_number, first_name, middle_name,
    last_name, gender, date_of_birth, type_of_birth, place_of_delivery, attendant_at_birth,
    name_of_delivery_location, houseno_of_delivery_location, street_of_delivery_location,
    town_of_delivery_location, district_of_delivery_location, region_of_delivery_location, informant_name,
    informant_nid, informant_relationship, informant_residentialaddress, registrar_name, date_of_registration,
    margin, remark, entry_user, deleted, m_mother_id, m_nid, m_first_name, m_middle_name, m_last_name,
    m_nationality, m_age, m_education_level, m_occupation, m_motherdetails_id, m_residence_houseno,
    m_residence_street, m_residence_town_village, m_residence_district, m_residence_region,
    m_total_number_of_childern_born, m_total_now_living, m_total_now_dead, m_live_birth_order, f_father_id, f_nid,
    f_first_name, f_middle_name, f_last_name, f_age, f_education_level, f_occupation, f_nationality, f_religion,
    f_in_gainful_employment)
values (coalesce(coalesce(nullif(savebirthregistration_extended.o_birthregistration_id,'')::bigint, nullif(savebirthregistration_extended.birthregistration_id,'')::bigint, nullif(savebirthregistration_extended.id,'')::bigint), nextval('birthregistration_id_seq')),
    nullif(savebirthregistration_extended.mother_id,'')::bigint,
    nullif(savebirthregistration_extended.father_id,'')::bigint, nullif(savebirthregistration_extended.entryno,''),
    nullif(savebirthregistration_extended.entry_number,''), nullif(savebirthregistration_extended.nid,''),
    nullif(savebirthregistration_extended.registry_code,''),
    nullif(savebirthregistration_extended.serial_number,''), nullif(savebirthregistration_extended.first_name,''),
    nullif(savebirthregistration_extended.middle_name,''), nullif(savebirthregistration_extended.last_name,''),
    nullif(savebirthregistration_extended.gender,''),
    nullif(savebirthregistration_extended.date_of_birth,'')::timestamp,
    nullif(savebirthregistration_extended.type_of_birth,''),
    nullif(savebirthregistration_extended.place_of_delivery,''),
    nullif(savebirthregistration_extended.attendant_at_birth,''),
    nullif(savebirthregistration_extended.name_of_delivery_location,''),
    nullif(savebirthregistration_extended.houseno_of_delivery_location,''),
    nullif(savebirthregistration_extended.street_of_delivery_location,''),
    nullif(savebirthregistration_extended.town_of_delivery_location,''),
    nullif(savebirthregistration_extended.district_of_delivery_location,''),
    nullif(savebirthregistration_extended.region_of_delivery_location,''),
    nullif(savebirthregistration_extended.informant_name,''),
    nullif(savebirthregistration_extended.informant_nid,''),
    nullif(savebirthregistration_extended.informant_relationship,''),
    nullif(savebirthregistration_extended.informant_residentialaddress,''),
    nullif(savebirthregistration_extended.registrar_name,''),
    nullif(savebirthregistration_extended.date_of_registration,'')::timestamp,
    nullif(savebirthregistration_extended.margin,''), nullif(savebirthregistration_extended.remark,''),
    nullif(savebirthregistration_extended.entry_user,''),
    coalesce(nullif(savebirthregistration_extended.deleted,'')::boolean, false),
    nullif(savebirthregistration_extended.m_mother_id,'')::bigint, nullif(savebirthregistration_extended.m_nid,''),
    nullif(savebirthregistration_extended.m_first_name,''),
    nullif(savebirthregistration_extended.m_middle_name,''), nullif(savebirthregistration_extended.m_last_name,''),
    nullif(savebirthregistration_extended.m_nationality,''),
    nullif(savebirthregistration_extended.m_age,'')::integer,
    nullif(savebirthregistration_extended.m_education_level,''),
    nullif(savebirthregistration_extended.m_occupation,''),
    nullif(savebirthregistration_extended.m_motherdetails_id,'')::bigint,
    nullif(savebirthregistration_extended.m_residence_houseno,''),
    nullif(savebirthregistration_extended.m_residence_street,''),
    nullif(savebirthregistration_extended.m_residence_town_village,''),
    nullif(savebirthregistration_extended.m_residence_district,''),
    nullif(savebirthregistration_extended.m_residence_region,''),
    nullif(savebirthregistration_extended.m_total_number_of_childern_born,'')::integer,
    nullif(savebirthregistration_extended.m_total_now_living,'')::integer,
    nullif(savebirthregistration_extended.m_total_now_dead,'')::integer,
    nullif(savebirthregistration_extended.m_live_birth_order,'')::integer,
    nullif(savebirthregistration_extended.f_father_id,'')::bigint, nullif(savebirthregistration_extended.f_nid,''),
    nullif(savebirthregistration_extended.f_first_name,''),
    nullif(savebirthregistration_extended.f_middle_name,''), nullif(savebirthregistration_extended.f_last_name,''),
    nullif(savebirthregistration_extended.f_age,'')::integer,
    nullif(savebirthregistration_extended.f_education_level,''),
    nullif(savebirthregistration_extended.f_occupation,''),
    nullif(savebirthregistration_extended.f_nationality,''), nullif(savebirthregistration_extended.f_religion,''),
    nullif(savebirthregistration_extended.f_in_gainful_employment,'')::integer)
on conflict (birthregistration_id) do update set
    mother_id = coalesce(nullif(savebirthregistration_extended.mother_id,'')::bigint, t.mother_id),
    father_id = coalesce(nullif(savebirthregistration_extended.father_id,'')::bigint, t.father_id),
    entryno = coalesce(nullif(savebirthregistration_extended.entryno,''), t.entryno),
    entry_number = coalesce(nullif(savebirthregistration_extended.entry_number,''), t.entry_number),
    nid = coalesce(nullif(savebirthregistration_extended.nid,''), t.nid),
    registry_code = coalesce(nullif(savebirthregistration_extended.registry_code,''), t.registry_code),
    serial_number = coalesce(nullif(savebirthregistration_extended.serial_number,''), t.serial_number),
    first_name = coalesce(nullif(savebirthregistration_extended.first_name,''), t.first_name),
    middle_name = coalesce(nullif(savebirthregistration_extended.middle_name,''), t.middle_name),
    last_name = coalesce(nullif(savebirthregistration_extended.last_name,''), t.last_name),
    gender = coalesce(nullif(savebirthregistration_extended.gender,''), t.gender),
    date_of_birth = coalesce(nullif(savebirthregistration_extended.date_of_birth,'')::timestamp, t.date_of_birth),
    type_of_birth = coalesce(nullif(savebirthregistration_extended.type_of_birth,''), t.type_of_birth),
    place_of_delivery = coalesce(nullif(savebirthregistration_extended.place_of_delivery,''), t.place_of_delivery),
    attendant_at_birth = coalesce(nullif(savebirthregistration_extended.attendant_at_birth,''), t.attendant_at_birth),
    name_of_delivery_location = coalesce(nullif(savebirthregistration_extended.name_of_delivery_location,''), t.name_of_delivery_location),
    houseno_of_delivery_location = coalesce(nullif(savebirthregistration_extended.houseno_of_delivery_location,''), t.houseno_of_delivery_location),
    street_of_delivery_location = coalesce(nullif(savebirthregistration_extended.street_of_delivery_location,''), t.street_of_delivery_location),
    town_of_delivery_location = coalesce(nullif(savebirthregistration_extended.town_of_delivery_location,''), t.town_of_delivery_location),
    district_of_delivery_location = coalesce(nullif(savebirthregistration_extended.district_of_delivery_location,''), t.district_of_delivery_location),
    region_of_delivery_location = coalesce(nullif(savebirthregistration_extended.region_of_delivery_location,''), t.region_of_delivery_location),
    informant_name = coalesce(nullif(savebirthregistration_extended.informant_name,''), t.informant_name),
    informant_nid = coalesce(nullif(savebirthregistration_extended.informant_nid,''), t.informant_nid),
    informant_relationship = coalesce(nullif(savebirthregistration_extended.informant_relationship,''), t.informant_relationship),
    informant_residentialaddress = coalesce(nullif(savebirthregistration_extended.informant_residentialaddress,''), t.informant_residentialaddress),
    registrar_name = coalesce(nullif(savebirthregistration_extended.registrar_name,''), t.registrar_name),
    date_of_registration = coalesce(nullif(savebirthregistration_extended.date_of_registration,'')::timestamp, t.date_of_registration),
    margin = coalesce(nullif(savebirthregistration_extended.margin,''), t.margin),
    remark = coalesce(nullif(savebirthregistration_extended.remark,''), t.remark),
    entry_user = coalesce(nullif(savebirthregistration_extended.entry_user,''), t.entry_user),
    deleted = coalesce(nullif(savebirthregistration_extended.deleted,'')::boolean, t.deleted),
    m_mother_id = coalesce(nullif(savebirthregistration_extended.m_mother_id,'')::bigint, t.m_mother_id),
    m_nid = coalesce(nullif(savebirthregistration_extended.m_nid,''), t.m_nid),
    m_first_name = coalesce(nullif(savebirthregistration_extended.m_first_name,''), t.m_first_name),
    m_middle_name = coalesce(nullif(savebirthregistration_extended.m_middle_name,''), t.m_middle_name),
    m_last_name = coalesce(nullif(savebirthregistration_extended.m_last_name,''), t.m_last_name),
    m_nationality = coalesce(nullif(savebirthregistration_extended.m_nationality,''), t.m_nationality),
    m_age = coalesce(nullif(savebirthregistration_extended.m_age,'')::integer, t.m_age),
    m_education_level = coalesce(nullif(savebirthregistration_extended.m_education_level,''), t.m_education_level),
    m_occupation = coalesce(nullif(savebirthregistration_extended.m_occupation,''), t.m_occupation),
    m_motherdetails_id = coalesce(nullif(savebirthregistration_extended.m_motherdetails_id,'')::bigint, t.m_motherdetails_id),
    m_residence_houseno = coalesce(nullif(savebirthregistration_extended.m_residence_houseno,''), t.m_residence_houseno),
    m_residence_street = coalesce(nullif(savebirthregistration_extended.m_residence_street,''), t.m_residence_street),
    m_residence_town_village = coalesce(nullif(savebirthregistration_extended.m_residence_town_village,''), t.m_residence_town_village),
    m_residence_district = coalesce(nullif(savebirthregistration_extended.m_residence_district,''), t.m_residence_district),
    m_residence_region = coalesce(nullif(savebirthregistration_extended.m_residence_region,''), t.m_residence_region),
    m_total_number_of_childern_born = coalesce(nullif(savebirthregistration_extended.m_total_number_of_childern_born,'')::integer, t.m_total_number_of_childern_born),
    m_total_now_living = coalesce(nullif(savebirthregistration_extended.m_total_now_living,'')::integer, t.m_total_now_living),
    m_total_now_dead = coalesce(nullif(savebirthregistration_extended.m_total_now_dead,'')::integer, t.m_total_now_dead),
    m_live_birth_order = coalesce(nullif(savebirthregistration_extended.m_live_birth_order,'')::integer, t.m_live_birth_order),
    f_father_id = coalesce(nullif(savebirthregistration_extended.f_father_id,'')::bigint, t.f_father_id),
    f_nid = coalesce(nullif(savebirthregistration_extended.f_nid,''), t.f_nid),
    f_first_name = coalesce(nullif(savebirthregistration_extended.f_first_name,''), t.f_first_name),
    f_middle_name = coalesce(nullif(savebirthregistration_extended.f_middle_name,''), t.f_middle_name),
    f_last_name = coalesce(nullif(savebirthregistration_extended.f_last_name,''), t.f_last_name),
    f_age = coalesce(nullif(savebirthregistration_extended.f_age,'')::integer, t.f_age),
    f_education_level = coalesce(nullif(savebirthregistration_extended.f_education_level,''), t.f_education_level),
    f_occupation = coalesce(nullif(savebirthregistration_extended.f_occupation,''), t.f_occupation),
    f_nationality = coalesce(nullif(savebirthregistration_extended.f_nationality,''), t.f_nationality),
    f_religion = coalesce(nullif(savebirthregistration_extended.f_religion,''), t.f_religion),
    f_in_gainful_employment = coalesce(nullif(savebirthregistration_extended.f_in_gainful_employment,'')::integer, t.f_in_gainful_employment)
returning t.birthregistration_id;
$$;

-- SaveBirthRegistration: the tagged delete (BirthBusinessLogic.birthTaggedDelete) sends back
-- the row SelectBirthRegistration returned with its flag set; stored by its key (values passed replace stored ones).
drop function if exists savebirthregistration;
create function savebirthregistration(
    birthregistration_id text default null, mother_id text default null, father_id text default null,
    nid text default null, registry_code text default null, serial_number text default null,
    first_name text default null, middle_name text default null, last_name text default null,
    gender text default null, sex text default null, date_of_birth text default null,
    type_of_birth text default null, place_of_delivery text default null, attendant_at_birth text default null,
    name_of_delivery_location text default null, houseno_of_delivery_location text default null,
    street_of_delivery_location text default null, town_of_delivery_location text default null,
    district_of_delivery_location text default null, region_of_delivery_location text default null,
    informant_name text default null, informant_nid text default null, informant_relationship text default null,
    informant_residentialaddress text default null, registrar_name text default null,
    date_of_registration text default null, margin text default null, entry_date text default null,
    entry_user text default null, deleted text default null, isdeleted text default null,
    delete_old_record text default null, childslastname text default null, fatherlastname text default null,
    fatherothername text default null, fatherothernames3 text default null, fatherothernames4 text default null,
    father_lastname text default null, father_othername text default null, father_othernames3 text default null,
    father_othernames4 text default null, motherextraothername text default null,
    mother_lastnameextra text default null, mothersextralastname text default null,
    mothersmaidenlastname text default null, mothersmaidenothername text default null,
    mothersmiddlename text default null, mothersothernames3 text default null,
    mothersothernames4 text default null, mother_extralastname text default null,
    mother_extralocation text default null, mother_extraothernames text default null,
    mother_maidenlastname text default null, mother_maidenothername text default null,
    mother_middlename text default null, mother_othernames3 text default null,
    mother_othernames4 text default null, numberseries text default null, numberyear text default null,
    numeric_sequential_code text default null, o_birth_registration_data text default null,
    o_birth_registration_site text default null, o_data_loss_code text default null,
    o_default_option_code text default null, o_default_registration_category text default null,
    o_default_registration_delay_code text default null, o_loc_code text default null,
    o_normal_registration text default null, o_registration_time text default null,
    placeofbirthlinkid text default null, place_of_deliveryother text default null,
    placeofdeliveryothername text default null, place_of_delivery_link text default null,
    social_security_number text default null, residential_region_father text default null,
    residential_region_mother text default null, normal_town_code text default null,
    token_of_district_of_delivery text default null, normal_normal_district_code text default null,
    district_of_residence_father text default null, district_of_residence_mother text default null,
    town_of_registration text default null, id text default null, o_birthregistration_id text default null)
returns setof birthregistration_key language sql as $$
insert into birthregistration as t (birthregistration_id,
    mother_id, father_id, nid, registry_code, serial_number, first_name, middle_name, last_name, gender, sex,
    date_of_birth, type_of_birth, place_of_delivery, attendant_at_birth, name_of_delivery_location,
    houseno_of_delivery_location, street_of_delivery_location, town_of_delivery_location,
    district_of_delivery_location, region_of_delivery_location, informant_name, informant_nid,
    informant_relationship, informant_residentialaddress, registrar_name, date_of_registration, margin, entry_date,
    entry_user, deleted, isdeleted, delete_old_record, childslastname, fatherlastname, fatherothername,
    fatherothernames3, fatherothernames4, father_lastname, father_othername, father_othernames3,
    father_othernames4, motherextraothername, mother_lastnameextra, mothersextralastname, mothersmaidenlastname,
    mothersmaidenothername, mothersmiddlename, mothersothernames3, mothersothernames4, mother_extralastname,
    mother_extralocation, mother_extraothernames, mother_maidenlastname, mother_maidenothername, mother_middlename,
    mother_othernames3, mother_othernames4, numberseries, numberyear, numeric_sequential_code,
    o_birth_registration_data, o_birth_registration_site, o_data_loss_code, o_default_option_code,
    o_default_registration_category, o_default_registration_delay_code, o_loc_code, o_normal_registration,
    o_registration_time, placeofbirthlinkid, place_of_deliveryother, placeofdeliveryothername,
    place_of_delivery_link, social_security_number, residential_region_father, residential_region_mother,
    normal_town_code, token_of_district_of_delivery, normal_normal_district_code, district_of_residence_father,
    district_of_residence_mother, town_of_registration)
values (coalesce(coalesce(nullif(savebirthregistration.o_birthregistration_id,'')::bigint, nullif(savebirthregistration.birthregistration_id,'')::bigint, nullif(savebirthregistration.id,'')::bigint), nextval('birthregistration_id_seq')),
    nullif(savebirthregistration.mother_id,'')::bigint, nullif(savebirthregistration.father_id,'')::bigint,
    nullif(savebirthregistration.nid,''), nullif(savebirthregistration.registry_code,''),
    nullif(savebirthregistration.serial_number,''), nullif(savebirthregistration.first_name,''),
    nullif(savebirthregistration.middle_name,''), nullif(savebirthregistration.last_name,''),
    nullif(savebirthregistration.gender,''), nullif(savebirthregistration.sex,''),
    nullif(savebirthregistration.date_of_birth,'')::timestamp, nullif(savebirthregistration.type_of_birth,''),
    nullif(savebirthregistration.place_of_delivery,''), nullif(savebirthregistration.attendant_at_birth,''),
    nullif(savebirthregistration.name_of_delivery_location,''),
    nullif(savebirthregistration.houseno_of_delivery_location,''),
    nullif(savebirthregistration.street_of_delivery_location,''),
    nullif(savebirthregistration.town_of_delivery_location,''),
    nullif(savebirthregistration.district_of_delivery_location,''),
    nullif(savebirthregistration.region_of_delivery_location,''), nullif(savebirthregistration.informant_name,''),
    nullif(savebirthregistration.informant_nid,''), nullif(savebirthregistration.informant_relationship,''),
    nullif(savebirthregistration.informant_residentialaddress,''), nullif(savebirthregistration.registrar_name,''),
    nullif(savebirthregistration.date_of_registration,'')::timestamp, nullif(savebirthregistration.margin,''),
    coalesce(nullif(savebirthregistration.entry_date,'')::timestamp, now()::timestamp),
    nullif(savebirthregistration.entry_user,''),
    coalesce(nullif(savebirthregistration.deleted,'')::boolean, false),
    coalesce(nullif(savebirthregistration.isdeleted,'')::boolean, false),
    coalesce(nullif(savebirthregistration.delete_old_record,'')::boolean, false),
    nullif(savebirthregistration.childslastname,''), nullif(savebirthregistration.fatherlastname,''),
    nullif(savebirthregistration.fatherothername,''), nullif(savebirthregistration.fatherothernames3,''),
    nullif(savebirthregistration.fatherothernames4,''), nullif(savebirthregistration.father_lastname,''),
    nullif(savebirthregistration.father_othername,''), nullif(savebirthregistration.father_othernames3,''),
    nullif(savebirthregistration.father_othernames4,''), nullif(savebirthregistration.motherextraothername,''),
    nullif(savebirthregistration.mother_lastnameextra,''), nullif(savebirthregistration.mothersextralastname,''),
    nullif(savebirthregistration.mothersmaidenlastname,''),
    nullif(savebirthregistration.mothersmaidenothername,''), nullif(savebirthregistration.mothersmiddlename,''),
    nullif(savebirthregistration.mothersothernames3,''), nullif(savebirthregistration.mothersothernames4,''),
    nullif(savebirthregistration.mother_extralastname,''), nullif(savebirthregistration.mother_extralocation,''),
    nullif(savebirthregistration.mother_extraothernames,''),
    nullif(savebirthregistration.mother_maidenlastname,''),
    nullif(savebirthregistration.mother_maidenothername,''), nullif(savebirthregistration.mother_middlename,''),
    nullif(savebirthregistration.mother_othernames3,''), nullif(savebirthregistration.mother_othernames4,''),
    nullif(savebirthregistration.numberseries,''), nullif(savebirthregistration.numberyear,''),
    nullif(savebirthregistration.numeric_sequential_code,''),
    nullif(savebirthregistration.o_birth_registration_data,''),
    nullif(savebirthregistration.o_birth_registration_site,''), nullif(savebirthregistration.o_data_loss_code,''),
    nullif(savebirthregistration.o_default_option_code,''),
    nullif(savebirthregistration.o_default_registration_category,''),
    nullif(savebirthregistration.o_default_registration_delay_code,''),
    nullif(savebirthregistration.o_loc_code,''), nullif(savebirthregistration.o_normal_registration,'')::boolean,
    nullif(savebirthregistration.o_registration_time,''), nullif(savebirthregistration.placeofbirthlinkid,''),
    nullif(savebirthregistration.place_of_deliveryother,''),
    nullif(savebirthregistration.placeofdeliveryothername,''),
    nullif(savebirthregistration.place_of_delivery_link,''),
    nullif(savebirthregistration.social_security_number,''),
    nullif(savebirthregistration.residential_region_father,''),
    nullif(savebirthregistration.residential_region_mother,''), nullif(savebirthregistration.normal_town_code,''),
    nullif(savebirthregistration.token_of_district_of_delivery,''),
    nullif(savebirthregistration.normal_normal_district_code,''),
    nullif(savebirthregistration.district_of_residence_father,''),
    nullif(savebirthregistration.district_of_residence_mother,''),
    nullif(savebirthregistration.town_of_registration,''))
on conflict (birthregistration_id) do update set
    mother_id = coalesce(nullif(savebirthregistration.mother_id,'')::bigint, t.mother_id),
    father_id = coalesce(nullif(savebirthregistration.father_id,'')::bigint, t.father_id),
    nid = coalesce(nullif(savebirthregistration.nid,''), t.nid),
    registry_code = coalesce(nullif(savebirthregistration.registry_code,''), t.registry_code),
    serial_number = coalesce(nullif(savebirthregistration.serial_number,''), t.serial_number),
    first_name = coalesce(nullif(savebirthregistration.first_name,''), t.first_name),
    middle_name = coalesce(nullif(savebirthregistration.middle_name,''), t.middle_name),
    last_name = coalesce(nullif(savebirthregistration.last_name,''), t.last_name),
    gender = coalesce(nullif(savebirthregistration.gender,''), t.gender),
    sex = coalesce(nullif(savebirthregistration.sex,''), t.sex),
    date_of_birth = coalesce(nullif(savebirthregistration.date_of_birth,'')::timestamp, t.date_of_birth),
    type_of_birth = coalesce(nullif(savebirthregistration.type_of_birth,''), t.type_of_birth),
    place_of_delivery = coalesce(nullif(savebirthregistration.place_of_delivery,''), t.place_of_delivery),
    attendant_at_birth = coalesce(nullif(savebirthregistration.attendant_at_birth,''), t.attendant_at_birth),
    name_of_delivery_location = coalesce(nullif(savebirthregistration.name_of_delivery_location,''), t.name_of_delivery_location),
    houseno_of_delivery_location = coalesce(nullif(savebirthregistration.houseno_of_delivery_location,''), t.houseno_of_delivery_location),
    street_of_delivery_location = coalesce(nullif(savebirthregistration.street_of_delivery_location,''), t.street_of_delivery_location),
    town_of_delivery_location = coalesce(nullif(savebirthregistration.town_of_delivery_location,''), t.town_of_delivery_location),
    district_of_delivery_location = coalesce(nullif(savebirthregistration.district_of_delivery_location,''), t.district_of_delivery_location),
    region_of_delivery_location = coalesce(nullif(savebirthregistration.region_of_delivery_location,''), t.region_of_delivery_location),
    informant_name = coalesce(nullif(savebirthregistration.informant_name,''), t.informant_name),
    informant_nid = coalesce(nullif(savebirthregistration.informant_nid,''), t.informant_nid),
    informant_relationship = coalesce(nullif(savebirthregistration.informant_relationship,''), t.informant_relationship),
    informant_residentialaddress = coalesce(nullif(savebirthregistration.informant_residentialaddress,''), t.informant_residentialaddress),
    registrar_name = coalesce(nullif(savebirthregistration.registrar_name,''), t.registrar_name),
    date_of_registration = coalesce(nullif(savebirthregistration.date_of_registration,'')::timestamp, t.date_of_registration),
    margin = coalesce(nullif(savebirthregistration.margin,''), t.margin),
    entry_date = coalesce(nullif(savebirthregistration.entry_date,'')::timestamp, t.entry_date),
    entry_user = coalesce(nullif(savebirthregistration.entry_user,''), t.entry_user),
    deleted = coalesce(nullif(savebirthregistration.deleted,'')::boolean, t.deleted),
    isdeleted = coalesce(nullif(savebirthregistration.isdeleted,'')::boolean, t.isdeleted),
    delete_old_record = coalesce(nullif(savebirthregistration.delete_old_record,'')::boolean, t.delete_old_record),
    childslastname = coalesce(nullif(savebirthregistration.childslastname,''), t.childslastname),
    fatherlastname = coalesce(nullif(savebirthregistration.fatherlastname,''), t.fatherlastname),
    fatherothername = coalesce(nullif(savebirthregistration.fatherothername,''), t.fatherothername),
    fatherothernames3 = coalesce(nullif(savebirthregistration.fatherothernames3,''), t.fatherothernames3),
    fatherothernames4 = coalesce(nullif(savebirthregistration.fatherothernames4,''), t.fatherothernames4),
    father_lastname = coalesce(nullif(savebirthregistration.father_lastname,''), t.father_lastname),
    father_othername = coalesce(nullif(savebirthregistration.father_othername,''), t.father_othername),
    father_othernames3 = coalesce(nullif(savebirthregistration.father_othernames3,''), t.father_othernames3),
    father_othernames4 = coalesce(nullif(savebirthregistration.father_othernames4,''), t.father_othernames4),
    motherextraothername = coalesce(nullif(savebirthregistration.motherextraothername,''), t.motherextraothername),
    mother_lastnameextra = coalesce(nullif(savebirthregistration.mother_lastnameextra,''), t.mother_lastnameextra),
    mothersextralastname = coalesce(nullif(savebirthregistration.mothersextralastname,''), t.mothersextralastname),
    mothersmaidenlastname = coalesce(nullif(savebirthregistration.mothersmaidenlastname,''), t.mothersmaidenlastname),
    mothersmaidenothername = coalesce(nullif(savebirthregistration.mothersmaidenothername,''), t.mothersmaidenothername),
    mothersmiddlename = coalesce(nullif(savebirthregistration.mothersmiddlename,''), t.mothersmiddlename),
    mothersothernames3 = coalesce(nullif(savebirthregistration.mothersothernames3,''), t.mothersothernames3),
    mothersothernames4 = coalesce(nullif(savebirthregistration.mothersothernames4,''), t.mothersothernames4),
    mother_extralastname = coalesce(nullif(savebirthregistration.mother_extralastname,''), t.mother_extralastname),
    mother_extralocation = coalesce(nullif(savebirthregistration.mother_extralocation,''), t.mother_extralocation),
    mother_extraothernames = coalesce(nullif(savebirthregistration.mother_extraothernames,''), t.mother_extraothernames),
    mother_maidenlastname = coalesce(nullif(savebirthregistration.mother_maidenlastname,''), t.mother_maidenlastname),
    mother_maidenothername = coalesce(nullif(savebirthregistration.mother_maidenothername,''), t.mother_maidenothername),
    mother_middlename = coalesce(nullif(savebirthregistration.mother_middlename,''), t.mother_middlename),
    mother_othernames3 = coalesce(nullif(savebirthregistration.mother_othernames3,''), t.mother_othernames3),
    mother_othernames4 = coalesce(nullif(savebirthregistration.mother_othernames4,''), t.mother_othernames4),
    numberseries = coalesce(nullif(savebirthregistration.numberseries,''), t.numberseries),
    numberyear = coalesce(nullif(savebirthregistration.numberyear,''), t.numberyear),
    numeric_sequential_code = coalesce(nullif(savebirthregistration.numeric_sequential_code,''), t.numeric_sequential_code),
    o_birth_registration_data = coalesce(nullif(savebirthregistration.o_birth_registration_data,''), t.o_birth_registration_data),
    o_birth_registration_site = coalesce(nullif(savebirthregistration.o_birth_registration_site,''), t.o_birth_registration_site),
    o_data_loss_code = coalesce(nullif(savebirthregistration.o_data_loss_code,''), t.o_data_loss_code),
    o_default_option_code = coalesce(nullif(savebirthregistration.o_default_option_code,''), t.o_default_option_code),
    o_default_registration_category = coalesce(nullif(savebirthregistration.o_default_registration_category,''), t.o_default_registration_category),
    o_default_registration_delay_code = coalesce(nullif(savebirthregistration.o_default_registration_delay_code,''), t.o_default_registration_delay_code),
    o_loc_code = coalesce(nullif(savebirthregistration.o_loc_code,''), t.o_loc_code),
    o_normal_registration = coalesce(nullif(savebirthregistration.o_normal_registration,'')::boolean, t.o_normal_registration),
    o_registration_time = coalesce(nullif(savebirthregistration.o_registration_time,''), t.o_registration_time),
    placeofbirthlinkid = coalesce(nullif(savebirthregistration.placeofbirthlinkid,''), t.placeofbirthlinkid),
    place_of_deliveryother = coalesce(nullif(savebirthregistration.place_of_deliveryother,''), t.place_of_deliveryother),
    placeofdeliveryothername = coalesce(nullif(savebirthregistration.placeofdeliveryothername,''), t.placeofdeliveryothername),
    place_of_delivery_link = coalesce(nullif(savebirthregistration.place_of_delivery_link,''), t.place_of_delivery_link),
    social_security_number = coalesce(nullif(savebirthregistration.social_security_number,''), t.social_security_number),
    residential_region_father = coalesce(nullif(savebirthregistration.residential_region_father,''), t.residential_region_father),
    residential_region_mother = coalesce(nullif(savebirthregistration.residential_region_mother,''), t.residential_region_mother),
    normal_town_code = coalesce(nullif(savebirthregistration.normal_town_code,''), t.normal_town_code),
    token_of_district_of_delivery = coalesce(nullif(savebirthregistration.token_of_district_of_delivery,''), t.token_of_district_of_delivery),
    normal_normal_district_code = coalesce(nullif(savebirthregistration.normal_normal_district_code,''), t.normal_normal_district_code),
    district_of_residence_father = coalesce(nullif(savebirthregistration.district_of_residence_father,''), t.district_of_residence_father),
    district_of_residence_mother = coalesce(nullif(savebirthregistration.district_of_residence_mother,''), t.district_of_residence_mother),
    town_of_registration = coalesce(nullif(savebirthregistration.town_of_registration,''), t.town_of_registration)
returning t.birthregistration_id;
$$;

-- Save_BirthRegistration_Extended: BirthBusinessLogic.birthUpdate (DataConnector.Update, TableName.BirthRegistration; its
-- update table). Changes the permanent registration whose key is ID: every value passed replaces the stored one.
drop function if exists save_birthregistration_extended;
create function save_birthregistration_extended(
    sex text default null, date_of_birth text default null, place_of_delivery text default null,
    district_of_delivery_location text default null, delete_old_record text default null,
    childslastname text default null, fatherlastname text default null, fatherothername text default null,
    fatherothernames3 text default null, fatherothernames4 text default null, father_lastname text default null,
    father_othername text default null, father_othernames3 text default null, father_othernames4 text default null,
    motherextraothername text default null, mother_lastnameextra text default null,
    mothersextralastname text default null, mothersmaidenlastname text default null,
    mothersmaidenothername text default null, mothersmiddlename text default null,
    mothersothernames3 text default null, mothersothernames4 text default null,
    mother_extralastname text default null, mother_extralocation text default null,
    mother_extraothernames text default null, mother_maidenlastname text default null,
    mother_maidenothername text default null, mother_middlename text default null,
    mother_othernames3 text default null, mother_othernames4 text default null, numberseries text default null,
    numberyear text default null, numeric_sequential_code text default null,
    o_birth_registration_data text default null, o_birth_registration_site text default null,
    o_data_loss_code text default null, o_default_option_code text default null,
    o_default_registration_category text default null, o_default_registration_delay_code text default null,
    o_loc_code text default null, o_normal_registration text default null, o_registration_time text default null,
    placeofbirthlinkid text default null, place_of_deliveryother text default null,
    placeofdeliveryothername text default null, place_of_delivery_link text default null,
    social_security_number text default null, residential_region_father text default null,
    residential_region_mother text default null, normal_town_code text default null,
    token_of_district_of_delivery text default null, normal_normal_district_code text default null,
    district_of_residence_father text default null, district_of_residence_mother text default null,
    town_of_registration text default null, id text default null)
returns setof birthregistration_key language sql as $$
update birthregistration as t set
    sex = coalesce(nullif(save_birthregistration_extended.sex,''), t.sex),
    date_of_birth = coalesce(nullif(save_birthregistration_extended.date_of_birth,'')::timestamp, t.date_of_birth),
    place_of_delivery = coalesce(nullif(save_birthregistration_extended.place_of_delivery,''), t.place_of_delivery),
    district_of_delivery_location = coalesce(nullif(save_birthregistration_extended.district_of_delivery_location,''), t.district_of_delivery_location),
    delete_old_record = coalesce(nullif(save_birthregistration_extended.delete_old_record,'')::boolean, t.delete_old_record),
    childslastname = coalesce(nullif(save_birthregistration_extended.childslastname,''), t.childslastname),
    fatherlastname = coalesce(nullif(save_birthregistration_extended.fatherlastname,''), t.fatherlastname),
    fatherothername = coalesce(nullif(save_birthregistration_extended.fatherothername,''), t.fatherothername),
    fatherothernames3 = coalesce(nullif(save_birthregistration_extended.fatherothernames3,''), t.fatherothernames3),
    fatherothernames4 = coalesce(nullif(save_birthregistration_extended.fatherothernames4,''), t.fatherothernames4),
    father_lastname = coalesce(nullif(save_birthregistration_extended.father_lastname,''), t.father_lastname),
    father_othername = coalesce(nullif(save_birthregistration_extended.father_othername,''), t.father_othername),
    father_othernames3 = coalesce(nullif(save_birthregistration_extended.father_othernames3,''), t.father_othernames3),
    father_othernames4 = coalesce(nullif(save_birthregistration_extended.father_othernames4,''), t.father_othernames4),
    motherextraothername = coalesce(nullif(save_birthregistration_extended.motherextraothername,''), t.motherextraothername),
    mother_lastnameextra = coalesce(nullif(save_birthregistration_extended.mother_lastnameextra,''), t.mother_lastnameextra),
    mothersextralastname = coalesce(nullif(save_birthregistration_extended.mothersextralastname,''), t.mothersextralastname),
    mothersmaidenlastname = coalesce(nullif(save_birthregistration_extended.mothersmaidenlastname,''), t.mothersmaidenlastname),
    mothersmaidenothername = coalesce(nullif(save_birthregistration_extended.mothersmaidenothername,''), t.mothersmaidenothername),
    mothersmiddlename = coalesce(nullif(save_birthregistration_extended.mothersmiddlename,''), t.mothersmiddlename),
    mothersothernames3 = coalesce(nullif(save_birthregistration_extended.mothersothernames3,''), t.mothersothernames3),
    mothersothernames4 = coalesce(nullif(save_birthregistration_extended.mothersothernames4,''), t.mothersothernames4),
    mother_extralastname = coalesce(nullif(save_birthregistration_extended.mother_extralastname,''), t.mother_extralastname),
    mother_extralocation = coalesce(nullif(save_birthregistration_extended.mother_extralocation,''), t.mother_extralocation),
    mother_extraothernames = coalesce(nullif(save_birthregistration_extended.mother_extraothernames,''), t.mother_extraothernames),
    mother_maidenlastname = coalesce(nullif(save_birthregistration_extended.mother_maidenlastname,''), t.mother_maidenlastname),
    mother_maidenothername = coalesce(nullif(save_birthregistration_extended.mother_maidenothername,''), t.mother_maidenothername),
    mother_middlename = coalesce(nullif(save_birthregistration_extended.mother_middlename,''), t.mother_middlename),
    mother_othernames3 = coalesce(nullif(save_birthregistration_extended.mother_othernames3,''), t.mother_othernames3),
    mother_othernames4 = coalesce(nullif(save_birthregistration_extended.mother_othernames4,''), t.mother_othernames4),
    numberseries = coalesce(nullif(save_birthregistration_extended.numberseries,''), t.numberseries),
    numberyear = coalesce(nullif(save_birthregistration_extended.numberyear,''), t.numberyear),
    numeric_sequential_code = coalesce(nullif(save_birthregistration_extended.numeric_sequential_code,''), t.numeric_sequential_code),
    o_birth_registration_data = coalesce(nullif(save_birthregistration_extended.o_birth_registration_data,''), t.o_birth_registration_data),
    o_birth_registration_site = coalesce(nullif(save_birthregistration_extended.o_birth_registration_site,''), t.o_birth_registration_site),
    o_data_loss_code = coalesce(nullif(save_birthregistration_extended.o_data_loss_code,''), t.o_data_loss_code),
    o_default_option_code = coalesce(nullif(save_birthregistration_extended.o_default_option_code,''), t.o_default_option_code),
    o_default_registration_category = coalesce(nullif(save_birthregistration_extended.o_default_registration_category,''), t.o_default_registration_category),
    o_default_registration_delay_code = coalesce(nullif(save_birthregistration_extended.o_default_registration_delay_code,''), t.o_default_registration_delay_code),
    o_loc_code = coalesce(nullif(save_birthregistration_extended.o_loc_code,''), t.o_loc_code),
    o_normal_registration = coalesce(nullif(save_birthregistration_extended.o_normal_registration,'')::boolean, t.o_normal_registration),
    o_registration_time = coalesce(nullif(save_birthregistration_extended.o_registration_time,''), t.o_registration_time),
    placeofbirthlinkid = coalesce(nullif(save_birthregistration_extended.placeofbirthlinkid,''), t.placeofbirthlinkid),
    place_of_deliveryother = coalesce(nullif(save_birthregistration_extended.place_of_deliveryother,''), t.place_of_deliveryother),
    placeofdeliveryothername = coalesce(nullif(save_birthregistration_extended.placeofdeliveryothername,''), t.placeofdeliveryothername),
    place_of_delivery_link = coalesce(nullif(save_birthregistration_extended.place_of_delivery_link,''), t.place_of_delivery_link),
    social_security_number = coalesce(nullif(save_birthregistration_extended.social_security_number,''), t.social_security_number),
    residential_region_father = coalesce(nullif(save_birthregistration_extended.residential_region_father,''), t.residential_region_father),
    residential_region_mother = coalesce(nullif(save_birthregistration_extended.residential_region_mother,''), t.residential_region_mother),
    normal_town_code = coalesce(nullif(save_birthregistration_extended.normal_town_code,''), t.normal_town_code),
    token_of_district_of_delivery = coalesce(nullif(save_birthregistration_extended.token_of_district_of_delivery,''), t.token_of_district_of_delivery),
    normal_normal_district_code = coalesce(nullif(save_birthregistration_extended.normal_normal_district_code,''), t.normal_normal_district_code),
    district_of_residence_father = coalesce(nullif(save_birthregistration_extended.district_of_residence_father,''), t.district_of_residence_father),
    district_of_residence_mother = coalesce(nullif(save_birthregistration_extended.district_of_residence_mother,''), t.district_of_residence_mother),
    town_of_registration = coalesce(nullif(save_birthregistration_extended.town_of_registration,''), t.town_of_registration)
where t.birthregistration_id = coalesce(nullif(save_birthregistration_extended.id,'')::bigint)
returning t.birthregistration_id;
$$;

-- SelectBirthRegistration: permanent registrations matching every non-empty value passed (key in KeyBeingQueried, ID
-- or BirthRegistration_ID); tagged rows are left out. Returns the columns SaveBirthRegistration takes back
-- (Entry_Date, IsDeleted and Delete_Old_Record included, no O_BirthRegistration_ID).
drop function if exists selectbirthregistration;
create function selectbirthregistration(
    birthregistration_id text default null, keybeingqueried text default null, id text default null,
    date_of_birth text default null, date_of_registration text default null, deleted text default null,
    usewildcards text default null, mother_id text default null, father_id text default null,
    attendant_at_birth text default null, district_of_delivery_location text default null,
    entry_user text default null, nid text default null, first_name text default null, gender text default null,
    houseno_of_delivery_location text default null, informant_name text default null,
    informant_relationship text default null, informant_residentialaddress text default null,
    informant_nid text default null, last_name text default null, margin text default null,
    middle_name text default null, name_of_delivery_location text default null,
    place_of_delivery text default null, region_of_delivery_location text default null,
    registrar_name text default null, registry_code text default null, serial_number text default null,
    street_of_delivery_location text default null, town_of_delivery_location text default null,
    type_of_birth text default null)
returns table(
    birthregistration_id bigint, mother_id bigint, father_id bigint, nid text, registry_code text,
    serial_number text, first_name text, middle_name text, last_name text, gender text, sex text,
    date_of_birth timestamp, type_of_birth text, place_of_delivery text, attendant_at_birth text,
    name_of_delivery_location text, houseno_of_delivery_location text, street_of_delivery_location text,
    town_of_delivery_location text, district_of_delivery_location text, region_of_delivery_location text,
    informant_name text, informant_nid text, informant_relationship text, informant_residentialaddress text,
    registrar_name text, date_of_registration timestamp, margin text, entry_date timestamp, entry_user text,
    deleted boolean, isdeleted boolean, delete_old_record boolean, childslastname text, fatherlastname text,
    fatherothername text, fatherothernames3 text, fatherothernames4 text, father_lastname text,
    father_othername text, father_othernames3 text, father_othernames4 text, motherextraothername text,
    mother_lastnameextra text, mothersextralastname text, mothersmaidenlastname text, mothersmaidenothername text,
    mothersmiddlename text, mothersothernames3 text, mothersothernames4 text, mother_extralastname text,
    mother_extralocation text, mother_extraothernames text, mother_maidenlastname text,
    mother_maidenothername text, mother_middlename text, mother_othernames3 text, mother_othernames4 text,
    numberseries text, numberyear text, numeric_sequential_code text, o_birth_registration_data text,
    o_birth_registration_site text, o_data_loss_code text, o_default_option_code text,
    o_default_registration_category text, o_default_registration_delay_code text, o_loc_code text,
    o_normal_registration boolean, o_registration_time text, placeofbirthlinkid text, place_of_deliveryother text,
    placeofdeliveryothername text, place_of_delivery_link text, social_security_number text,
    residential_region_father text, residential_region_mother text, normal_town_code text,
    token_of_district_of_delivery text, normal_normal_district_code text, district_of_residence_father text,
    district_of_residence_mother text, town_of_registration text)
language sql stable as $$
select b.birthregistration_id, b.mother_id, b.father_id, b.nid, b.registry_code, b.serial_number, b.first_name,
    b.middle_name, b.last_name, b.gender, b.sex, b.date_of_birth, b.type_of_birth, b.place_of_delivery,
    b.attendant_at_birth, b.name_of_delivery_location, b.houseno_of_delivery_location,
    b.street_of_delivery_location, b.town_of_delivery_location, b.district_of_delivery_location,
    b.region_of_delivery_location, b.informant_name, b.informant_nid, b.informant_relationship,
    b.informant_residentialaddress, b.registrar_name, b.date_of_registration, b.margin, b.entry_date, b.entry_user,
    b.deleted, b.isdeleted, b.delete_old_record, b.childslastname, b.fatherlastname, b.fatherothername,
    b.fatherothernames3, b.fatherothernames4, b.father_lastname, b.father_othername, b.father_othernames3,
    b.father_othernames4, b.motherextraothername, b.mother_lastnameextra, b.mothersextralastname,
    b.mothersmaidenlastname, b.mothersmaidenothername, b.mothersmiddlename, b.mothersothernames3,
    b.mothersothernames4, b.mother_extralastname, b.mother_extralocation, b.mother_extraothernames,
    b.mother_maidenlastname, b.mother_maidenothername, b.mother_middlename, b.mother_othernames3,
    b.mother_othernames4, b.numberseries, b.numberyear, b.numeric_sequential_code, b.o_birth_registration_data,
    b.o_birth_registration_site, b.o_data_loss_code, b.o_default_option_code, b.o_default_registration_category,
    b.o_default_registration_delay_code, b.o_loc_code, b.o_normal_registration, b.o_registration_time,
    b.placeofbirthlinkid, b.place_of_deliveryother, b.placeofdeliveryothername, b.place_of_delivery_link,
    b.social_security_number, b.residential_region_father, b.residential_region_mother, b.normal_town_code,
    b.token_of_district_of_delivery, b.normal_normal_district_code, b.district_of_residence_father,
    b.district_of_residence_mother, b.town_of_registration
from birthregistration b
where not (b.deleted or b.isdeleted or b.delete_old_record)
  and (coalesce(nullif(selectbirthregistration.keybeingqueried,'')::bigint, nullif(selectbirthregistration.id,'')::bigint, nullif(selectbirthregistration.birthregistration_id,'')::bigint) is null or b.birthregistration_id = coalesce(nullif(selectbirthregistration.keybeingqueried,'')::bigint, nullif(selectbirthregistration.id,'')::bigint, nullif(selectbirthregistration.birthregistration_id,'')::bigint))
  and (nullif(selectbirthregistration.mother_id,'') is null or b.mother_id = selectbirthregistration.mother_id::bigint)
  and (nullif(selectbirthregistration.father_id,'') is null or b.father_id = selectbirthregistration.father_id::bigint)
  and (nullif(selectbirthregistration.date_of_birth,'') is null or b.date_of_birth::date = selectbirthregistration.date_of_birth::timestamp::date)
  and (nullif(selectbirthregistration.date_of_registration,'') is null or b.date_of_registration::date = selectbirthregistration.date_of_registration::timestamp::date)
  and birth_text_matches(b.attendant_at_birth, selectbirthregistration.attendant_at_birth, selectbirthregistration.usewildcards)
  and birth_text_matches(b.district_of_delivery_location, selectbirthregistration.district_of_delivery_location, selectbirthregistration.usewildcards)
  and birth_text_matches(b.entry_user, selectbirthregistration.entry_user, selectbirthregistration.usewildcards)
  and birth_text_matches(b.nid, selectbirthregistration.nid, selectbirthregistration.usewildcards)
  and birth_text_matches(b.first_name, selectbirthregistration.first_name, selectbirthregistration.usewildcards)
  and birth_text_matches(b.gender, selectbirthregistration.gender, selectbirthregistration.usewildcards)
  and birth_text_matches(b.houseno_of_delivery_location, selectbirthregistration.houseno_of_delivery_location, selectbirthregistration.usewildcards)
  and birth_text_matches(b.informant_name, selectbirthregistration.informant_name, selectbirthregistration.usewildcards)
  and birth_text_matches(b.informant_relationship, selectbirthregistration.informant_relationship, selectbirthregistration.usewildcards)
  and birth_text_matches(b.informant_residentialaddress, selectbirthregistration.informant_residentialaddress, selectbirthregistration.usewildcards)
  and birth_text_matches(b.informant_nid, selectbirthregistration.informant_nid, selectbirthregistration.usewildcards)
  and birth_text_matches(b.last_name, selectbirthregistration.last_name, selectbirthregistration.usewildcards)
  and birth_text_matches(b.margin, selectbirthregistration.margin, selectbirthregistration.usewildcards)
  and birth_text_matches(b.middle_name, selectbirthregistration.middle_name, selectbirthregistration.usewildcards)
  and birth_text_matches(b.name_of_delivery_location, selectbirthregistration.name_of_delivery_location, selectbirthregistration.usewildcards)
  and birth_text_matches(b.place_of_delivery, selectbirthregistration.place_of_delivery, selectbirthregistration.usewildcards)
  and birth_text_matches(b.region_of_delivery_location, selectbirthregistration.region_of_delivery_location, selectbirthregistration.usewildcards)
  and birth_text_matches(b.registrar_name, selectbirthregistration.registrar_name, selectbirthregistration.usewildcards)
  and birth_text_matches(b.registry_code, selectbirthregistration.registry_code, selectbirthregistration.usewildcards)
  and birth_text_matches(b.serial_number, selectbirthregistration.serial_number, selectbirthregistration.usewildcards)
  and birth_text_matches(b.street_of_delivery_location, selectbirthregistration.street_of_delivery_location, selectbirthregistration.usewildcards)
  and birth_text_matches(b.town_of_delivery_location, selectbirthregistration.town_of_delivery_location, selectbirthregistration.usewildcards)
  and birth_text_matches(b.type_of_birth, selectbirthregistration.type_of_birth, selectbirthregistration.usewildcards)
order by b.birthregistration_id;
$$;

-- SelectBirthRegistration_Temp: the same over the temporary registrations.
drop function if exists selectbirthregistration_temp;
create function selectbirthregistration_temp(
    birthregistration_id text default null, keybeingqueried text default null, id text default null,
    date_of_birth text default null, date_of_registration text default null, deleted text default null,
    usewildcards text default null, mother_id text default null, father_id text default null,
    attendant_at_birth text default null, district_of_delivery_location text default null,
    entry_user text default null, nid text default null, first_name text default null, gender text default null,
    houseno_of_delivery_location text default null, informant_name text default null,
    informant_relationship text default null, informant_residentialaddress text default null,
    informant_nid text default null, last_name text default null, margin text default null,
    middle_name text default null, name_of_delivery_location text default null,
    place_of_delivery text default null, region_of_delivery_location text default null,
    registrar_name text default null, registry_code text default null, serial_number text default null,
    street_of_delivery_location text default null, town_of_delivery_location text default null,
    type_of_birth text default null)
returns table(
    birthregistration_id bigint, mother_id bigint, father_id bigint, nid text, registry_code text,
    serial_number text, first_name text, middle_name text, last_name text, gender text, sex text,
    date_of_birth timestamp, type_of_birth text, place_of_delivery text, attendant_at_birth text,
    name_of_delivery_location text, houseno_of_delivery_location text, street_of_delivery_location text,
    town_of_delivery_location text, district_of_delivery_location text, region_of_delivery_location text,
    informant_name text, informant_nid text, informant_relationship text, informant_residentialaddress text,
    registrar_name text, date_of_registration timestamp, margin text, entry_date timestamp, entry_user text,
    deleted boolean, isdeleted boolean, delete_old_record boolean, childslastname text, fatherlastname text,
    fatherothername text, fatherothernames3 text, fatherothernames4 text, father_lastname text,
    father_othername text, father_othernames3 text, father_othernames4 text, motherextraothername text,
    mother_lastnameextra text, mothersextralastname text, mothersmaidenlastname text, mothersmaidenothername text,
    mothersmiddlename text, mothersothernames3 text, mothersothernames4 text, mother_extralastname text,
    mother_extralocation text, mother_extraothernames text, mother_maidenlastname text,
    mother_maidenothername text, mother_middlename text, mother_othernames3 text, mother_othernames4 text,
    numberseries text, numberyear text, numeric_sequential_code text, o_birth_registration_data text,
    o_birth_registration_site text, o_data_loss_code text, o_default_option_code text,
    o_default_registration_category text, o_default_registration_delay_code text, o_loc_code text,
    o_normal_registration boolean, o_registration_time text, placeofbirthlinkid text, place_of_deliveryother text,
    placeofdeliveryothername text, place_of_delivery_link text, social_security_number text,
    residential_region_father text, residential_region_mother text, normal_town_code text,
    token_of_district_of_delivery text, normal_normal_district_code text, district_of_residence_father text,
    district_of_residence_mother text, town_of_registration text)
language sql stable as $$
select b.birthregistration_id, b.mother_id, b.father_id, b.nid, b.registry_code, b.serial_number, b.first_name,
    b.middle_name, b.last_name, b.gender, b.sex, b.date_of_birth, b.type_of_birth, b.place_of_delivery,
    b.attendant_at_birth, b.name_of_delivery_location, b.houseno_of_delivery_location,
    b.street_of_delivery_location, b.town_of_delivery_location, b.district_of_delivery_location,
    b.region_of_delivery_location, b.informant_name, b.informant_nid, b.informant_relationship,
    b.informant_residentialaddress, b.registrar_name, b.date_of_registration, b.margin, b.entry_date, b.entry_user,
    b.deleted, b.isdeleted, b.delete_old_record, b.childslastname, b.fatherlastname, b.fatherothername,
    b.fatherothernames3, b.fatherothernames4, b.father_lastname, b.father_othername, b.father_othernames3,
    b.father_othernames4, b.motherextraothername, b.mother_lastnameextra, b.mothersextralastname,
    b.mothersmaidenlastname, b.mothersmaidenothername, b.mothersmiddlename, b.mothersothernames3,
    b.mothersothernames4, b.mother_extralastname, b.mother_extralocation, b.mother_extraothernames,
    b.mother_maidenlastname, b.mother_maidenothername, b.mother_middlename, b.mother_othernames3,
    b.mother_othernames4, b.numberseries, b.numberyear, b.numeric_sequential_code, b.o_birth_registration_data,
    b.o_birth_registration_site, b.o_data_loss_code, b.o_default_option_code, b.o_default_registration_category,
    b.o_default_registration_delay_code, b.o_loc_code, b.o_normal_registration, b.o_registration_time,
    b.placeofbirthlinkid, b.place_of_deliveryother, b.placeofdeliveryothername, b.place_of_delivery_link,
    b.social_security_number, b.residential_region_father, b.residential_region_mother, b.normal_town_code,
    b.token_of_district_of_delivery, b.normal_normal_district_code, b.district_of_residence_father,
    b.district_of_residence_mother, b.town_of_registration
from birthregistration_temp b
where not (b.deleted or b.isdeleted or b.delete_old_record)
  and (coalesce(nullif(selectbirthregistration_temp.keybeingqueried,'')::bigint, nullif(selectbirthregistration_temp.id,'')::bigint, nullif(selectbirthregistration_temp.birthregistration_id,'')::bigint) is null or b.birthregistration_id = coalesce(nullif(selectbirthregistration_temp.keybeingqueried,'')::bigint, nullif(selectbirthregistration_temp.id,'')::bigint, nullif(selectbirthregistration_temp.birthregistration_id,'')::bigint))
  and (nullif(selectbirthregistration_temp.mother_id,'') is null or b.mother_id = selectbirthregistration_temp.mother_id::bigint)
  and (nullif(selectbirthregistration_temp.father_id,'') is null or b.father_id = selectbirthregistration_temp.father_id::bigint)
  and (nullif(selectbirthregistration_temp.date_of_birth,'') is null or b.date_of_birth::date = selectbirthregistration_temp.date_of_birth::timestamp::date)
  and (nullif(selectbirthregistration_temp.date_of_registration,'') is null or b.date_of_registration::date = selectbirthregistration_temp.date_of_registration::timestamp::date)
  and birth_text_matches(b.attendant_at_birth, selectbirthregistration_temp.attendant_at_birth, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.district_of_delivery_location, selectbirthregistration_temp.district_of_delivery_location, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.entry_user, selectbirthregistration_temp.entry_user, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.nid, selectbirthregistration_temp.nid, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.first_name, selectbirthregistration_temp.first_name, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.gender, selectbirthregistration_temp.gender, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.houseno_of_delivery_location, selectbirthregistration_temp.houseno_of_delivery_location, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.informant_name, selectbirthregistration_temp.informant_name, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.informant_relationship, selectbirthregistration_temp.informant_relationship, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.informant_residentialaddress, selectbirthregistration_temp.informant_residentialaddress, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.informant_nid, selectbirthregistration_temp.informant_nid, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.last_name, selectbirthregistration_temp.last_name, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.margin, selectbirthregistration_temp.margin, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.middle_name, selectbirthregistration_temp.middle_name, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.name_of_delivery_location, selectbirthregistration_temp.name_of_delivery_location, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.place_of_delivery, selectbirthregistration_temp.place_of_delivery, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.region_of_delivery_location, selectbirthregistration_temp.region_of_delivery_location, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.registrar_name, selectbirthregistration_temp.registrar_name, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.registry_code, selectbirthregistration_temp.registry_code, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.serial_number, selectbirthregistration_temp.serial_number, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.street_of_delivery_location, selectbirthregistration_temp.street_of_delivery_location, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.town_of_delivery_location, selectbirthregistration_temp.town_of_delivery_location, selectbirthregistration_temp.usewildcards)
  and birth_text_matches(b.type_of_birth, selectbirthregistration_temp.type_of_birth, selectbirthregistration_temp.usewildcards)
order by b.birthregistration_id;
$$;

-- SaveFileDetails: FileDetailsData.create (file tracking), FileDetailsData.TaggedDelete (the SelectFile row with Deleted
-- set) and DataConnector.Save(..., TableName.FileDetails) (contributions, FileParams): inserts, or updates by id /
-- FileDetails_ID what is passed.
drop function if exists savefiledetails;
create function savefiledetails(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null,
    filedetails_id text default null, option_code text default null, soc_security text default null,
    surname text default null, first_name text default null, receipt_date text default null,
    date_of_transfer text default null, other_names text default null, employer_number text default null,
    period_of_contribution text default null, amount text default null, loc_code text default null,
    batch_month text default null, branch_name text default null, entry_date text default null,
    entry_user text default null, usewildcards text default null)
returns void language sql as $$
with k as (select coalesce(coalesce(nullif(savefiledetails.id,'')::bigint, nullif(savefiledetails.filedetails_id,'')::bigint), nextval('filedetails_id_seq')) as v)
insert into filedetails as t (id,
    filenumber, fileitem, registry_regid, posteddate, currentregistry_regid, currentdepartment,
    currentowner_userid, status, remarks, id3, statusdate, datecreated, dateupdated, deleted, send, receive,
    filedetails_id, option_code, soc_security, surname, first_name, receipt_date, date_of_transfer, other_names,
    employer_number, period_of_contribution, amount, loc_code, batch_month, branch_name, entry_date, entry_user)
select k.v,
    nullif(savefiledetails.filenumber,''), nullif(savefiledetails.fileitem,''),
    nullif(savefiledetails.registry_regid,''), nullif(savefiledetails.posteddate,'')::timestamp,
    nullif(savefiledetails.currentregistry_regid,''), nullif(savefiledetails.currentdepartment,''),
    nullif(savefiledetails.currentowner_userid,''), nullif(savefiledetails.status,''),
    nullif(savefiledetails.remarks,''), nullif(savefiledetails.id3,''),
    nullif(savefiledetails.statusdate,'')::timestamp,
    coalesce(nullif(savefiledetails.datecreated,'')::timestamp, now()::timestamp),
    nullif(savefiledetails.dateupdated,'')::timestamp,
    coalesce(nullif(savefiledetails.deleted,'')::boolean, false), nullif(savefiledetails.send,''),
    nullif(savefiledetails.receive,''), coalesce(nullif(savefiledetails.filedetails_id,'')::bigint, k.v),
    nullif(savefiledetails.option_code,''), nullif(savefiledetails.soc_security,''),
    nullif(savefiledetails.surname,''), nullif(savefiledetails.first_name,''),
    nullif(savefiledetails.receipt_date,'')::timestamp, nullif(savefiledetails.date_of_transfer,'')::timestamp,
    nullif(savefiledetails.other_names,''), nullif(savefiledetails.employer_number,''),
    nullif(savefiledetails.period_of_contribution,''), nullif(savefiledetails.amount,'')::numeric,
    nullif(savefiledetails.loc_code,''), nullif(savefiledetails.batch_month,''),
    nullif(savefiledetails.branch_name,''),
    coalesce(nullif(savefiledetails.entry_date,'')::timestamp, now()::timestamp),
    nullif(savefiledetails.entry_user,'')
from k
on conflict (id) do update set
    filenumber = coalesce(nullif(savefiledetails.filenumber,''), t.filenumber),
    fileitem = coalesce(nullif(savefiledetails.fileitem,''), t.fileitem),
    registry_regid = coalesce(nullif(savefiledetails.registry_regid,''), t.registry_regid),
    posteddate = coalesce(nullif(savefiledetails.posteddate,'')::timestamp, t.posteddate),
    currentregistry_regid = coalesce(nullif(savefiledetails.currentregistry_regid,''), t.currentregistry_regid),
    currentdepartment = coalesce(nullif(savefiledetails.currentdepartment,''), t.currentdepartment),
    currentowner_userid = coalesce(nullif(savefiledetails.currentowner_userid,''), t.currentowner_userid),
    status = coalesce(nullif(savefiledetails.status,''), t.status),
    remarks = coalesce(nullif(savefiledetails.remarks,''), t.remarks),
    id3 = coalesce(nullif(savefiledetails.id3,''), t.id3),
    statusdate = coalesce(nullif(savefiledetails.statusdate,'')::timestamp, t.statusdate),
    datecreated = coalesce(nullif(savefiledetails.datecreated,'')::timestamp, t.datecreated),
    dateupdated = coalesce(nullif(savefiledetails.dateupdated,'')::timestamp, t.dateupdated),
    deleted = coalesce(nullif(savefiledetails.deleted,'')::boolean, t.deleted),
    send = coalesce(nullif(savefiledetails.send,''), t.send),
    receive = coalesce(nullif(savefiledetails.receive,''), t.receive),
    filedetails_id = coalesce(nullif(savefiledetails.filedetails_id,'')::bigint, t.filedetails_id),
    option_code = coalesce(nullif(savefiledetails.option_code,''), t.option_code),
    soc_security = coalesce(nullif(savefiledetails.soc_security,''), t.soc_security),
    surname = coalesce(nullif(savefiledetails.surname,''), t.surname),
    first_name = coalesce(nullif(savefiledetails.first_name,''), t.first_name),
    receipt_date = coalesce(nullif(savefiledetails.receipt_date,'')::timestamp, t.receipt_date),
    date_of_transfer = coalesce(nullif(savefiledetails.date_of_transfer,'')::timestamp, t.date_of_transfer),
    other_names = coalesce(nullif(savefiledetails.other_names,''), t.other_names),
    employer_number = coalesce(nullif(savefiledetails.employer_number,''), t.employer_number),
    period_of_contribution = coalesce(nullif(savefiledetails.period_of_contribution,''), t.period_of_contribution),
    amount = coalesce(nullif(savefiledetails.amount,'')::numeric, t.amount),
    loc_code = coalesce(nullif(savefiledetails.loc_code,''), t.loc_code),
    batch_month = coalesce(nullif(savefiledetails.batch_month,''), t.batch_month),
    branch_name = coalesce(nullif(savefiledetails.branch_name,''), t.branch_name),
    entry_date = coalesce(nullif(savefiledetails.entry_date,'')::timestamp, t.entry_date),
    entry_user = coalesce(nullif(savefiledetails.entry_user,''), t.entry_user);
$$;

-- update_FileTracking_Send: FileDetailsData.updateSend: the file is sent (Send, status, statusdate, remarks, DateUpdated).
drop function if exists update_filetracking_send;
create function update_filetracking_send(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null)
returns void language sql as $$
update filedetails t set
    send = coalesce(nullif(update_filetracking_send.send,''), t.send),
    status = coalesce(nullif(update_filetracking_send.status,''), t.status),
    statusdate = coalesce(nullif(update_filetracking_send.statusdate,'')::timestamp, t.statusdate),
    remarks = coalesce(nullif(update_filetracking_send.remarks,''), t.remarks),
    dateupdated = coalesce(nullif(update_filetracking_send.dateupdated,'')::timestamp, t.dateupdated)
where t.id = nullif(update_filetracking_send.id,'')::bigint;
$$;

-- update_FileTracking_Receive: FileDetailsData.update and updateReceive: a registry receives the file
-- (Receive, currentregistry_regid, currentowner_userid, status, statusdate, remarks, DateUpdated).
drop function if exists update_filetracking_receive;
create function update_filetracking_receive(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null)
returns void language sql as $$
update filedetails t set
    receive = coalesce(nullif(update_filetracking_receive.receive,''), t.receive),
    currentregistry_regid = coalesce(nullif(update_filetracking_receive.currentregistry_regid,''), t.currentregistry_regid),
    currentowner_userid = coalesce(nullif(update_filetracking_receive.currentowner_userid,''), t.currentowner_userid),
    status = coalesce(nullif(update_filetracking_receive.status,''), t.status),
    statusdate = coalesce(nullif(update_filetracking_receive.statusdate,'')::timestamp, t.statusdate),
    remarks = coalesce(nullif(update_filetracking_receive.remarks,''), t.remarks),
    dateupdated = coalesce(nullif(update_filetracking_receive.dateupdated,'')::timestamp, t.dateupdated)
where t.id = nullif(update_filetracking_receive.id,'')::bigint;
$$;

-- update_DepartmentSend: FileDetailsData.updateDepartmentSend: the file leaves a department (recorded as a send).
drop function if exists update_departmentsend;
create function update_departmentsend(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null)
returns void language sql as $$
select update_filetracking_send($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17);
$$;

-- update_DepartmentReceive: FileDetailsData.updateDepartmentReceive: a department receives the file
-- (Receive, currentdepartment, currentowner_userid, status, statusdate, remarks, DateUpdated).
drop function if exists update_departmentreceive;
create function update_departmentreceive(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null)
returns void language sql as $$
update filedetails t set
    receive = coalesce(nullif(update_departmentreceive.receive,''), t.receive),
    currentdepartment = coalesce(nullif(update_departmentreceive.currentdepartment,''), t.currentdepartment),
    currentowner_userid = coalesce(nullif(update_departmentreceive.currentowner_userid,''), t.currentowner_userid),
    status = coalesce(nullif(update_departmentreceive.status,''), t.status),
    statusdate = coalesce(nullif(update_departmentreceive.statusdate,'')::timestamp, t.statusdate),
    remarks = coalesce(nullif(update_departmentreceive.remarks,''), t.remarks),
    dateupdated = coalesce(nullif(update_departmentreceive.dateupdated,'')::timestamp, t.dateupdated)
where t.id = nullif(update_departmentreceive.id,'')::bigint;
$$;

-- update_FileDetails_Receive_To_Store: FileDetailsData.updateReceiveToStore: the store (a department) receives the file.
drop function if exists update_filedetails_receive_to_store;
create function update_filedetails_receive_to_store(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null)
returns void language sql as $$
select update_departmentreceive($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17);
$$;

-- update_FileDetails_Send_From_Store: FileDetailsData.updateSendFromStore: the file leaves the store (recorded as a send).
drop function if exists update_filedetails_send_from_store;
create function update_filedetails_send_from_store(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null)
returns void language sql as $$
select update_filetracking_send($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17);
$$;

-- SelectFile: FileDetailsData.retrieve(SelectFile, fileId) sends id; retrieve(SelectFile, BDParameters)
-- may send any FileParams name (AddParameter sends its addNull list). Every non-empty one filters.
drop function if exists selectfile;
create function selectfile(
    id text default null, filenumber text default null, fileitem text default null,
    registry_regid text default null, posteddate text default null, currentregistry_regid text default null,
    currentdepartment text default null, currentowner_userid text default null, status text default null,
    remarks text default null, id3 text default null, statusdate text default null, datecreated text default null,
    dateupdated text default null, deleted text default null, send text default null, receive text default null,
    filedetails_id text default null, option_code text default null, soc_security text default null,
    surname text default null, first_name text default null, receipt_date text default null,
    date_of_transfer text default null, other_names text default null, employer_number text default null,
    period_of_contribution text default null, amount text default null, loc_code text default null,
    batch_month text default null, branch_name text default null, entry_date text default null,
    entry_user text default null, usewildcards text default null)
returns setof filedetails language sql stable as $$
select f.* from filedetails f
where not f.deleted
  and (nullif(selectfile.id,'') is null or f.id = selectfile.id::bigint)
  and (nullif(selectfile.filedetails_id,'') is null or f.filedetails_id = selectfile.filedetails_id::bigint)
  and birth_text_matches(f.filenumber, selectfile.filenumber, selectfile.usewildcards)
  and birth_text_matches(f.fileitem, selectfile.fileitem, selectfile.usewildcards)
  and birth_text_matches(f.registry_regid, selectfile.registry_regid, selectfile.usewildcards)
  and birth_text_matches(f.currentregistry_regid, selectfile.currentregistry_regid, selectfile.usewildcards)
  and birth_text_matches(f.currentdepartment, selectfile.currentdepartment, selectfile.usewildcards)
  and birth_text_matches(f.currentowner_userid, selectfile.currentowner_userid, selectfile.usewildcards)
  and birth_text_matches(f.status, selectfile.status, selectfile.usewildcards)
  and birth_text_matches(f.send, selectfile.send, selectfile.usewildcards)
  and birth_text_matches(f.receive, selectfile.receive, selectfile.usewildcards)
  and birth_text_matches(f.option_code, selectfile.option_code, selectfile.usewildcards)
  and birth_text_matches(f.soc_security, selectfile.soc_security, selectfile.usewildcards)
  and birth_text_matches(f.surname, selectfile.surname, selectfile.usewildcards)
  and birth_text_matches(f.first_name, selectfile.first_name, selectfile.usewildcards)
  and birth_text_matches(f.other_names, selectfile.other_names, selectfile.usewildcards)
  and birth_text_matches(f.employer_number, selectfile.employer_number, selectfile.usewildcards)
  and birth_text_matches(f.period_of_contribution, selectfile.period_of_contribution, selectfile.usewildcards)
  and birth_text_matches(f.loc_code, selectfile.loc_code, selectfile.usewildcards)
  and birth_text_matches(f.batch_month, selectfile.batch_month, selectfile.usewildcards)
  and birth_text_matches(f.branch_name, selectfile.branch_name, selectfile.usewildcards)
  and birth_text_matches(f.entry_user, selectfile.entry_user, selectfile.usewildcards)
order by f.id;
$$;

-- DeleteFileDetails: FileDetailsData.PhysicalDelete (key in id).
drop function if exists deletefiledetails;
create function deletefiledetails(id text default null) returns void language sql as $$
delete from filedetails f where f.id = nullif(deletefiledetails.id, '')::bigint;
$$;

-- Copy_BirthRegistration_To_Permanent: BirthBusinessLogic.transferBirthToPermanent (DataConnector.Control, key in ID).
-- Moves the temporary registration to the permanent table under the same key.
drop function if exists copy_birthregistration_to_permanent;
create function copy_birthregistration_to_permanent(id text default null) returns void language sql as $$
insert into birthregistration select * from birthregistration_temp t
where t.birthregistration_id = nullif(copy_birthregistration_to_permanent.id, '')::bigint
on conflict (birthregistration_id) do nothing;
delete from birthregistration_temp t
where t.birthregistration_id = nullif(copy_birthregistration_to_permanent.id, '')::bigint
  and exists (select 1 from birthregistration p where p.birthregistration_id = t.birthregistration_id);
$$;

-- DeleteBirthRegistration: BirthBusinessLogic.birthPhysicalDelete (key in ID).
drop function if exists deletebirthregistration;
create function deletebirthregistration(id text default null, birthregistration_id text default null)
returns void language sql as $$
delete from birthregistration b
where b.birthregistration_id = coalesce(nullif(deletebirthregistration.id, '')::bigint,
                                        nullif(deletebirthregistration.birthregistration_id, '')::bigint);
$$;

-- DeleteBirthRegistration_Temp: DataConnector.PhysicalDelete(..., TableName.BirthRegistration_Temp).
drop function if exists deletebirthregistration_temp;
create function deletebirthregistration_temp(id text default null, birthregistration_id text default null)
returns void language sql as $$
delete from birthregistration_temp b
where b.birthregistration_id = coalesce(nullif(deletebirthregistration_temp.id, '')::bigint,
                                        nullif(deletebirthregistration_temp.birthregistration_id, '')::bigint);
$$;

-- SelectBirthRegistrationCount: BirthBusinessLogic.BirthRegistrationCount; the number of permanent registrations
-- matching every filter, in column total.
drop function if exists selectbirthregistrationcount;
create function selectbirthregistrationcount(sex text default null, place_of_delivery text default null,
    agerange_type text default null, agerangefrom text default null, agerangeto text default null,
    registry_code text default null, normalregistration text default null, town_of_delivery_location text default null,
    district_code text default null, regional_code text default null, districtofdeliverylocation text default null)
returns table(total bigint) language sql stable as $$
select count(*) from birthregistration b
where birth_matches(b, selectbirthregistrationcount.sex, selectbirthregistrationcount.place_of_delivery, selectbirthregistrationcount.agerange_type, selectbirthregistrationcount.agerangefrom, selectbirthregistrationcount.agerangeto,
        selectbirthregistrationcount.registry_code, selectbirthregistrationcount.normalregistration, selectbirthregistrationcount.town_of_delivery_location, selectbirthregistrationcount.district_code,
        selectbirthregistrationcount.regional_code, selectbirthregistrationcount.districtofdeliverylocation, null, null);
$$;

-- SelectBirthRegistrationRecords: BirthBusinessLogic.BirthRegistrationRecords; the matching permanent registrations
-- registered within the date range (age range: the child's).
drop function if exists selectbirthregistrationrecords;
create function selectbirthregistrationrecords(sex text default null, place_of_delivery text default null,
    agerange_type text default null, agerangefrom text default null, agerangeto text default null,
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null, town_of_delivery_location text default null,
    district_code text default null, regional_code text default null, districtofdeliverylocation text default null)
returns setof birthregistration language sql stable as $$
select b.* from birthregistration b
where birth_matches(b, selectbirthregistrationrecords.sex, selectbirthregistrationrecords.place_of_delivery, selectbirthregistrationrecords.agerange_type, selectbirthregistrationrecords.agerangefrom, selectbirthregistrationrecords.agerangeto,
        selectbirthregistrationrecords.registry_code, selectbirthregistrationrecords.normalregistration, selectbirthregistrationrecords.town_of_delivery_location, selectbirthregistrationrecords.district_code,
        selectbirthregistrationrecords.regional_code, selectbirthregistrationrecords.districtofdeliverylocation, selectbirthregistrationrecords.dateofregistrationrangefrom, selectbirthregistrationrecords.dateofregistrationrangeto)
order by birth_registration_date(b), b.birthregistration_id;
$$;

-- SelectBirthRegistrationCountReport: BirthBusinessLogic.BirthRegistrationCountReport; per registry, the births
-- registered in the date range that match the filters, by sex.
drop function if exists selectbirthregistrationcountreport;
create function selectbirthregistrationcountreport(dateofregistrationrangefrom text default null,
    dateofregistrationrangeto text default null, registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null, regional_code text default null,
    batch_month text default null)
returns table(registry_code text, male bigint, female bigint, total bigint) language sql stable as $$
select b.registry_code,
       count(*) filter (where birth_sex(b) = 'Male'),
       count(*) filter (where birth_sex(b) = 'Female'),
       count(*)
from birthregistration b
where birth_matches(b, null, null, null, null, null, selectbirthregistrationcountreport.registry_code, selectbirthregistrationcountreport.normalregistration,
        selectbirthregistrationcountreport.town_of_delivery_location, selectbirthregistrationcountreport.district_code, selectbirthregistrationcountreport.regional_code, null,
        selectbirthregistrationcountreport.dateofregistrationrangefrom, selectbirthregistrationcountreport.dateofregistrationrangeto)
group by b.registry_code
order by b.registry_code;
$$;

-- SelectDynamicBirthRegistrationCountReport: BirthBusinessLogic.DynamicBirthRegistrationCountReport; per place of
-- delivery and sex, the births registered in the date range matching the filters, the sex and the child's age range.
drop function if exists selectdynamicbirthregistrationcountreport;
create function selectdynamicbirthregistrationcountreport(dateofregistrationrangefrom text default null,
    dateofregistrationrangeto text default null, registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null, regional_code text default null,
    sex text default null, agerangefrom text default null, agerangeto text default null)
returns table(place_of_delivery text, sex text, total bigint) language sql stable as $$
select b.place_of_delivery, birth_sex(b), count(*)
from birthregistration b
where birth_matches(b, selectdynamicbirthregistrationcountreport.sex, null, 'Child', selectdynamicbirthregistrationcountreport.agerangefrom, selectdynamicbirthregistrationcountreport.agerangeto,
        selectdynamicbirthregistrationcountreport.registry_code, selectdynamicbirthregistrationcountreport.normalregistration, selectdynamicbirthregistrationcountreport.town_of_delivery_location, selectdynamicbirthregistrationcountreport.district_code,
        selectdynamicbirthregistrationcountreport.regional_code, null, selectdynamicbirthregistrationcountreport.dateofregistrationrangefrom, selectdynamicbirthregistrationcountreport.dateofregistrationrangeto)
group by b.place_of_delivery, birth_sex(b)
order by 1, 2;
$$;

-- Registry_ID of the registry with this code (Database/10_reference.sql's registry table), NULL if none.
drop function if exists birth_registry_id;
create function birth_registry_id(code text) returns text language plpgsql stable as $$
declare r text;
begin
    if nullif(code, '') is null or to_regclass('registry') is null then return null; end if;
    execute 'select registry_id::text from registry where registry_code = $1 order by registry_id limit 1'
        into r using code;
    return r;
exception when others then
    return null;
end $$;

-- BirthRecord: the certificates of FileDetailsData (BirthRegistrationParams list, key in ID): one permanent, untagged
-- birth under the BirthRegistrationViewParams names they read. Fields nothing stores come back empty.
drop function if exists birthrecord;
create function birthrecord(attendant_at_birth text default null, birthregistration_id text default null,
    id text default null, date_of_birth text default null, date_of_registration text default null,
    deleted text default null, district_of_delivery_location text default null, entry_user text default null,
    nid text default null, father_id text default null, first_name text default null, gender text default null,
    houseno_of_delivery_location text default null, informant_name text default null,
    informant_relationship text default null, informant_residentialaddress text default null,
    informant_nid text default null, last_name text default null, margin text default null,
    middle_name text default null, mother_id text default null, name_of_delivery_location text default null,
    place_of_delivery text default null, region_of_delivery_location text default null,
    registrar_name text default null, registry_code text default null, serial_number text default null,
    street_of_delivery_location text default null, town_of_delivery_location text default null,
    type_of_birth text default null, usewildcards text default null)
returns table(id bigint, birthregistration_id bigint, registry_regid text, registry_code text, serial_number text,
    entry_number text, childfirstname text, childothername text, childlastname text, gender text,
    date_of_birth timestamp, type_of_birth text, place_of_delivery text, locationname text, locatonhouseno text,
    locationstreetname text, locationtown text, locationdistrict text, locationregion text,
    fatherfirstname text, fatherothername text, fatherlastname text, fathernationality text, fatheroccupation text,
    fatherreligion text, motherfirstname text, motherothername text, mothermaidenname text, mothernationality text,
    informantsname text, informantsrelationship text, nameofregistrar text, registrationdate timestamp,
    margin text, nid text)
language sql stable as $$
select b.birthregistration_id, b.birthregistration_id, birth_registry_id(b.registry_code), b.registry_code,
       b.serial_number, coalesce(nullif(b.entry_number, ''), b.entryno),
       b.first_name, b.middle_name, coalesce(nullif(b.last_name, ''), b.childslastname),
       coalesce(nullif(b.gender, ''), b.sex), b.date_of_birth, b.type_of_birth, b.place_of_delivery,
       b.name_of_delivery_location, b.houseno_of_delivery_location, b.street_of_delivery_location,
       b.town_of_delivery_location, b.district_of_delivery_location, b.region_of_delivery_location,
       b.f_first_name, coalesce(nullif(b.f_middle_name, ''), nullif(b.fatherothername, ''), b.father_othername),
       coalesce(nullif(b.f_last_name, ''), nullif(b.fatherlastname, ''), b.father_lastname),
       b.f_nationality, b.f_occupation, b.f_religion,
       b.m_first_name, coalesce(nullif(b.m_middle_name, ''), nullif(b.mothersmiddlename, ''), b.mother_middlename),
       coalesce(nullif(b.mothersmaidenlastname, ''), nullif(b.mother_maidenlastname, ''), b.m_last_name),
       b.m_nationality, b.informant_name, b.informant_relationship, b.registrar_name, b.date_of_registration,
       b.margin, b.nid
from birthregistration b
where b.birthregistration_id = coalesce(nullif(birthrecord.id, '')::bigint, nullif(birthrecord.birthregistration_id, '')::bigint)
  and not (b.deleted or b.isdeleted or b.delete_old_record);
$$;
