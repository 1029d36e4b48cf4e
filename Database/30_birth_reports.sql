-- Birth contribution reports of BirthBusinessLogic (owned by 30_birth_reports.sql; tables in 20_birth.sql).
-- Every report is sent the same eight parameters (BirthRegistrationCountReportParams):
--   DateofRegistrationRangeFrom, DateofRegistrationRangeTo, Registry_Code, NormalRegistration,
--   Town_of_Delivery_location, District_code, Regional_code, Batch_Month.
-- An empty or NULL parameter matches all rows. Each report filters on the parameters that name a field its rows hold:
--   * reports on fields of the birth registration (Social_Security_Number, O_LOC_Code, o_Default_Option_Code) read
--     permanent births (birthregistration) that pass the filter of the birth statistics (birth_matches in
--     20_birth.sql, see birthrpt_births). A birth holds no batch month, so Batch_Month does not filter them.
--   * reports on contribution fields that only FileParams names (Amount, Receipt_Date, Employer_Number,
--     Period_Of_Contribution, Batch_Month, Branch_Name) read the contribution rows of filedetails (rows saved through
--     SaveFileDetails that are not file-tracking rows, i.e. have no filenumber/fileitem; not deleted) entered within the
--     date range (entry_date, or datecreated when none; inclusive by day) and of that Batch_Month. Contributions hold no registry, town, district,
--     region or registration kind, so those parameters do not filter them.

-- Recognised option codes: the fixed set of codes the system reports on by name, E (Report_Of_Option_Code_E) and
-- F (Report_Of_Option_Code_F), compared case-insensitively after trimming. Any other filled code is unrecognised;
-- a blank code is missing, not unrecognised.
drop function if exists birthrpt_option_code_recognised;
create function birthrpt_option_code_recognised(code text) returns boolean
language sql immutable as $$
    select upper(trim(code)) in ('E', 'F');
$$;

-- Recognised period of contribution: a month written 'yyyyMM' (six digits, month 01-12), e.g. '202503'.
-- Anything else that is filled (e.g. '2025-03', '202513', 'MAR25') is unrecognised; a blank period is missing.
drop function if exists birthrpt_period_recognised;
create function birthrpt_period_recognised(period text) returns boolean
language sql immutable as $$
    select trim(period) ~ '^[0-9]{4}(0[1-9]|1[0-2])$';
$$;

-- Permanent births matching the report filters: the same filter as the birth statistics of 20_birth.sql
-- (birth_matches: not deleted/tagged; registered -- Date_of_Registration, else entry_date -- within the range by day;
-- registry_code, town_of_delivery_location, district_code (or normal_normal_district_code), regional_code equal;
-- NormalRegistration '1' normal / '0' late registration), so these reports agree with BirthRegistrationCountReport.
drop function if exists birthrpt_births;
create function birthrpt_births(p_from text, p_to text, p_registry_code text, p_normal text,
                                p_town text, p_district_code text, p_regional_code text)
returns setof birthregistration
language sql stable as $$
    select b.* from birthregistration b
    where birth_matches(b, null, null, null, null, null, p_registry_code, p_normal, p_town,
                        p_district_code, p_regional_code, null, p_from, p_to);
$$;

-- Contribution rows of filedetails matching the report filters.
drop function if exists birthrpt_contributions;
create function birthrpt_contributions(p_from text, p_to text, p_batch_month text)
returns setof filedetails
language sql stable as $$
    select c.* from filedetails c
    where not c.deleted
      and coalesce(trim(c.filenumber), '') = '' and coalesce(trim(c.fileitem), '') = ''
      and (nullif(p_from, '') is null or coalesce(c.entry_date, c.datecreated) >= nullif(p_from, '')::timestamp::date)
      and (nullif(p_to, '') is null or coalesce(c.entry_date, c.datecreated) < nullif(p_to, '')::timestamp::date + 1)
      and (nullif(p_batch_month, '') is null or trim(c.batch_month) = trim(p_batch_month));
$$;

-- The columns the birth reports list, of the permanent births matching the report filters.
drop type if exists birthrpt_birth_row cascade;
create type birthrpt_birth_row as (birthregistration_id bigint, registry_code text, serial_number text,
    first_name text, middle_name text, last_name text, childslastname text, sex text,
    date_of_birth timestamp, date_of_registration timestamp,
    town_of_delivery_location text, district_code text, regional_code text,
    o_normal_registration boolean, social_security_number text, o_loc_code text, o_default_option_code text);
