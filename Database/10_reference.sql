-- Reference data (owned by 10_reference.sql): registries, districts, user groups, app details
-- (saved through TableName.Coroner), group user rights, users.
-- Every procedure parameter is text default null; '' counts as NULL (values that come back from a
-- Retrieve are strings, NULL coming back as '').
-- Selects: a NULL parameter matches all; UseWildCards true makes text parameters ILIKE patterns;
-- a NULL Deleted parameter leaves out tagged rows, a given one matches the flag.
-- Saves: update by key (a NULL parameter keeps the stored value), else insert (key from the
-- sequence when none is given).

-- ---------------------------------------------------------------- helpers
drop function if exists refdata_text_ok;
create function refdata_text_ok(v text, p text, wild text) returns boolean
language sql immutable as $$
    select nullif(p, '') is null
        or case when coalesce(nullif(wild, '')::boolean, false) then v ilike p else v = p end
$$;

drop function if exists refdata_id_ok;
create function refdata_id_ok(v bigint, p text) returns boolean
language sql immutable as $$
    select nullif(p, '') is null or v = nullif(p, '')::bigint
$$;

drop function if exists refdata_flag_ok;
create function refdata_flag_ok(flag boolean, p text) returns boolean
language sql immutable as $$
    select case when nullif(p, '') is null then not flag else flag = nullif(p, '')::boolean end
$$;

-- ---------------------------------------------------------------- Registry (RegistryData)
create table if not exists registry (
    registry_id bigserial primary key,
    registry_code text,
    registry_name text,
    district_code text,
    registry_datetime timestamp,
    submodule_id bigint,
    user_id bigint,
    deleted boolean not null default false
);

-- create/update send Deleted, Registry_DateTime, SubModule_ID, Registry_ID, User_ID;
-- TaggedDelete sends the row of selectregistry.
drop function if exists saveregistry;
create function saveregistry(
    deleted text default null, registry_datetime text default null, submodule_id text default null,
    registry_id text default null, user_id text default null, registry_code text default null,
    registry_name text default null, district_code text default null)
returns void language plpgsql as $$
#variable_conflict use_column
declare k bigint := nullif(saveregistry.registry_id, '')::bigint;
begin
    update registry r set
        registry_code = coalesce(nullif(saveregistry.registry_code, ''), r.registry_code),
        registry_name = coalesce(nullif(saveregistry.registry_name, ''), r.registry_name),
        district_code = coalesce(nullif(saveregistry.district_code, ''), r.district_code),
        registry_datetime = coalesce(nullif(saveregistry.registry_datetime, '')::timestamp, r.registry_datetime),
        submodule_id = coalesce(nullif(saveregistry.submodule_id, '')::bigint, r.submodule_id),
        user_id = coalesce(nullif(saveregistry.user_id, '')::bigint, r.user_id),
        deleted = coalesce(nullif(saveregistry.deleted, '')::boolean, r.deleted)
    where r.registry_id = k;
    if not found then
        insert into registry (registry_id, registry_code, registry_name, district_code,
                              registry_datetime, submodule_id, user_id, deleted)
        values (coalesce(k, nextval(pg_get_serial_sequence('registry', 'registry_id'))),
                nullif(saveregistry.registry_code, ''), nullif(saveregistry.registry_name, ''),
                nullif(saveregistry.district_code, ''),
                nullif(saveregistry.registry_datetime, '')::timestamp,
                nullif(saveregistry.submodule_id, '')::bigint, nullif(saveregistry.user_id, '')::bigint,
                coalesce(nullif(saveregistry.deleted, '')::boolean, false));
    end if;
end $$;

-- the names of BDParameters.AddParameter(RegistryParams, ...)
drop function if exists selectregistry;
create function selectregistry(
    deleted text default null, district_code text default null, registry_code text default null,
    registry_id text default null, registry_name text default null, usewildcards text default null)
