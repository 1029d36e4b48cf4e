-- Death registration: the temporary and the permanent death registration tables and every
-- procedure DeathBusinessLogic (src/BusinessLogic/DeathBusinessLogic.cs) calls through DataConnector.
-- Every parameter is text default null (the stand-in passes untyped text; '' is a NULL that came
-- back from a Retrieve); values are converted inside.
--
-- Rules the statistics rest on (the registration stores no flag or area of death of its own):
--  * registration date   = Date_Registered, else Entry_Date.
--  * age at death (whole years) from Age_At_Death and its unit Age_At_Death_Interval, read by the
--    unit's first letters: y.. years, mi.. minutes, m.. months, w.. weeks, d.. days, h.. hours
--    (under a year -> 0); no unit: the years between Birthdate and Date_of_Death when both are
--    stored, else Age_At_Death taken as years.
--  * NORMAL registration = registered within 30 days after the date of death (or no date of
--    death stored); LATE = registered more than 30 days after the death.
--  * Filters: NULL or '' matches all. Sex compares the first letter (M/Male, F/Female);
--    'BothSexes' matches all. Registry_Code -> Registry_Code; District_code and
--    district_of_death_location -> Residence_District; Regional_code -> Residence_Region;
--    Town_of_Death_location -> Residence_Town (the only area columns a registration holds).
--    An age bound that is NULL, '' or negative is open; bounds are inclusive whole years.
--    AgeRange_Type 'Mother' filters on Mother_Age, otherwise on the deceased's age.
--    Registration date ranges compare whole days, both ends inclusive.
--  * Statistics count permanent registrations (deathregistration) not tagged for delete.

create sequence if not exists deathregistration_seq;

create table if not exists deathregistration_temp (
    identification_number bigint primary key default nextval('deathregistration_seq'),
    pin text,
    shehia_code text,
    mother_first_name text,
    mother_middle_name text,
    mother_last_name text,
    mother_birthdate timestamp,
    entry_date timestamp,
    mother_id text,
    place_of_death text,
    tagged_for_delete boolean,
    reported_by text,
    reported_by_address text,
    reporter_phone text,
    tagged_for_update boolean,
    health_facility_code text,
    registry_code text,
    persschema_code text,
    date_registered timestamp,
    reference_number text,
    place_of_death_notes text,
    causeofdeath_1 text,
    causeofdeath_icd10_1 text,
    causeofdeath_2 text,
    causeofdeath_icd10_2 text,
    causeofdeath_3 text,
    causeofdeath_icd1_3 text,
    undelying_cause_of_death text,
    underlying_cause_of_death_icd10 text,
    age_at_death numeric,
    date_of_death timestamp,
    age_at_death_interval text,
    health_facility_type text,
    maternal_death_sequence text,
    sex text,
    mother_age numeric,
    mother_isdead boolean,
    mothers_marital_status text,
    mother_residence_district text,
    mother_education_attainment text,
    mother_residence_cat text,
    mother_prooficd text,
    mother_residence_region text,
    mother_residence_town text,
    registered_by text,
    registrar_username text,
    last_name text,
    birthdate timestamp,
    religion text,
    cutoff_date timestamp,
    marital_status text,
    modified_date timestamp,
    nationality text,
    occupation text,
    education_attainment text,
    first_name text,
    residence_region text,
    residence_cat text,
    residence_district text,
    residence_town text,
    residence_shehia text,
    middle_name text,
    remarks text
);

create table if not exists deathregistration (like deathregistration_temp including all, transferred_date timestamp default now());

-- Create (key returned in O_DeathRegistration_ID), Update and TaggedDelete all come here: insert or
-- update by Identification_Number. Entry_Date and Cutoff_Date keep their stored value when not sent
-- (TaggedDelete drops Entry_Date and adds an empty Cutoff_Date).
drop function if exists savedeathregistration_temp;
create function savedeathregistration_temp(
    pin text default null,
    shehia_code text default null,
    mother_first_name text default null,
    mother_middle_name text default null,
    mother_last_name text default null,
    mother_birthdate text default null,
    entry_date text default null,
    mother_id text default null,
    place_of_death text default null,
    identification_number text default null,
    tagged_for_delete text default null,
    reported_by text default null,
    reported_by_address text default null,
    reporter_phone text default null,
    tagged_for_update text default null,
    health_facility_code text default null,
    registry_code text default null,
    persschema_code text default null,
    date_registered text default null,
    reference_number text default null,
    place_of_death_notes text default null,
    causeofdeath_1 text default null,
    causeofdeath_icd10_1 text default null,
    causeofdeath_2 text default null,
    causeofdeath_icd10_2 text default null,
    causeofdeath_3 text default null,
    causeofdeath_icd1_3 text default null,
    undelying_cause_of_death text default null,
    underlying_cause_of_death_icd10 text default null,
    age_at_death text default null,
    date_of_death text default null,
    age_at_death_interval text default null,
    health_facility_type text default null,
    maternal_death_sequence text default null,
    sex text default null,
    mother_age text default null,
    mother_isdead text default null,
    mothers_marital_status text default null,
    mother_residence_district text default null,
    mother_education_attainment text default null,
    mother_residence_cat text default null,
    mother_prooficd text default null,
    mother_residence_region text default null,
    mother_residence_town text default null,
    registered_by text default null,
    registrar_username text default null,
    last_name text default null,
    birthdate text default null,
    religion text default null,
    cutoff_date text default null,
    marital_status text default null,
    modified_date text default null,
    nationality text default null,
    occupation text default null,
    education_attainment text default null,
    first_name text default null,
    residence_region text default null,
    residence_cat text default null,
    residence_district text default null,
    residence_town text default null,
    residence_shehia text default null,
    middle_name text default null,
    remarks text default null,
    inout o_deathregistration_id text default null)