drop function if exists birthrpt_birth_rows;
create function birthrpt_birth_rows(p_from text, p_to text, p_registry_code text, p_normal text,
                                    p_town text, p_district_code text, p_regional_code text)
returns setof birthrpt_birth_row
language sql stable as $$
    select b.birthregistration_id, b.registry_code, b.serial_number,
           b.first_name, b.middle_name, b.last_name, b.childslastname, b.sex,
           b.date_of_birth, b.date_of_registration,
           b.town_of_delivery_location, b.district_code, b.regional_code,
           b.o_normal_registration, b.social_security_number, b.o_loc_code, b.o_default_option_code
    from birthrpt_births(p_from, p_to, p_registry_code, p_normal, p_town, p_district_code, p_regional_code) b;
$$;

-- The columns the blank contribution reports list, of the contribution rows matching the report filters.
drop type if exists birthrpt_contribution_row cascade;
create type birthrpt_contribution_row as (filedetails_id bigint, option_code text, soc_security text, surname text,
    first_name text, other_names text, employer_number text, period_of_contribution text, amount numeric,
    receipt_date timestamp, date_of_transfer timestamp, loc_code text, batch_month text, branch_name text,
    entry_date timestamp, entry_user text);
drop function if exists birthrpt_contribution_rows;
create function birthrpt_contribution_rows(p_from text, p_to text, p_batch_month text)
returns setof birthrpt_contribution_row
language sql stable as $$
    select coalesce(c.filedetails_id, c.id), c.option_code, c.soc_security, c.surname, c.first_name, c.other_names,
           c.employer_number, c.period_of_contribution, c.amount, c.receipt_date,
           c.date_of_transfer, c.loc_code, c.batch_month, c.branch_name,
           c.entry_date, c.entry_user
    from birthrpt_contributions(p_from, p_to, p_batch_month) c;
$$;