returns setof registry language sql stable as $$
    select r.* from registry r
    where refdata_flag_ok(r.deleted, selectregistry.deleted)
      and refdata_id_ok(r.registry_id, selectregistry.registry_id)
      and refdata_text_ok(r.district_code, selectregistry.district_code, selectregistry.usewildcards)
      and refdata_text_ok(r.registry_code, selectregistry.registry_code, selectregistry.usewildcards)
      and refdata_text_ok(r.registry_name, selectregistry.registry_name, selectregistry.usewildcards)
    order by r.registry_id
$$;

drop function if exists deleteregistry;
create function deleteregistry(registry_id text default null) returns void
language sql as $$
    delete from registry r where r.registry_id = nullif(deleteregistry.registry_id, '')::bigint
$$;

-- ---------------------------------------------------------------- District (DistrictData)
create table if not exists district (
    district_id bigserial primary key,
    district_code text,
    district_name text,
    regional_code text,
    remark text,
    childcare_id bigint,
    deleted boolean not null default false
);

-- create/update send Deleted, Remark, District_ID, District_Name, ChildCare_ID;
-- TaggedDelete sends the row of selectdistrict.
drop function if exists savedistrict;
create function savedistrict(
    deleted text default null, remark text default null, district_id text default null,
    district_name text default null, childcare_id text default null,
    district_code text default null, regional_code text default null)
returns void language plpgsql as $$
#variable_conflict use_column
declare k bigint := nullif(savedistrict.district_id, '')::bigint;
begin
    update district d set
        district_code = coalesce(nullif(savedistrict.district_code, ''), d.district_code),
        district_name = coalesce(nullif(savedistrict.district_name, ''), d.district_name),
        regional_code = coalesce(nullif(savedistrict.regional_code, ''), d.regional_code),
        remark = coalesce(nullif(savedistrict.remark, ''), d.remark),
        childcare_id = coalesce(nullif(savedistrict.childcare_id, '')::bigint, d.childcare_id),
        deleted = coalesce(nullif(savedistrict.deleted, '')::boolean, d.deleted)
    where d.district_id = k;
    if not found then
        insert into district (district_id, district_code, district_name, regional_code, remark,
                              childcare_id, deleted)
        values (coalesce(k, nextval(pg_get_serial_sequence('district', 'district_id'))),
                nullif(savedistrict.district_code, ''), nullif(savedistrict.district_name, ''),
                nullif(savedistrict.regional_code, ''), nullif(savedistrict.remark, ''),
                nullif(savedistrict.childcare_id, '')::bigint,
                coalesce(nullif(savedistrict.deleted, '')::boolean, false));
    end if;
end $$;

-- the names of BDParameters.AddParameter(DistrictParams, ...)
drop function if exists selectdistrict;
create function selectdistrict(
    deleted text default null, district_code text default null, district_id text default null,
    district_name text default null, regional_code text default null, usewildcards text default null)
returns setof district language sql stable as $$
    select d.* from district d
    where refdata_flag_ok(d.deleted, selectdistrict.deleted)
      and refdata_id_ok(d.district_id, selectdistrict.district_id)
      and refdata_text_ok(d.district_code, selectdistrict.district_code, selectdistrict.usewildcards)
      and refdata_text_ok(d.district_name, selectdistrict.district_name, selectdistrict.usewildcards)
      and refdata_text_ok(d.regional_code, selectdistrict.regional_code, selectdistrict.usewildcards)
    order by d.district_id
$$;

drop function if exists deletedistrict;
create function deletedistrict(district_id text default null) returns void
language sql as $$
    delete from district d where d.district_id = nullif(deletedistrict.district_id, '')::bigint
$$;

-- ---------------------------------------------------------------- UserGroup (UserGroupData)
create table if not exists usergroup (
    usergroup_id bigserial primary key,
    nameofgroup text not null,
    remark text,
    principal text,
    deleted boolean not null default false
);