language plpgsql as $$
#variable_conflict use_column
declare k bigint;
begin
    k := coalesce(nullif(savedeathregistration_temp.identification_number,'')::bigint,
                  nullif(savedeathregistration_temp.o_deathregistration_id,'')::bigint);
    if k is not null and exists (select 1 from deathregistration_temp t where t.identification_number = k) then
        update deathregistration_temp t set
            pin = nullif(savedeathregistration_temp.pin,''),
            shehia_code = nullif(savedeathregistration_temp.shehia_code,''),
            mother_first_name = nullif(savedeathregistration_temp.mother_first_name,''),
            mother_middle_name = nullif(savedeathregistration_temp.mother_middle_name,''),
            mother_last_name = nullif(savedeathregistration_temp.mother_last_name,''),
            mother_birthdate = nullif(savedeathregistration_temp.mother_birthdate,'')::timestamp,
            entry_date = coalesce(nullif(savedeathregistration_temp.entry_date,'')::timestamp, t.entry_date),
            mother_id = nullif(savedeathregistration_temp.mother_id,''),
            place_of_death = nullif(savedeathregistration_temp.place_of_death,''),
            tagged_for_delete = coalesce(nullif(savedeathregistration_temp.tagged_for_delete,'')::boolean, false),
            reported_by = nullif(savedeathregistration_temp.reported_by,''),
            reported_by_address = nullif(savedeathregistration_temp.reported_by_address,''),
            reporter_phone = nullif(savedeathregistration_temp.reporter_phone,''),
            tagged_for_update = coalesce(nullif(savedeathregistration_temp.tagged_for_update,'')::boolean, false),
            health_facility_code = nullif(savedeathregistration_temp.health_facility_code,''),
            registry_code = nullif(savedeathregistration_temp.registry_code,''),
            persschema_code = nullif(savedeathregistration_temp.persschema_code,''),
            date_registered = nullif(savedeathregistration_temp.date_registered,'')::timestamp,
            reference_number = nullif(savedeathregistration_temp.reference_number,''),
            place_of_death_notes = nullif(savedeathregistration_temp.place_of_death_notes,''),
            causeofdeath_1 = nullif(savedeathregistration_temp.causeofdeath_1,''),
            causeofdeath_icd10_1 = nullif(savedeathregistration_temp.causeofdeath_icd10_1,''),
            causeofdeath_2 = nullif(savedeathregistration_temp.causeofdeath_2,''),
            causeofdeath_icd10_2 = nullif(savedeathregistration_temp.causeofdeath_icd10_2,''),
            causeofdeath_3 = nullif(savedeathregistration_temp.causeofdeath_3,''),
            causeofdeath_icd1_3 = nullif(savedeathregistration_temp.causeofdeath_icd1_3,''),
            undelying_cause_of_death = nullif(savedeathregistration_temp.undelying_cause_of_death,''),
            underlying_cause_of_death_icd10 = nullif(savedeathregistration_temp.underlying_cause_of_death_icd10,''),
            age_at_death = nullif(savedeathregistration_temp.age_at_death,'')::numeric,
            date_of_death = nullif(savedeathregistration_temp.date_of_death,'')::timestamp,
            age_at_death_interval = nullif(savedeathregistration_temp.age_at_death_interval,''),
            health_facility_type = nullif(savedeathregistration_temp.health_facility_type,''),
            maternal_death_sequence = nullif(savedeathregistration_temp.maternal_death_sequence,''),
            sex = nullif(savedeathregistration_temp.sex,''),
            mother_age = nullif(savedeathregistration_temp.mother_age,'')::numeric,
            mother_isdead = nullif(savedeathregistration_temp.mother_isdead,'')::boolean,
            mothers_marital_status = nullif(savedeathregistration_temp.mothers_marital_status,''),
            mother_residence_district = nullif(savedeathregistration_temp.mother_residence_district,''),
            mother_education_attainment = nullif(savedeathregistration_temp.mother_education_attainment,''),
            mother_residence_cat = nullif(savedeathregistration_temp.mother_residence_cat,''),
            mother_prooficd = nullif(savedeathregistration_temp.mother_prooficd,''),
            mother_residence_region = nullif(savedeathregistration_temp.mother_residence_region,''),
            mother_residence_town = nullif(savedeathregistration_temp.mother_residence_town,''),
            registered_by = nullif(savedeathregistration_temp.registered_by,''),
            registrar_username = nullif(savedeathregistration_temp.registrar_username,''),
            last_name = nullif(savedeathregistration_temp.last_name,''),
            birthdate = nullif(savedeathregistration_temp.birthdate,'')::timestamp,
            religion = nullif(savedeathregistration_temp.religion,''),
            cutoff_date = coalesce(nullif(savedeathregistration_temp.cutoff_date,'')::timestamp, t.cutoff_date),
            marital_status = nullif(savedeathregistration_temp.marital_status,''),
            modified_date = coalesce(nullif(savedeathregistration_temp.modified_date,'')::timestamp, now()),
            nationality = nullif(savedeathregistration_temp.nationality,''),
            occupation = nullif(savedeathregistration_temp.occupation,''),
            education_attainment = nullif(savedeathregistration_temp.education_attainment,''),
            first_name = nullif(savedeathregistration_temp.first_name,''),
            residence_region = nullif(savedeathregistration_temp.residence_region,''),
            residence_cat = nullif(savedeathregistration_temp.residence_cat,''),
            residence_district = nullif(savedeathregistration_temp.residence_district,''),
            residence_town = nullif(savedeathregistration_temp.residence_town,''),
            residence_shehia = nullif(savedeathregistration_temp.residence_shehia,''),
            middle_name = nullif(savedeathregistration_temp.middle_name,''),
            remarks = nullif(savedeathregistration_temp.remarks,'')
        where t.identification_number = k;
    else
        k := coalesce(k, nextval('deathregistration_seq'));
        insert into deathregistration_temp (pin, shehia_code, mother_first_name, mother_middle_name, mother_last_name, mother_birthdate, entry_date, mother_id, place_of_death, identification_number, tagged_for_delete, reported_by, reported_by_address, reporter_phone, tagged_for_update, health_facility_code, registry_code, persschema_code, date_registered, reference_number, place_of_death_notes, causeofdeath_1, causeofdeath_icd10_1, causeofdeath_2, causeofdeath_icd10_2, causeofdeath_3, causeofdeath_icd1_3, undelying_cause_of_death, underlying_cause_of_death_icd10, age_at_death, date_of_death, age_at_death_interval, health_facility_type, maternal_death_sequence, sex, mother_age, mother_isdead, mothers_marital_status, mother_residence_district, mother_education_attainment, mother_residence_cat, mother_prooficd, mother_residence_region, mother_residence_town, registered_by, registrar_username, last_name, birthdate, religion, cutoff_date, marital_status, modified_date, nationality, occupation, education_attainment, first_name, residence_region, residence_cat, residence_district, residence_town, residence_shehia, middle_name, remarks)
        values (
            nullif(savedeathregistration_temp.pin,''),
            nullif(savedeathregistration_temp.shehia_code,''),
            nullif(savedeathregistration_temp.mother_first_name,''),
            nullif(savedeathregistration_temp.mother_middle_name,''),
            nullif(savedeathregistration_temp.mother_last_name,''),
            nullif(savedeathregistration_temp.mother_birthdate,'')::timestamp,
            coalesce(nullif(savedeathregistration_temp.entry_date,'')::timestamp, now()),
            nullif(savedeathregistration_temp.mother_id,''),
            nullif(savedeathregistration_temp.place_of_death,''),
            k,
            coalesce(nullif(savedeathregistration_temp.tagged_for_delete,'')::boolean, false),
            nullif(savedeathregistration_temp.reported_by,''),
            nullif(savedeathregistration_temp.reported_by_address,''),
            nullif(savedeathregistration_temp.reporter_phone,''),
            coalesce(nullif(savedeathregistration_temp.tagged_for_update,'')::boolean, false),
            nullif(savedeathregistration_temp.health_facility_code,''),
            nullif(savedeathregistration_temp.registry_code,''),
            nullif(savedeathregistration_temp.persschema_code,''),
            nullif(savedeathregistration_temp.date_registered,'')::timestamp,
            nullif(savedeathregistration_temp.reference_number,''),
            nullif(savedeathregistration_temp.place_of_death_notes,''),
            nullif(savedeathregistration_temp.causeofdeath_1,''),
            nullif(savedeathregistration_temp.causeofdeath_icd10_1,''),
            nullif(savedeathregistration_temp.causeofdeath_2,''),
            nullif(savedeathregistration_temp.causeofdeath_icd10_2,''),
            nullif(savedeathregistration_temp.causeofdeath_3,''),
            nullif(savedeathregistration_temp.causeofdeath_icd1_3,''),
            nullif(savedeathregistration_temp.undelying_cause_of_death,''),
            nullif(savedeathregistration_temp.underlying_cause_of_death_icd10,''),
            nullif(savedeathregistration_temp.age_at_death,'')::numeric,
            nullif(savedeathregistration_temp.date_of_death,'')::timestamp,
            nullif(savedeathregistration_temp.age_at_death_interval,''),
            nullif(savedeathregistration_temp.health_facility_type,''),
            nullif(savedeathregistration_temp.maternal_death_sequence,''),
            nullif(savedeathregistration_temp.sex,''),
            nullif(savedeathregistration_temp.mother_age,'')::numeric,
            nullif(savedeathregistration_temp.mother_isdead,'')::boolean,
            nullif(savedeathregistration_temp.mothers_marital_status,''),
            nullif(savedeathregistration_temp.mother_residence_district,''),
            nullif(savedeathregistration_temp.mother_education_attainment,''),
            nullif(savedeathregistration_temp.mother_residence_cat,''),
            nullif(savedeathregistration_temp.mother_prooficd,''),
            nullif(savedeathregistration_temp.mother_residence_region,''),
            nullif(savedeathregistration_temp.mother_residence_town,''),
            nullif(savedeathregistration_temp.registered_by,''),
            nullif(savedeathregistration_temp.registrar_username,''),
            nullif(savedeathregistration_temp.last_name,''),
            nullif(savedeathregistration_temp.birthdate,'')::timestamp,
            nullif(savedeathregistration_temp.religion,''),
            nullif(savedeathregistration_temp.cutoff_date,'')::timestamp,
            nullif(savedeathregistration_temp.marital_status,''),
            nullif(savedeathregistration_temp.modified_date,'')::timestamp,
            nullif(savedeathregistration_temp.nationality,''),
            nullif(savedeathregistration_temp.occupation,''),
            nullif(savedeathregistration_temp.education_attainment,''),
            nullif(savedeathregistration_temp.first_name,''),
            nullif(savedeathregistration_temp.residence_region,''),
            nullif(savedeathregistration_temp.residence_cat,''),
            nullif(savedeathregistration_temp.residence_district,''),
            nullif(savedeathregistration_temp.residence_town,''),
            nullif(savedeathregistration_temp.residence_shehia,''),
            nullif(savedeathregistration_temp.middle_name,''),
            nullif(savedeathregistration_temp.remarks,''));
    end if;
    o_deathregistration_id := k;