-- Report_Of_Blank_Social_Security_Number: births with no Social_Security_Number.
drop function if exists selectreportofblanksocialsecuritynumber;
create function selectreportofblanksocialsecuritynumber(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_birth_row
language sql stable as $$
    select b.* from birthrpt_birth_rows(selectreportofblanksocialsecuritynumber.dateofregistrationrangefrom, selectreportofblanksocialsecuritynumber.dateofregistrationrangeto, selectreportofblanksocialsecuritynumber.registry_code,
                         selectreportofblanksocialsecuritynumber.normalregistration, selectreportofblanksocialsecuritynumber.town_of_delivery_location, selectreportofblanksocialsecuritynumber.district_code, selectreportofblanksocialsecuritynumber.regional_code) b
    where coalesce(trim(b.social_security_number), '') = ''
    order by b.birthregistration_id;
$$;

-- Report_Of_Blank_LOC_Code: births with no O_LOC_Code.
drop function if exists selectreportofblankloccode;
create function selectreportofblankloccode(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_birth_row
language sql stable as $$
    select b.* from birthrpt_birth_rows(selectreportofblankloccode.dateofregistrationrangefrom, selectreportofblankloccode.dateofregistrationrangeto, selectreportofblankloccode.registry_code,
                         selectreportofblankloccode.normalregistration, selectreportofblankloccode.town_of_delivery_location, selectreportofblankloccode.district_code, selectreportofblankloccode.regional_code) b
    where coalesce(trim(b.o_loc_code), '') = ''
    order by b.birthregistration_id;
$$;

-- Report_Of_Option_Code_E: births whose o_Default_Option_Code is E.
drop function if exists selectreportoptioncode_e;
create function selectreportoptioncode_e(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_birth_row
language sql stable as $$
    select b.* from birthrpt_birth_rows(selectreportoptioncode_e.dateofregistrationrangefrom, selectreportoptioncode_e.dateofregistrationrangeto, selectreportoptioncode_e.registry_code,
                         selectreportoptioncode_e.normalregistration, selectreportoptioncode_e.town_of_delivery_location, selectreportoptioncode_e.district_code, selectreportoptioncode_e.regional_code) b
    where upper(trim(b.o_default_option_code)) = 'E'
    order by b.birthregistration_id;
$$;

-- Report_Of_Option_Code_F: births whose o_Default_Option_Code is F.
drop function if exists selectreportoptioncode_f;
create function selectreportoptioncode_f(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_birth_row
language sql stable as $$
    select b.* from birthrpt_birth_rows(selectreportoptioncode_f.dateofregistrationrangefrom, selectreportoptioncode_f.dateofregistrationrangeto, selectreportoptioncode_f.registry_code,
                         selectreportoptioncode_f.normalregistration, selectreportoptioncode_f.town_of_delivery_location, selectreportoptioncode_f.district_code, selectreportoptioncode_f.regional_code) b
    where upper(trim(b.o_default_option_code)) = 'F'
    order by b.birthregistration_id;
$$;

-- Report_Of_Unrecognised_Option_Code: births whose o_Default_Option_Code is filled but not a recognised code (see birthrpt_option_code_recognised).
drop function if exists selectreportunrecognisedoptioncode;
create function selectreportunrecognisedoptioncode(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_birth_row
language sql stable as $$
    select b.* from birthrpt_birth_rows(selectreportunrecognisedoptioncode.dateofregistrationrangefrom, selectreportunrecognisedoptioncode.dateofregistrationrangeto, selectreportunrecognisedoptioncode.registry_code,
                         selectreportunrecognisedoptioncode.normalregistration, selectreportunrecognisedoptioncode.town_of_delivery_location, selectreportunrecognisedoptioncode.district_code, selectreportunrecognisedoptioncode.regional_code) b
    where coalesce(trim(b.o_default_option_code), '') <> '' and not birthrpt_option_code_recognised(b.o_default_option_code)
    order by b.birthregistration_id;
$$;

-- ReportOnBlankReceiptDate: contributions with no Receipt_Date.
drop function if exists selectreportonblankreceiptdate;
create function selectreportonblankreceiptdate(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_contribution_row
language sql stable as $$
    select c.* from birthrpt_contribution_rows(selectreportonblankreceiptdate.dateofregistrationrangefrom, selectreportonblankreceiptdate.dateofregistrationrangeto, selectreportonblankreceiptdate.batch_month) c
    where c.receipt_date is null
    order by c.filedetails_id;
$$;

-- Report_Of_Blank_Amount: contributions with no Amount (0 is an amount, not a blank).
drop function if exists selectreportonblankamount;
create function selectreportonblankamount(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_contribution_row
language sql stable as $$
    select c.* from birthrpt_contribution_rows(selectreportonblankamount.dateofregistrationrangefrom, selectreportonblankamount.dateofregistrationrangeto, selectreportonblankamount.batch_month) c
    where c.amount is null
    order by c.filedetails_id;
$$;

-- Report_Of_Blank_Employer_Number: contributions with no Employer_Number.
drop function if exists selectreportofblankemployernumber;
create function selectreportofblankemployernumber(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_contribution_row
language sql stable as $$
    select c.* from birthrpt_contribution_rows(selectreportofblankemployernumber.dateofregistrationrangefrom, selectreportofblankemployernumber.dateofregistrationrangeto, selectreportofblankemployernumber.batch_month) c
    where coalesce(trim(c.employer_number), '') = ''
    order by c.filedetails_id;
$$;

-- Report_Of_Blank_Period: contributions with no Period_Of_Contribution.
drop function if exists birth_rpt_blank_period;
create function birth_rpt_blank_period(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_contribution_row
language sql stable as $$
    select c.* from birthrpt_contribution_rows(birth_rpt_blank_period.dateofregistrationrangefrom, birth_rpt_blank_period.dateofregistrationrangeto, birth_rpt_blank_period.batch_month) c
    where coalesce(trim(c.period_of_contribution), '') = ''
    order by c.filedetails_id;
$$;

-- Report_Of_Unrecognised_Period: contributions whose Period_Of_Contribution is filled but not a recognised period (see birthrpt_period_recognised).
drop function if exists selectreportofunrecognisedperiod;
create function selectreportofunrecognisedperiod(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns setof birthrpt_contribution_row
language sql stable as $$
    select c.* from birthrpt_contribution_rows(selectreportofunrecognisedperiod.dateofregistrationrangefrom, selectreportofunrecognisedperiod.dateofregistrationrangeto, selectreportofunrecognisedperiod.batch_month) c
    where coalesce(trim(c.period_of_contribution), '') <> '' and not birthrpt_period_recognised(c.period_of_contribution)
    order by c.filedetails_id;
$$;

-- Contribution_Analysis_By_Amounts: per Amount, the number of contributions of that amount, of employers paying it, and their total.
drop function if exists selectcontributionanalysisbyamounts;
create function selectcontributionanalysisbyamounts(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns table(amount numeric, number_of_contributions bigint, number_of_employers bigint, total_amount numeric)
language sql stable as $$
    select c.amount, count(*), count(distinct nullif(trim(c.employer_number), '')), coalesce(sum(c.amount), 0)
    from birthrpt_contributions(selectcontributionanalysisbyamounts.dateofregistrationrangefrom, selectcontributionanalysisbyamounts.dateofregistrationrangeto, selectcontributionanalysisbyamounts.batch_month) c
    where c.amount is not null
    group by 1
    order by 1;
$$;

-- Contribution_Analysis_By_Number_Of_Contributions: employers grouped by how many contributions each made
-- (number_of_contributions = contributions per employer; number_of_employers = employers with that many; total_amount = their total).
drop function if exists selectcontributionanalysisbynumberofcontributions;
create function selectcontributionanalysisbynumberofcontributions(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns table(number_of_contributions bigint, number_of_employers bigint, total_amount numeric)
language sql stable as $$
    select e.n, count(*), coalesce(sum(e.total), 0)
    from (select count(*) as n, sum(c.amount) as total
          from birthrpt_contributions(selectcontributionanalysisbynumberofcontributions.dateofregistrationrangefrom, selectcontributionanalysisbynumberofcontributions.dateofregistrationrangeto, selectcontributionanalysisbynumberofcontributions.batch_month) c
          where coalesce(trim(c.employer_number), '') <> ''
          group by trim(c.employer_number)) e
    group by e.n
    order by e.n;
$$;

-- Report_Of_Contributions_By_Area_By_SSNIT_Branches: per SSNIT branch (Branch_Name, the only area a contribution holds),
-- the number of contributions, of contributing employers, and the total amount.
drop function if exists selectreportofcontributionsbyareabyssnitbranches;
create function selectreportofcontributionsbyareabyssnitbranches(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns table(branch_name text, number_of_contributions bigint, number_of_employers bigint, total_amount numeric)
language sql stable as $$
    select trim(c.branch_name), count(*), count(distinct nullif(trim(c.employer_number), '')), coalesce(sum(c.amount), 0)
    from birthrpt_contributions(selectreportofcontributionsbyareabyssnitbranches.dateofregistrationrangefrom, selectreportofcontributionsbyareabyssnitbranches.dateofregistrationrangeto, selectreportofcontributionsbyareabyssnitbranches.batch_month) c
    where coalesce(trim(c.branch_name), '') <> ''
    group by 1
    order by 1;
$$;

-- Report_Of_Contributions_By_Date_Received: per day of Receipt_Date, the number of contributions, of contributing employers, and the total amount.
drop function if exists selectreportofcontributionsbydatereceived;
create function selectreportofcontributionsbydatereceived(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns table(date_received date, number_of_contributions bigint, number_of_employers bigint, total_amount numeric)
language sql stable as $$
    select c.receipt_date::date, count(*), count(distinct nullif(trim(c.employer_number), '')), coalesce(sum(c.amount), 0)
    from birthrpt_contributions(selectreportofcontributionsbydatereceived.dateofregistrationrangefrom, selectreportofcontributionsbydatereceived.dateofregistrationrangeto, selectreportofcontributionsbydatereceived.batch_month) c
    where c.receipt_date is not null
    group by 1
    order by 1;
$$;

-- Report_Of_Number_Of_Contributing_Employers_By_Batch_Month: per Batch_Month, the number of contributions,
-- of distinct contributing employers (filled Employer_Number), and the total amount.
drop function if exists selectreportofnumberofcontributingemployersbybatchmonth;
create function selectreportofnumberofcontributingemployersbybatchmonth(
    dateofregistrationrangefrom text default null, dateofregistrationrangeto text default null,
    registry_code text default null, normalregistration text default null,
    town_of_delivery_location text default null, district_code text default null,
    regional_code text default null, batch_month text default null)
returns table(batch_month text, number_of_contributions bigint, number_of_employers bigint, total_amount numeric)
language sql stable as $$
    select trim(c.batch_month), count(*), count(distinct nullif(trim(c.employer_number), '')), coalesce(sum(c.amount), 0)
    from birthrpt_contributions(selectreportofnumberofcontributingemployersbybatchmonth.dateofregistrationrangefrom, selectreportofnumberofcontributingemployersbybatchmonth.dateofregistrationrangeto, selectreportofnumberofcontributingemployersbybatchmonth.batch_month) c
    where coalesce(trim(c.batch_month), '') <> ''
    group by 1
    order by 1;
$$;