-- create (DataConnector.Save(..., ref key): O_UserGroup_ID is InputOutput) and update send
-- Deleted, NameOfGroup, O_UserGroup_ID, UserGroup_ID, Principal; TaggedDelete sends the row of
-- selectusergroup plus O_UserGroup_ID. Returns the key as O_UserGroup_ID.
drop function if exists saveusergroup;
drop type if exists usergroup_saved;
create type usergroup_saved as (o_usergroup_id bigint);
create function saveusergroup(
    deleted text default null, nameofgroup text default null, o_usergroup_id text default null,
    usergroup_id text default null, principal text default null, remark text default null)
returns setof usergroup_saved language plpgsql as $$
#variable_conflict use_column
declare k bigint := coalesce(nullif(saveusergroup.usergroup_id, ''), nullif(saveusergroup.o_usergroup_id, ''))::bigint;
begin
    update usergroup g set
        nameofgroup = coalesce(nullif(saveusergroup.nameofgroup, ''), g.nameofgroup),
        remark = coalesce(nullif(saveusergroup.remark, ''), g.remark),
        principal = coalesce(nullif(saveusergroup.principal, ''), g.principal),
        deleted = coalesce(nullif(saveusergroup.deleted, '')::boolean, g.deleted)
    where g.usergroup_id = k;
    if not found then
        insert into usergroup (usergroup_id, nameofgroup, remark, principal, deleted)
        values (coalesce(k, nextval(pg_get_serial_sequence('usergroup', 'usergroup_id'))),
                nullif(saveusergroup.nameofgroup, ''), nullif(saveusergroup.remark, ''),
                nullif(saveusergroup.principal, ''),
                coalesce(nullif(saveusergroup.deleted, '')::boolean, false))
        returning usergroup_id into k;
    end if;
    return query select k;
end $$;

-- the names of BDParameters.AddParameter(UserGroupParams, ...); no O_UserGroup_ID column
-- (TaggedDelete adds it)
drop function if exists selectusergroup;
create function selectusergroup(
    deleted text default null, nameofgroup text default null, remark text default null,
    usergroup_id text default null, usewildcards text default null)
returns setof usergroup language sql stable as $$
    select g.* from usergroup g
    where refdata_flag_ok(g.deleted, selectusergroup.deleted)
      and refdata_id_ok(g.usergroup_id, selectusergroup.usergroup_id)
      and refdata_text_ok(g.nameofgroup, selectusergroup.nameofgroup, selectusergroup.usewildcards)
      and refdata_text_ok(g.remark, selectusergroup.remark, selectusergroup.usewildcards)
    order by g.usergroup_id
$$;

drop function if exists deleteusergroup;
create function deleteusergroup(usergroup_id text default null) returns void
language sql as $$
    delete from usergroup g where g.usergroup_id = nullif(deleteusergroup.usergroup_id, '')::bigint
$$;

-- ---------------------------------------------------------------- App details (AppDetailsData, TableName.Coroner)
create table if not exists appdetails (
    parid bigserial primary key,
    parkey text,
    pargroup text,
    parvalue text,
    parversion text,
    pardelete boolean not null default false
);

-- create/update send parID, parKey, parDelete, parGroup, parValue, parVersion;
-- TaggedDelete sends the row of selectappdetails.
drop function if exists savecoroner;
create function savecoroner(
    parid text default null, parkey text default null, pardelete text default null,
    pargroup text default null, parvalue text default null, parversion text default null)
returns void language plpgsql as $$
#variable_conflict use_column
declare k bigint := nullif(savecoroner.parid, '')::bigint;
begin
    update appdetails a set
        parkey = coalesce(nullif(savecoroner.parkey, ''), a.parkey),
        pargroup = coalesce(nullif(savecoroner.pargroup, ''), a.pargroup),
        parvalue = coalesce(nullif(savecoroner.parvalue, ''), a.parvalue),
        parversion = coalesce(nullif(savecoroner.parversion, ''), a.parversion),
        pardelete = coalesce(nullif(savecoroner.pardelete, '')::boolean, a.pardelete)
    where a.parid = k;
    if not found then
        insert into appdetails (parid, parkey, pargroup, parvalue, parversion, pardelete)
        values (coalesce(k, nextval(pg_get_serial_sequence('appdetails', 'parid'))),
                nullif(savecoroner.parkey, ''), nullif(savecoroner.pargroup, ''),
                nullif(savecoroner.parvalue, ''), nullif(savecoroner.parversion, ''),
                coalesce(nullif(savecoroner.pardelete, '')::boolean, false));
    end if;