end $$;

-- text filter: NULL/'' matches all; with UseWildcards true the value is an ILIKE pattern.
drop function if exists deathreg_text_match;
create function deathreg_text_match(col text, p text, wild text default null) returns boolean
language sql immutable as $$
    select nullif(p,'') is null
        or (coalesce(nullif(wild,'')::boolean, false) and col ilike p)
        or lower(col) = lower(p)
$$;

-- Reads temporary registrations (deathRetrieveRegistration, deathTaggedDelete) with the
-- DeathBusinessLogicRetrieveParams list; names the registration does not store are taken and ignored.
-- Returns every stored column but Cutoff_Date (deathTaggedDelete adds it and removes Entry_Date).
drop function if exists selectdeathregistration_temp;
create function selectdeathregistration_temp(
    usewildcards text default null,
    identification_number text default null,
    mother_id text default null,
    father_id text default null,
    age text default null,
    cemetery_name text default null,
    cemetery_town text default null,
    coroner_addressofcourt text default null,
    coroner_name text default null,
    date_of_death text default null,
    date_of_registration text default null,
    deathregistration_id text default null,
    deleted text default null,
    district_of_death_location text default null,
    doctor_name text default null,
    doctor_postaladdress text default null,
    doctor_qualification text default null,
    education_level text default null,
    entry_user text default null,
    first_name text default null,
    gender text default null,
    informant_name text default null,
    informant_relationship text default null,
    informant_residentialaddress text default null,
    informant_nid text default null,
    last_name text default null,
    margin text default null,
    marital_status text default null,
    middle_name text default null,
    name_of_death_location text default null,
    nationality text default null,
    occupation text default null,
    ageunits text default null,
    place_of_death text default null,
    region_of_death_location text default null,
    registrar_name text default null,
    registry_code text default null,
    residence_district text default null,
    residence_houseno text default null,
    residence_region text default null,
    residence_street_name text default null,
    residence_town_village text default null,
    serial_number text default null,
    town_of_death_location text default null,
    nid text default null)
returns table(pin text, shehia_code text, mother_first_name text, mother_middle_name text, mother_last_name text, mother_birthdate timestamp, entry_date timestamp, mother_id text, place_of_death text, identification_number bigint, tagged_for_delete boolean, reported_by text, reported_by_address text, reporter_phone text, tagged_for_update boolean, health_facility_code text, registry_code text, persschema_code text, date_registered timestamp, reference_number text, place_of_death_notes text, causeofdeath_1 text, causeofdeath_icd10_1 text, causeofdeath_2 text, causeofdeath_icd10_2 text, causeofdeath_3 text, causeofdeath_icd1_3 text, undelying_cause_of_death text, underlying_cause_of_death_icd10 text, age_at_death numeric, date_of_death timestamp, age_at_death_interval text, health_facility_type text, maternal_death_sequence text, sex text, mother_age numeric, mother_isdead boolean, mothers_marital_status text, mother_residence_district text, mother_education_attainment text, mother_residence_cat text, mother_prooficd text, mother_residence_region text, mother_residence_town text, registered_by text, registrar_username text, last_name text, birthdate timestamp, religion text, marital_status text, modified_date timestamp, nationality text, occupation text, education_attainment text, first_name text, residence_region text, residence_cat text, residence_district text, residence_town text, residence_shehia text, middle_name text, remarks text)
language sql stable as $$
    select r.pin, r.shehia_code, r.mother_first_name, r.mother_middle_name, r.mother_last_name, r.mother_birthdate, r.entry_date, r.mother_id, r.place_of_death, r.identification_number, r.tagged_for_delete, r.reported_by, r.reported_by_address, r.reporter_phone, r.tagged_for_update, r.health_facility_code, r.registry_code, r.persschema_code, r.date_registered, r.reference_number, r.place_of_death_notes, r.causeofdeath_1, r.causeofdeath_icd10_1, r.causeofdeath_2, r.causeofdeath_icd10_2, r.causeofdeath_3, r.causeofdeath_icd1_3, r.undelying_cause_of_death, r.underlying_cause_of_death_icd10, r.age_at_death, r.date_of_death, r.age_at_death_interval, r.health_facility_type, r.maternal_death_sequence, r.sex, r.mother_age, r.mother_isdead, r.mothers_marital_status, r.mother_residence_district, r.mother_education_attainment, r.mother_residence_cat, r.mother_prooficd, r.mother_residence_region, r.mother_residence_town, r.registered_by, r.registrar_username, r.last_name, r.birthdate, r.religion, r.marital_status, r.modified_date, r.nationality, r.occupation, r.education_attainment, r.first_name, r.residence_region, r.residence_cat, r.residence_district, r.residence_town, r.residence_shehia, r.middle_name, r.remarks
    from deathregistration_temp r
    where not coalesce(r.tagged_for_delete, false)
      and (nullif(selectdeathregistration_temp.identification_number,'') is null or r.identification_number = selectdeathregistration_temp.identification_number::bigint)
      and (nullif(selectdeathregistration_temp.date_of_death,'') is null or r.date_of_death::date = selectdeathregistration_temp.date_of_death::date)
      and deathreg_text_match(r.first_name, selectdeathregistration_temp.first_name, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.middle_name, selectdeathregistration_temp.middle_name, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.last_name, selectdeathregistration_temp.last_name, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.sex, selectdeathregistration_temp.gender, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.place_of_death, selectdeathregistration_temp.place_of_death, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.registry_code, selectdeathregistration_temp.registry_code, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.mother_id, selectdeathregistration_temp.mother_id, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.marital_status, selectdeathregistration_temp.marital_status, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.nationality, selectdeathregistration_temp.nationality, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.occupation, selectdeathregistration_temp.occupation, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.residence_district, selectdeathregistration_temp.residence_district, selectdeathregistration_temp.usewildcards)
      and deathreg_text_match(r.residence_region, selectdeathregistration_temp.residence_region, selectdeathregistration_temp.usewildcards)
    order by r.identification_number