end $$;

-- the names of BDParameters.AddParameter(CoronerParams, ...): of these only parID and Deleted
-- (the parDelete flag) name stored app details; Coroner_ID, Coroner_Name and
-- Coroner_Court_Address are taken and have nothing to match.
drop function if exists selectappdetails;
create function selectappdetails(
    coroner_court_address text default null, coroner_id text default null, parid text default null,
    coroner_name text default null, deleted text default null, usewildcards text default null)
returns setof appdetails language sql stable as $$
    select a.* from appdetails a
    where refdata_flag_ok(a.pardelete, selectappdetails.deleted)
      and refdata_id_ok(a.parid, selectappdetails.parid)
    order by a.parid
$$;

drop function if exists deletecoroner;
create function deletecoroner(parid text default null) returns void
language sql as $$
    delete from appdetails a where a.parid = nullif(deletecoroner.parid, '')::bigint
$$;

-- ---------------------------------------------------------------- Group user rights (Group_UserRightsData)
create table if not exists group_userrights (
    group_userrights_id bigserial primary key,
    group_id bigint not null,
    userrights_id bigint not null,
    unique (group_id, userrights_id)
);

-- create/update send Group_ID, UserRights_ID: the pair is the row, stored once.
drop function if exists savegroup_userrights;
create function savegroup_userrights(group_id text default null, userrights_id text default null)
returns void language sql as $$
    insert into group_userrights (group_id, userrights_id)
    values (nullif(savegroup_userrights.group_id, '')::bigint,
            nullif(savegroup_userrights.userrights_id, '')::bigint)
    on conflict (group_id, userrights_id) do nothing
$$;

-- the names of BDParameters.AddParameter(Group_UserRightsParams, ...)
drop function if exists selectgroup_userrights;
create function selectgroup_userrights(
    group_id text default null, group_userrights_id text default null, userrights_id text default null)
returns setof group_userrights language sql stable as $$
    select x.* from group_userrights x
    where refdata_id_ok(x.group_id, selectgroup_userrights.group_id)
      and refdata_id_ok(x.group_userrights_id, selectgroup_userrights.group_userrights_id)
      and refdata_id_ok(x.userrights_id, selectgroup_userrights.userrights_id)
    order by x.group_userrights_id
$$;

-- the names of BDParameters.AddParameter(Group_UserRightsDeleteParams, ...): one of them is set
drop function if exists deletegroup_userrights;
create function deletegroup_userrights(group_id text default null, group_userrights_id text default null)
returns void language sql as $$
    delete from group_userrights x
    where x.group_id = nullif(deletegroup_userrights.group_id, '')::bigint
       or x.group_userrights_id = nullif(deletegroup_userrights.group_userrights_id, '')::bigint
$$;

-- ---------------------------------------------------------------- User (UserData)
create table if not exists users (
    user_id bigserial primary key,
    username text,
    password text,
    first_name text,
    middle_name text,
    last_name text,
    group_id bigint,
    description text,
    privileges text,
    preferences text,
    mail text,
    type text,
    entrytime timestamp,
    entry_user text,
    active boolean not null default true,
    deleted boolean not null default false,
    entry_date timestamp not null default now()
);

-- create/update send EntryTime, Deleted, password, description, privileges, Preferences, Mail,
-- Type, Username, User_ID; TaggedDelete sends the row of selectuser less Entry_date.
drop function if exists saveuser;
create function saveuser(
    entrytime text default null, deleted text default null, password text default null,
    description text default null, privileges text default null, preferences text default null,
    mail text default null, type text default null, username text default null,
    user_id text default null, first_name text default null, middle_name text default null,
    last_name text default null, group_id text default null, entry_user text default null,
    active text default null)