$$;

-- The same read of the permanent registrations.
drop function if exists selectdeathregistration;
create function selectdeathregistration(
    usewildcards text default null,
    identification_number text default null,
    mother_id text default null,
    father_id text default null,
    age text default null,
    cemetery_name text default null,
    cemetery_town text default null,
    coroner_addressofcourt text default null,
    coroner_name text default null,
    date_of_death text default null,
    date_of_registration text default null,
    deathregistration_id text default null,
    deleted text default null,
    district_of_death_location text default null,
    doctor_name text default null,
    doctor_postaladdress text default null,
    doctor_qualification text default null,
    education_level text default null,
    entry_user text default null,
    first_name text default null,
    gender text default null,
    informant_name text default null,
    informant_relationship text default null,
    informant_residentialaddress text default null,
    informant_nid text default null,
    last_name text default null,
    margin text default null,
    marital_status text default null,
    middle_name text default null,
    name_of_death_location text default null,
    nationality text default null,
    occupation text default null,
    ageunits text default null,
    place_of_death text default null,
    region_of_death_location text default null,
    registrar_name text default null,
    registry_code text default null,
    residence_district text default null,
    residence_houseno text default null,
    residence_region text default null,
    residence_street_name text default null,
    residence_town_village text default null,
    serial_number text default null,
    town_of_death_location text default null,
    nid text default null)
returns table(pin text, shehia_code text, mother_first_name text, mother_middle_name text, mother_last_name text, mother_birthdate timestamp, entry_date timestamp, mother_id text, place_of_death text, identification_number bigint, tagged_for_delete boolean, reported_by text, reported_by_address text, reporter_phone text, tagged_for_update boolean, health_facility_code text, registry_code text, persschema_code text, date_registered timestamp, reference_number text, place_of_death_notes text, causeofdeath_1 text, causeofdeath_icd10_1 text, causeofdeath_2 text, causeofdeath_icd10_2 text, causeofdeath_3 text, causeofdeath_icd1_3 text, undelying_cause_of_death text, underlying_cause_of_death_icd10 text, age_at_death numeric, date_of_death timestamp, age_at_death_interval text, health_facility_type text, maternal_death_sequence text, sex text, mother_age numeric, mother_isdead boolean, mothers_marital_status text, mother_residence_district text, mother_education_attainment text, mother_residence_cat text, mother_prooficd text, mother_residence_region text, mother_residence_town text, registered_by text, registrar_username text, last_name text, birthdate timestamp, religion text, marital_status text, modified_date timestamp, nationality text, occupation text, education_attainment text, first_name text, residence_region text, residence_cat text, residence_district text, residence_town text, residence_shehia text, middle_name text, remarks text)
language sql stable as $$
    select r.pin, r.shehia_code, r.mother_first_name, r.mother_middle_name, r.mother_last_name, r.mother_birthdate, r.entry_date, r.mother_id, r.place_of_death, r.identification_number, r.tagged_for_delete, r.reported_by, r.reported_by_address, r.reporter_phone, r.tagged_for_update, r.health_facility_code, r.registry_code, r.persschema_code, r.date_registered, r.reference_number, r.place_of_death_notes, r.causeofdeath_1, r.causeofdeath_icd10_1, r.causeofdeath_2, r.causeofdeath_icd10_2, r.causeofdeath_3, r.causeofdeath_icd1_3, r.undelying_cause_of_death, r.underlying_cause_of_death_icd10, r.age_at_death, r.date_of_death, r.age_at_death_interval, r.health_facility_type, r.maternal_death_sequence, r.sex, r.mother_age, r.mother_isdead, r.mothers_marital_status, r.mother_residence_district, r.mother_education_attainment, r.mother_residence_cat, r.mother_prooficd, r.mother_residence_region, r.mother_residence_town, r.registered_by, r.registrar_username, r.last_name, r.birthdate, r.religion, r.marital_status, r.modified_date, r.nationality, r.occupation, r.education_attainment, r.first_name, r.residence_region, r.residence_cat, r.residence_district, r.residence_town, r.residence_shehia, r.middle_name, r.remarks
    from deathregistration r
    where not coalesce(r.tagged_for_delete, false)
      and (nullif(selectdeathregistration.identification_number,'') is null or r.identification_number = selectdeathregistration.identification_number::bigint)
      and (nullif(selectdeathregistration.date_of_death,'') is null or r.date_of_death::date = selectdeathregistration.date_of_death::date)
      and deathreg_text_match(r.first_name, selectdeathregistration.first_name, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.middle_name, selectdeathregistration.middle_name, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.last_name, selectdeathregistration.last_name, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.sex, selectdeathregistration.gender, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.place_of_death, selectdeathregistration.place_of_death, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.registry_code, selectdeathregistration.registry_code, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.mother_id, selectdeathregistration.mother_id, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.marital_status, selectdeathregistration.marital_status, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.nationality, selectdeathregistration.nationality, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.occupation, selectdeathregistration.occupation, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.residence_district, selectdeathregistration.residence_district, selectdeathregistration.usewildcards)
      and deathreg_text_match(r.residence_region, selectdeathregistration.residence_region, selectdeathregistration.usewildcards)
    order by r.identification_number
$$;

-- transferDeathToPermanent: copies the temporary registration (not tagged for delete) into the
-- permanent table under the same key; a second transfer refreshes the permanent copy.
drop function if exists copy_deathregistration_to_permanent;
create function copy_deathregistration_to_permanent(identification_number text default null)
returns void language plpgsql as $$
declare k bigint := nullif(copy_deathregistration_to_permanent.identification_number,'')::bigint;
begin
    delete from deathregistration p where p.identification_number = k
        and exists (select 1 from deathregistration_temp t
                    where t.identification_number = k and not coalesce(t.tagged_for_delete, false));
    insert into deathregistration select t.*, now() from deathregistration_temp t
        where t.identification_number = k and not coalesce(t.tagged_for_delete, false);
end $$;

-- deathPhysicalDelete: removes the temporary registration.
drop function if exists deletedeathregistration_temp;
create function deletedeathregistration_temp(identification_number text default null)
returns void language sql as $$
    delete from deathregistration_temp t
    where t.identification_number = nullif(deletedeathregistration_temp.identification_number,'')::bigint
$$;

-- ---------------------------------------------------------------- statistics
-- The permanent registrations with what the statistics compute (rules at the top of this file).
create or replace view deathregistration_stats as
select r.*,
       coalesce(r.date_registered, r.entry_date) as registration_date,
       case
           when r.age_at_death is null and r.birthdate is not null and r.date_of_death is not null
               then extract(year from age(r.date_of_death, r.birthdate))::int
           when r.age_at_death is null then null
           when lower(coalesce(r.age_at_death_interval,'')) like 'y%' or coalesce(r.age_at_death_interval,'') = ''
               then floor(r.age_at_death)::int
           when lower(r.age_at_death_interval) like 'mi%' or lower(r.age_at_death_interval) like 'h%' then 0
           when lower(r.age_at_death_interval) like 'm%' then floor(r.age_at_death / 12)::int
           when lower(r.age_at_death_interval) like 'w%' then floor(r.age_at_death * 7 / 365.25)::int
           when lower(r.age_at_death_interval) like 'd%' then floor(r.age_at_death / 365.25)::int
           else floor(r.age_at_death)::int
       end as age_in_years,
       (r.date_of_death is null
        or coalesce(r.date_registered, r.entry_date)::date <= r.date_of_death::date + 30) as normal_registration