returns void language plpgsql as $$
#variable_conflict use_column
declare k bigint := nullif(saveuser.user_id, '')::bigint;
begin
    update users u set
        username = coalesce(nullif(saveuser.username, ''), u.username),
        password = coalesce(nullif(saveuser.password, ''), u.password),
        first_name = coalesce(nullif(saveuser.first_name, ''), u.first_name),
        middle_name = coalesce(nullif(saveuser.middle_name, ''), u.middle_name),
        last_name = coalesce(nullif(saveuser.last_name, ''), u.last_name),
        group_id = coalesce(nullif(saveuser.group_id, '')::bigint, u.group_id),
        description = coalesce(nullif(saveuser.description, ''), u.description),
        privileges = coalesce(nullif(saveuser.privileges, ''), u.privileges),
        preferences = coalesce(nullif(saveuser.preferences, ''), u.preferences),
        mail = coalesce(nullif(saveuser.mail, ''), u.mail),
        type = coalesce(nullif(saveuser.type, ''), u.type),
        entrytime = coalesce(nullif(saveuser.entrytime, '')::timestamp, u.entrytime),
        entry_user = coalesce(nullif(saveuser.entry_user, ''), u.entry_user),
        active = coalesce(nullif(saveuser.active, '')::boolean, u.active),
        deleted = coalesce(nullif(saveuser.deleted, '')::boolean, u.deleted)
    where u.user_id = k;
    if not found then
        insert into users (user_id, username, password, first_name, middle_name, last_name, group_id,
                           description, privileges, preferences, mail, type, entrytime, entry_user,
                           active, deleted)
        values (coalesce(k, nextval(pg_get_serial_sequence('users', 'user_id'))),
                nullif(saveuser.username, ''), nullif(saveuser.password, ''),
                nullif(saveuser.first_name, ''), nullif(saveuser.middle_name, ''),
                nullif(saveuser.last_name, ''), nullif(saveuser.group_id, '')::bigint,
                nullif(saveuser.description, ''), nullif(saveuser.privileges, ''),
                nullif(saveuser.preferences, ''), nullif(saveuser.mail, ''), nullif(saveuser.type, ''),
                nullif(saveuser.entrytime, '')::timestamp, nullif(saveuser.entry_user, ''),
                coalesce(nullif(saveuser.active, '')::boolean, true),
                coalesce(nullif(saveuser.deleted, '')::boolean, false));
    end if;
end $$;

-- the names of BDParameters.AddParameter(UserParams, ...); returns Entry_date (TaggedDelete
-- removes it). The password always matches exactly.
drop function if exists selectuser;
create function selectuser(
    active text default null, deleted text default null, entry_user text default null,
    first_name text default null, group_id text default null, last_name text default null,
    middle_name text default null, password text default null, user_id text default null,
    username text default null, usewildcards text default null)
returns setof users language sql stable as $$
    select u.* from users u
    where refdata_flag_ok(u.deleted, selectuser.deleted)
      and (nullif(selectuser.active, '') is null or u.active = nullif(selectuser.active, '')::boolean)
      and refdata_id_ok(u.user_id, selectuser.user_id)
      and refdata_id_ok(u.group_id, selectuser.group_id)
      and refdata_text_ok(u.username, selectuser.username, selectuser.usewildcards)
      and refdata_text_ok(u.first_name, selectuser.first_name, selectuser.usewildcards)
      and refdata_text_ok(u.middle_name, selectuser.middle_name, selectuser.usewildcards)
      and refdata_text_ok(u.last_name, selectuser.last_name, selectuser.usewildcards)
      and refdata_text_ok(u.entry_user, selectuser.entry_user, selectuser.usewildcards)
      and refdata_text_ok(u.password, selectuser.password, null)
    order by u.user_id
$$;

drop function if exists deleteuser;
create function deleteuser(user_id text default null) returns void
language sql as $$
    delete from users u where u.user_id = nullif(deleteuser.user_id, '')::bigint
$$;