from deathregistration r
where not coalesce(r.tagged_for_delete, false);

-- filters: NULL/'' match all
drop function if exists deathreg_sex_match;
create function deathreg_sex_match(col text, p text) returns boolean language sql immutable as $$
    select nullif(p,'') is null or lower(p) in ('bothsexes','both','allsex')
        or upper(left(col,1)) = upper(left(p,1))
$$;
drop function if exists deathreg_normal_match;
create function deathreg_normal_match(normal boolean, p text) returns boolean language sql immutable as $$
    select nullif(p,'') is null or normal = p::boolean
$$;
drop function if exists deathreg_age_match;
create function deathreg_age_match(age numeric, afrom text, ato text) returns boolean language sql immutable as $$
    select (nullif(afrom,'') is null or afrom::int < 0 or age >= afrom::int)
       and (nullif(ato,'') is null or ato::int < 0 or age <= ato::int)
$$;
drop function if exists deathreg_date_match;
create function deathreg_date_match(d timestamp, dfrom text, dto text) returns boolean language sql immutable as $$
    select (nullif(dfrom,'') is null or d::date >= dfrom::timestamp::date)
       and (nullif(dto,'') is null or d::date <= dto::timestamp::date)
$$;
drop function if exists deathreg_age_group;
create function deathreg_age_group(age int) returns text language sql immutable as $$
    select case when age is null then 'Unknown' when age < 1 then 'Under 1' when age <= 4 then '1-4'
                when age <= 14 then '5-14' when age <= 24 then '15-24' when age <= 34 then '25-34'
                when age <= 44 then '35-44' when age <= 54 then '45-54' when age <= 64 then '55-64'
                else '65+' end
$$;

-- DeathRegistrationCount: one row, column total.
drop function if exists selectdeathregistrationcount;
create function selectdeathregistrationcount(
    sex text default null, place_of_death text default null, agerange_type text default null,
    agerangefrom text default null, agerangeto text default null, district_code text default null,
    district_of_death_location text default null, normalregistration text default null,
    regional_code text default null, registry_code text default null)
returns table(total bigint) language sql stable as $$
    select count(*) from deathregistration_stats s
    where deathreg_sex_match(s.sex, selectdeathregistrationcount.sex)
      and deathreg_text_match(s.place_of_death, selectdeathregistrationcount.place_of_death)
      and deathreg_age_match(case when lower(selectdeathregistrationcount.agerange_type) = 'mother'
                                  then s.mother_age else s.age_in_years end,
                             selectdeathregistrationcount.agerangefrom, selectdeathregistrationcount.agerangeto)
      and deathreg_text_match(s.residence_district, selectdeathregistrationcount.district_code)
      and deathreg_text_match(s.residence_district, selectdeathregistrationcount.district_of_death_location)
      and deathreg_normal_match(s.normal_registration, selectdeathregistrationcount.normalregistration)
      and deathreg_text_match(s.residence_region, selectdeathregistrationcount.regional_code)
      and deathreg_text_match(s.registry_code, selectdeathregistrationcount.registry_code)
$$;

-- DeathRegistrationRecords: the matching permanent registrations registered within the date range.
drop function if exists selectdeathregistrationrecords;
create function selectdeathregistrationrecords(
    sex text default null, place_of_death text default null, agerangefrom text default null,
    agerangeto text default null, dateofregistrationrangefrom text default null,
    dateofregistrationrangeto text default null, registry_code text default null,
    district_of_death_location text default null, regional_code text default null,
    district_code text default null, normalregistration text default null)
returns setof deathregistration_stats language sql stable as $$
    select * from deathregistration_stats s
    where deathreg_sex_match(s.sex, selectdeathregistrationrecords.sex)
      and deathreg_text_match(s.place_of_death, selectdeathregistrationrecords.place_of_death)
      and deathreg_age_match(s.age_in_years, selectdeathregistrationrecords.agerangefrom, selectdeathregistrationrecords.agerangeto)
      and deathreg_date_match(s.registration_date, selectdeathregistrationrecords.dateofregistrationrangefrom,
                              selectdeathregistrationrecords.dateofregistrationrangeto)
      and deathreg_text_match(s.registry_code, selectdeathregistrationrecords.registry_code)
      and deathreg_text_match(s.residence_district, selectdeathregistrationrecords.district_of_death_location)
      and deathreg_text_match(s.residence_region, selectdeathregistrationrecords.regional_code)
      and deathreg_text_match(s.residence_district, selectdeathregistrationrecords.district_code)
      and deathreg_normal_match(s.normal_registration, selectdeathregistrationrecords.normalregistration)
    order by s.registration_date, s.identification_number
$$;

-- The count reports. Rows: one per registry (registry_code, male, female, total) or, for the _b
-- reports, one per age group (age_group, male, female, total); only groups with registrations.
-- _UnderOne: deceased under one year of age; _1To4: one to four years; the others all ages.
drop function if exists deathreg_by_registry;
create function deathreg_by_registry(dfrom text, dto text, registry text, normal text, town text,
                                     district text, district_of_death text, region text,
                                     sex text, afrom text, ato text)
returns table(registry_code text, male bigint, female bigint, total bigint) language sql stable as $$
    select s.registry_code,
           count(*) filter (where upper(left(s.sex,1)) = 'M'),
           count(*) filter (where upper(left(s.sex,1)) = 'F'),
           count(*)
    from deathregistration_stats s
    where deathreg_date_match(s.registration_date, dfrom, dto)
      and deathreg_text_match(s.registry_code, registry)
      and deathreg_normal_match(s.normal_registration, normal)
      and deathreg_text_match(s.residence_town, town)
      and deathreg_text_match(s.residence_district, district)
      and deathreg_text_match(s.residence_district, district_of_death)
      and deathreg_text_match(s.residence_region, region)
      and deathreg_sex_match(s.sex, deathreg_by_registry.sex)
      and deathreg_age_match(s.age_in_years, afrom, ato)
    group by s.registry_code
    order by s.registry_code
$$;

drop function if exists deathreg_by_age_group;
create function deathreg_by_age_group(dfrom text, dto text, registry text, normal text,
                                      district text, district_of_death text, region text)
returns table(age_group text, male bigint, female bigint, total bigint) language sql stable as $$
    select deathreg_age_group(s.age_in_years),
           count(*) filter (where upper(left(s.sex,1)) = 'M'),
           count(*) filter (where upper(left(s.sex,1)) = 'F'),
           count(*)
    from deathregistration_stats s
    where deathreg_date_match(s.registration_date, dfrom, dto)
      and deathreg_text_match(s.registry_code, registry)
      and deathreg_normal_match(s.normal_registration, normal)
      and deathreg_text_match(s.residence_district, district)
      and deathreg_text_match(s.residence_district, district_of_death)
      and deathreg_text_match(s.residence_region, region)
    group by 1
    order by min(coalesce(s.age_in_years, 1000))
$$;

drop function if exists selectdeathregistrationcountreport_underone;
create function selectdeathregistrationcountreport_underone(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    district_code text default null, district_of_death_location text default null,
    normalregistration text default null, regional_code text default null, registry_code text default null)
returns table(registry_code text, male bigint, female bigint, total bigint) language sql stable as $$
    select * from deathreg_by_registry($1, $2, $7, $5, null, $3, $4, $6, null, null, '0')
$$;

drop function if exists selectdeathregistrationcountreport_1to4;
create function selectdeathregistrationcountreport_1to4(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    district_code text default null, district_of_death_location text default null,
    normalregistration text default null, regional_code text default null, registry_code text default null)
returns table(registry_code text, male bigint, female bigint, total bigint) language sql stable as $$
    select * from deathreg_by_registry($1, $2, $7, $5, null, $3, $4, $6, null, '1', '4')
$$;

drop function if exists selectdeathregistrationcountreport;
create function selectdeathregistrationcountreport(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, district_code text default null,
    town_of_death_location text default null, normalregistration text default null,
    regional_code text default null)
returns table(registry_code text, male bigint, female bigint, total bigint) language sql stable as $$
    select * from deathreg_by_registry($1, $2, $3, $6, $5, $4, null, $7, null, null, null)
$$;

drop function if exists selectdynamicdeathregistrationcountreport;
create function selectdynamicdeathregistrationcountreport(
    agerangefrom text default null, agerangeto text default null,
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, town_of_death_location text default null,
    regional_code text default null, district_code text default null,
    sex text default null, normalregistration text default null)
returns table(registry_code text, male bigint, female bigint, total bigint) language sql stable as $$
    select * from deathreg_by_registry($3, $4, $5, $10, $6, $8, null, $7, $9, $1, $2)
$$;

drop function if exists selectdeathregistrationcountreport_b;
create function selectdeathregistrationcountreport_b(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    district_code text default null, district_of_death_location text default null,
    normalregistration text default null, regional_code text default null, registry_code text default null)
returns table(age_group text, male bigint, female bigint, total bigint) language sql stable as $$
    select * from deathreg_by_age_group($1, $2, $7, $5, $3, $4, $6)
$$;

-- LateDeathRegistrationCountReport_b: late registrations within the date range by age group.
drop function if exists selectlatedeathregistrationcountreport_b;
create function selectlatedeathregistrationcountreport_b(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null)
returns table(age_group text, male bigint, female bigint, total bigint) language sql stable as $$
    select * from deathreg_by_age_group($1, $2, null, '0', null, null, null)
$$;
