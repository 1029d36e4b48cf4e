/*
 * Gathers named values for database calls into an ordered list, where each entry is a one-by-two
 * object array holding a name and a value. Each typed AddParameter overload first fills an empty
 * list with a fixed set of names, all set to DBNull.Value. It then overwrites the entry whose name
 * matches the given one, ignoring letter case; a name that was not seeded is not added.
 * addSingleParameter and addSingleRowTable instead append entries directly.
 * getParameterValueString and the getParameter overloads read values back by exact name, turning
 * "true"/"false" into 1/0 in place. Seeding runs only while the list is empty, so after
 * construction or cleanParameterList the first call decides which names exist until the list is
 * cleared again.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace DataEnumerations
{
    /// <summary>
    /// All state lives in the single parameterList field. The attribute lets an instance be
    /// serialized together with that list, so with binary serialization every stored value must
    /// itself be serializable for the call to succeed.
    /// </summary>
    [Serializable]
    public class BDParameters
    {
        #region Public Enumerators And Functions That Are Used To create ADO.net parameters

        /// <summary>
        /// Every AddParameter overload in this class follows this shape: seed when empty, then set
        /// one value. Example: on a fresh instance, AddParameter(RegionParams.Regional_Name,
        /// "North") adds five DBNull entries in the written order and then replaces index 3 with
        /// Regional_Name = "North", so Count is 5. A second call,
        /// AddParameter(RegionParams.UseWildCards, true), replaces index 4 and seeds nothing,
        /// because the list is no longer empty.
        /// </summary>
        public void AddParameter(DataQueries.RegionParams name, object value)
        {

            // The only guard is an empty list; the enum type plays no part. If another overload or
            // addSingleParameter has already added entries, this block is skipped. The value then
            // lands only if that earlier set holds a name equal to it, ignoring case.
            if (parameterList.Count == 0)
            {

                // The order of these addNull calls fixes the index of each entry as seen through
                // getArrayItem and ArrayListStore, so reordering them moves entries to other
                // positions.
                addNull(DataQueries.RegionParams.Deleted.ToString());
                addNull(DataQueries.RegionParams.Region_ID.ToString());
                addNull(DataQueries.RegionParams.Regional_Code.ToString());
                addNull(DataQueries.RegionParams.Regional_Name.ToString());
                addNull(DataQueries.RegionParams.UseWildCards.ToString());
            }
            // For a defined member, name.ToString() gives the member name, which addParam compares
            // with the seeded names. A numeric value cast to the enum with no matching member
            // prints as digits, matches nothing, and leaves the list as it was.
            addParam(name.ToString(), value);
        }

        //ContributionType--------------------------------------------------------------------------

        public void AddParameter(DataQueries.ContributionTypeParams name, object value)
        {
            // Three names are seeded here, so Count is 3 after the first call on a fresh list. A
            // name outside these three, passed through this overload on a fresh list, is dropped
            // by addParam and the list keeps its three null entries.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.ContributionTypeParams.Deleted.ToString());
                addNull(DataQueries.ContributionTypeParams.Contribution_Type_ID.ToString());
                addNull(DataQueries.ContributionTypeParams.Contribution_Type.ToString());
            }
            // The matching entry keeps its position and only its content changes. Calling again
            // with the same name overwrites the earlier value, so the last call wins.
            addParam(name.ToString(), value);
        }

        //Professional

        public void AddParameter(DataQueries.Professional name, object value)
        {
            // Eight entries are seeded: seven from this enum's own members and one from another
            // enum.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.Professional.Deleted.ToString());
                addNull(DataQueries.Professional.First_Name.ToString());
                addNull(DataQueries.Professional.Middle_Name.ToString());
                addNull(DataQueries.Professional.Last_Name.ToString());
                addNull(DataQueries.Professional.Profession.ToString());
                addNull(DataQueries.Professional.Gender.ToString());
                addNull(DataQueries.Professional.Place_of_Work.ToString());
                // Only the text of the member is used, so borrowing RegionParams here adds an
                // entry named UseWildCards. Any later call whose name reads UseWildCards, in any
                // letter case, overwrites it.
                addNull(DataQueries.RegionParams.UseWildCards.ToString());

            }
            // Reached on every call. On the first call it runs after the eight seeds, so the value
            // overwrites one of those entries or, if the name is not among them, is dropped.
            addParam(name.ToString(), value);
        }

        //File
        public void AddParameter(DataQueries.FileParams name, object value)
        {
            // Eighteen names are seeded, ending with UseWildCards. Example:
            // AddParameter(FileParams.Amount, 250m) on a fresh list gives 18 entries, with index
            // 11 holding 250 and the other 17 holding DBNull.Value.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.FileParams.Deleted.ToString());
                addNull(DataQueries.FileParams.Option_Code.ToString());
                addNull(DataQueries.FileParams.Soc_Security.ToString());
                addNull(DataQueries.FileParams.Surname.ToString());
                addNull(DataQueries.FileParams.First_Name.ToString());
                addNull(DataQueries.FileParams.Other_Names.ToString());
                addNull(DataQueries.FileParams.Entry_Date.ToString());
                addNull(DataQueries.FileParams.Entry_User.ToString());
                addNull(DataQueries.FileParams.FileDetails_ID.ToString());
                addNull(DataQueries.FileParams.Employer_Number.ToString());
                addNull(DataQueries.FileParams.Period_Of_Contribution.ToString());
                addNull(DataQueries.FileParams.Amount.ToString());
                addNull(DataQueries.FileParams.Loc_Code.ToString());
                addNull(DataQueries.FileParams.Receipt_Date.ToString());
                addNull(DataQueries.FileParams.Date_Of_Transfer.ToString());
                addNull(DataQueries.FileParams.Batch_Month.ToString());
                addNull(DataQueries.FileParams.Branch_Name.ToString());
                addNull(DataQueries.FileParams.UseWildCards.ToString());

            }
            // Later calls on the same list skip the seeding above and only overwrite, so filling a
            // record is a series of calls on the one instance.
            addParam(name.ToString(), value);
        }

        /// <summary>
        /// Takes FileParams_Store values but seeds with FileParams names: 16 of them, without
        /// Batch_Month and Branch_Name. Because addParam matches by text alone, a FileParams_Store
        /// member takes effect only when its name equals one of these 16, ignoring case; any other
        /// is dropped.
        /// </summary>
        public void AddParameter(DataQueries.FileParams_Store name, object value)
        {
            if (parameterList.Count == 0)
            {
                // These are FileParams members, so the entries carry FileParams names. A
                // getParameter call later needs the exact text seeded here, unless addParam has
                // since replaced the entry under the caller's spelling.
                addNull(DataQueries.FileParams.Deleted.ToString());
                addNull(DataQueries.FileParams.Option_Code.ToString());
                addNull(DataQueries.FileParams.Soc_Security.ToString());
                addNull(DataQueries.FileParams.Surname.ToString());
                addNull(DataQueries.FileParams.First_Name.ToString());
                addNull(DataQueries.FileParams.Other_Names.ToString());
                addNull(DataQueries.FileParams.Entry_Date.ToString());
                addNull(DataQueries.FileParams.Entry_User.ToString());
                addNull(DataQueries.FileParams.FileDetails_ID.ToString());
                addNull(DataQueries.FileParams.Employer_Number.ToString());
                addNull(DataQueries.FileParams.Period_Of_Contribution.ToString());
                addNull(DataQueries.FileParams.Amount.ToString());
                addNull(DataQueries.FileParams.Loc_Code.ToString());
                addNull(DataQueries.FileParams.Receipt_Date.ToString());
                addNull(DataQueries.FileParams.Date_Of_Transfer.ToString());
                addNull(DataQueries.FileParams.UseWildCards.ToString());

            }
            // The stored name becomes the caller's FileParams_Store member text, because addParam
            // rebuilds the matched entry with the name it is given.
            addParam(name.ToString(), value);
        }

        //AppParams
        public void AddParameter(DataQueries.AppParams name, object value)
        {
            // Eight names are seeded, with DateFrom and DateTo last at indexes 6 and 7. This set
            // has no UseWildCards entry, unlike most overloads here.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.AppParams.Deleted.ToString());
                addNull(DataQueries.AppParams.Entry_Date.ToString());
                addNull(DataQueries.AppParams.Entry_User.ToString());
                addNull(DataQueries.AppParams.App_ID.ToString());
                addNull(DataQueries.AppParams.NoOfDays.ToString());
                addNull(DataQueries.AppParams.File_No.ToString());
                addNull(DataQueries.AppParams.DateFrom.ToString());
                addNull(DataQueries.AppParams.DateTo.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Relationship
        public void AddParameter(DataQueries.RelationshipParams name, object value)
        {
            // Uses the four-name lookup pattern shared by several overloads below: Deleted, an
            // identifier, Text and UseWildCards, at indexes 0 to 3.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.RelationshipParams.Deleted.ToString());
                addNull(DataQueries.RelationshipParams.ID.ToString());
                addNull(DataQueries.RelationshipParams.Text.ToString());
                addNull(DataQueries.RelationshipParams.UseWildCards.ToString());

            }
            // Example: after AddParameter(RelationshipParams.Text, "Aunt") on a fresh list, index
            // 2 holds "Aunt" and the other three entries hold DBNull.Value.
            addParam(name.ToString(), value);
        }

        //TypeOfBirth
        public void AddParameter(DataQueries.Type_Of_BirthParams name, object value)
        {
            // Same four names and order as the Relationship set. If one instance is reused for
            // both without cleanParameterList, the second overload skips seeding but still matches
            // by text, so the same four names would be accepted.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Type_Of_BirthParams.Deleted.ToString());
                addNull(DataQueries.Type_Of_BirthParams.ID.ToString());
                addNull(DataQueries.Type_Of_BirthParams.Text.ToString());
                addNull(DataQueries.Type_Of_BirthParams.UseWildCards.ToString());

            }
            // A Type_Of_BirthParams member whose text matches none of the four seeds leaves the
            // list unchanged and raises no error.
            addParam(name.ToString(), value);
        }

        //BirthRegistration_History

        public void AddParameter(DataQueries.BirthRegistration_HistoryParams name, object value)
        {
            // Only one name is seeded, so on a fresh list this overload can set nothing but
            // BirthRegistration_ID. Any other name leaves the single null entry as it is.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.BirthRegistration_HistoryParams.BirthRegistration_ID.ToString());
            }
            // With a single seeded entry, Count is 1 after the first call, whether or not the
            // given name matched.
            addParam(name.ToString(), value);
        }
        //BirthRegistration

        public void AddParameter(DataQueries.BirthRegistrationParams name, object value)
        {
            // Thirty-one names are seeded, in the order written. Example:
            // AddParameter(BirthRegistrationParams.Gender, "F") on a fresh list gives Count 31,
            // with index 11 holding "F".
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.BirthRegistrationParams.Attendant_At_Birth.ToString());
                addNull(DataQueries.BirthRegistrationParams.BirthRegistration_ID.ToString());
                // ID and BirthRegistration_ID are separate entries with different text, so setting
                // one does not touch the other.
                addNull(DataQueries.BirthRegistrationParams.ID.ToString());
                addNull(DataQueries.BirthRegistrationParams.Date_Of_Birth.ToString());
                addNull(DataQueries.BirthRegistrationParams.Date_of_Registration.ToString());
                addNull(DataQueries.BirthRegistrationParams.Deleted.ToString());
                addNull(DataQueries.BirthRegistrationParams.District_Of_Delivery_Location.ToString());
                addNull(DataQueries.BirthRegistrationParams.Entry_User.ToString());
                addNull(DataQueries.BirthRegistrationParams.NID.ToString());
                addNull(DataQueries.BirthRegistrationParams.Father_ID.ToString());
                addNull(DataQueries.BirthRegistrationParams.First_Name.ToString());
                addNull(DataQueries.BirthRegistrationParams.Gender.ToString());
                addNull(DataQueries.BirthRegistrationParams.Houseno_Of_Delivery_Location.ToString());
                addNull(DataQueries.BirthRegistrationParams.Informant_Name.ToString());
                addNull(DataQueries.BirthRegistrationParams.Informant_Relationship.ToString());
                addNull(DataQueries.BirthRegistrationParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.BirthRegistrationParams.Informant_NID.ToString());
                addNull(DataQueries.BirthRegistrationParams.Last_Name.ToString());
                addNull(DataQueries.BirthRegistrationParams.Margin.ToString());
                addNull(DataQueries.BirthRegistrationParams.Middle_Name.ToString());
                addNull(DataQueries.BirthRegistrationParams.Mother_ID.ToString());
                addNull(DataQueries.BirthRegistrationParams.Name_Of_Delivery_Location.ToString());
                addNull(DataQueries.BirthRegistrationParams.Place_Of_Delivery.ToString());
                addNull(DataQueries.BirthRegistrationParams.Region_Of_Delivery_Location.ToString());
                addNull(DataQueries.BirthRegistrationParams.Registrar_Name.ToString());
                addNull(DataQueries.BirthRegistrationParams.Registry_Code.ToString());
                addNull(DataQueries.BirthRegistrationParams.Serial_Number.ToString());
                addNull(DataQueries.BirthRegistrationParams.Street_Of_Delivery_Location.ToString());
                addNull(DataQueries.BirthRegistrationParams.Town_Of_Delivery_Location.ToString());
                addNull(DataQueries.BirthRegistrationParams.Type_Of_Birth.ToString());
                // UseWildCards comes last, at index 30, so it is the final entry a caller
                // iterating ArrayListStore meets.
                addNull(DataQueries.BirthRegistrationParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }


        //BirthRegistrationExtended
        public void AddParameter(DataQueries.BirthRegistrationExtendedParams name, object value)
        {
            // Sixty-one names are seeded, with no UseWildCards. F_ and M_ prefixed names stand
            // beside unprefixed ones such as First_Name, each as a separate entry. Because
            // matching ignores case, a caller passing a name written Date_Of_Birth would still hit
            // the Date_of_Birth entry here.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.BirthRegistrationExtendedParams.Attendant_At_Birth.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.BirthRegistration_ID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Date_of_Birth.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Date_of_Registration.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Deleted.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.District_of_Delivery_location.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Entry_User.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Entry_number.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_AGE.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_Education_level.ToString());
                // F_Father_ID and Father_ID are distinct texts, so each needs its own call.
                addNull(DataQueries.BirthRegistrationExtendedParams.F_Father_ID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_First_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_In_Gainful_Employment.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_Last_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_Middle_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_Nationality.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_NID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_Occupation.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.F_Religion.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Father_ID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.First_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Gender.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Houseno_of_Delivery_location.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Informant_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Informant_Relationship.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Informant_NID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Last_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_AGE.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Education_level.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_First_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Last_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Live_Birth_Order.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Middle_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Mother_ID.ToString());
                // M_MotherDetails_ID and M_Mother_ID are both seeded as distinct entries next to
                // the unprefixed Mother_ID further down.
                addNull(DataQueries.BirthRegistrationExtendedParams.M_MotherDetails_ID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Nationality.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_NID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Occupation.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Residence_District.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Residence_HouseNo.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Residence_Region.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Residence_Street.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Residence_Town_Village.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Total_Now_Living.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Total_Now_Dead.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.M_Total_Number_of_Childern_Born.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Margin.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Middle_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Mother_ID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Name_of_Delivery_location.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.NID.ToString());
                // O_BirthRegistration_ID is an entry separate from BirthRegistration_ID at index
                // 1.
                addNull(DataQueries.BirthRegistrationExtendedParams.O_BirthRegistration_ID.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Place_of_Delivery.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Region_of_Delivery_location.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Registrar_Name.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Registry_Code.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Serial_Number.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Street_of_Delivery_location.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Town_of_Delivery_location.ToString());
                addNull(DataQueries.BirthRegistrationExtendedParams.Type_of_Birth.ToString());

            }
            // With 61 seeds, one AddParameter call still yields 61 entries, and all but the given
            // one stay DBNull.Value until set.
            addParam(name.ToString(), value);
        }
        //CauseOfDeath

        public void AddParameter(DataQueries.CauseOfDeathParams name, object value)
        {
            // Four-name lookup pattern with Id in mixed case. addParam ignores the case, but
            // getParameter(CauseOfDeathParams.Id) looks up the text "Id" exactly, which matches
            // this seed.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.CauseOfDeathParams.Deleted.ToString());
                addNull(DataQueries.CauseOfDeathParams.Id.ToString());
                addNull(DataQueries.CauseOfDeathParams.Text.ToString());
                addNull(DataQueries.CauseOfDeathParams.UseWildCards.ToString());

            }
            // Reached after the seed block, or directly when the list already holds entries from
            // an earlier call.
            addParam(name.ToString(), value);
        }

        //Member

        public void AddParameter(DataQueries.MemberParams name, object value)
        {
            // Fourteen names are seeded, with Member_ID at index 0 and UseWildCards at index 13.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.MemberParams.Member_ID.ToString());
                addNull(DataQueries.MemberParams.First_Name.ToString());
                addNull(DataQueries.MemberParams.Middle_Name.ToString());
                addNull(DataQueries.MemberParams.Last_Name.ToString());
                addNull(DataQueries.MemberParams.Contact_No.ToString());
                addNull(DataQueries.MemberParams.Residential_Address.ToString());
                addNull(DataQueries.MemberParams.Locality.ToString());
                addNull(DataQueries.MemberParams.City.ToString());
                addNull(DataQueries.MemberParams.Entry_User.ToString());
                addNull(DataQueries.MemberParams.Registration_ID.ToString());
                addNull(DataQueries.MemberParams.Tithe_No.ToString());
                // Entry_date uses a lower-case d. Case does not matter to addParam, but it does to
                // getParameterValueString.
                addNull(DataQueries.MemberParams.Entry_date.ToString());
                addNull(DataQueries.MemberParams.Deleted.ToString());
                addNull(DataQueries.MemberParams.UseWildCards.ToString());

            }
            // Same overwrite-in-place step as the overloads above.
            addParam(name.ToString(), value);
        }

        //Contributions
        public void AddParameter(DataQueries.ContributionParams name, object value)
        {
            // Sixteen names are seeded; Remarks sits at index 12, Account_To_Credit at 13 and
            // Account_To_Debit at 14.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.ContributionParams.Contribution_ID.ToString());
                addNull(DataQueries.ContributionParams.Member_ID.ToString());
                addNull(DataQueries.ContributionParams.Payment_Type.ToString());
                addNull(DataQueries.ContributionParams.Payment_Mode.ToString());
                addNull(DataQueries.ContributionParams.Amount.ToString());
                addNull(DataQueries.ContributionParams.Receipt_No.ToString());
                addNull(DataQueries.ContributionParams.Cheque_No.ToString());
                addNull(DataQueries.ContributionParams.Bank_Name.ToString());
                addNull(DataQueries.ContributionParams.Date_Paid.ToString());
                addNull(DataQueries.ContributionParams.Entry_User.ToString());
                addNull(DataQueries.ContributionParams.Entry_date.ToString());
                addNull(DataQueries.ContributionParams.Deleted.ToString());
                addNull(DataQueries.ContributionParams.Remarks.ToString());
                addNull(DataQueries.ContributionParams.Account_To_Credit.ToString());
                addNull(DataQueries.ContributionParams.Account_To_Debit.ToString());
                addNull(DataQueries.ContributionParams.UseWildCards.ToString());
            }
            // A second call with Amount on the same instance replaces the first amount and keeps
            // it at index 4.
            addParam(name.ToString(), value);
        }

        //Account
        public void AddParameter(DataQueries.AccountSetupParams name, object value)
        {
            // Ten names are seeded. Several of them (Payment_Type, Payment_Mode,
            // Account_To_Credit, Account_To_Debit, Remarks) share text with the Contribution set,
            // so a list seeded by either overload accepts those names from the other.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.AccountSetupParams.Accounts_ID.ToString());
                addNull(DataQueries.AccountSetupParams.Payment_Type.ToString());
                addNull(DataQueries.AccountSetupParams.Payment_Mode.ToString());
                addNull(DataQueries.AccountSetupParams.Account_To_Credit.ToString());
                addNull(DataQueries.AccountSetupParams.Account_To_Debit.ToString());
                addNull(DataQueries.AccountSetupParams.Entry_User.ToString());
                addNull(DataQueries.AccountSetupParams.Entry_date.ToString());
                addNull(DataQueries.AccountSetupParams.Deleted.ToString());
                addNull(DataQueries.AccountSetupParams.Remarks.ToString());
                addNull(DataQueries.AccountSetupParams.UseWildCards.ToString());
            }
            addParam(name.ToString(), value);
        }

        //Coroner
        public void AddParameter(DataQueries.CoronerParams name, object value)
        {
            // Six names are seeded, including parID next to Coroner_ID; they are distinct texts
            // and so distinct entries.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.CoronerParams.Coroner_Court_Address.ToString());
                addNull(DataQueries.CoronerParams.Coroner_ID.ToString());
                addNull(DataQueries.CoronerParams.parID.ToString());
                addNull(DataQueries.CoronerParams.Coroner_Name.ToString());
                addNull(DataQueries.CoronerParams.Deleted.ToString());
                addNull(DataQueries.CoronerParams.UseWildCards.ToString());

            }
            // Once this block has run, later calls through this overload only overwrite.
            addParam(name.ToString(), value);
        }

        //DeathRegistration
        public void AddParameter(DataQueries.DeathRegistrationParams name, object value)
        {
            // Forty-seven names are seeded, the last borrowed from another enum. Example: the
            // first AddParameter(DeathRegistrationParams.Age, 45) leaves index 0 holding 45 and 46
            // DBNull entries after it.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.DeathRegistrationParams.Age.ToString());
                addNull(DataQueries.DeathRegistrationParams.Coroner_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Coroner_AddressofCourt.ToString());
                addNull(DataQueries.DeathRegistrationParams.Cemetery_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Cemetery_Town.ToString());
                addNull(DataQueries.DeathRegistrationParams.Date_Of_Death.ToString());
                addNull(DataQueries.DeathRegistrationParams.Date_Of_Registration.ToString());
                addNull(DataQueries.DeathRegistrationParams.DeathRegistration_ID.ToString());
                addNull(DataQueries.DeathRegistrationParams.Deleted.ToString());
                addNull(DataQueries.DeathRegistrationParams.District_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationParams.Doctor_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Doctor_PostalAddress.ToString());
                addNull(DataQueries.DeathRegistrationParams.Doctor_Qualification.ToString());
                addNull(DataQueries.DeathRegistrationParams.Education_Level.ToString());
                addNull(DataQueries.DeathRegistrationParams.Entry_User.ToString());
                addNull(DataQueries.DeathRegistrationParams.NID.ToString());
                addNull(DataQueries.DeathRegistrationParams.Houseno_of_Death_location.ToString());
                addNull(DataQueries.DeathRegistrationParams.Street_of_Death_location.ToString());
                addNull(DataQueries.DeathRegistrationParams.Father_ID.ToString());
                addNull(DataQueries.DeathRegistrationParams.First_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Gender.ToString());
                addNull(DataQueries.DeathRegistrationParams.Informant_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Informant_Relationship.ToString());
                addNull(DataQueries.DeathRegistrationParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.DeathRegistrationParams.Informant_NID.ToString());
                addNull(DataQueries.DeathRegistrationParams.Last_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Margin.ToString());
                addNull(DataQueries.DeathRegistrationParams.Marital_Status.ToString());
                addNull(DataQueries.DeathRegistrationParams.Middle_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Mother_ID.ToString());
                addNull(DataQueries.DeathRegistrationParams.Name_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationParams.Nationality.ToString());
                addNull(DataQueries.DeathRegistrationParams.Occupation.ToString());
                addNull(DataQueries.DeathRegistrationParams.AgeUnits.ToString());
                addNull(DataQueries.DeathRegistrationParams.Place_Of_Death.ToString());
                addNull(DataQueries.DeathRegistrationParams.Region_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationParams.Registrar_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Registry_Code.ToString());
                addNull(DataQueries.DeathRegistrationParams.Residence_District.ToString());
                addNull(DataQueries.DeathRegistrationParams.Residence_HouseNo.ToString());
                addNull(DataQueries.DeathRegistrationParams.Residence_Region.ToString());
                addNull(DataQueries.DeathRegistrationParams.Residence_Street_Name.ToString());
                addNull(DataQueries.DeathRegistrationParams.Residence_Town_Village.ToString());
                addNull(DataQueries.DeathRegistrationParams.Serial_Number.ToString());
                addNull(DataQueries.DeathRegistrationParams.Town_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationParams.UseWildCards.ToString());
                // Only the text counts, so this adds an entry named CauseofDeath. addParam would
                // overwrite it for a name reading CauseOfDeath in any case and store the caller's
                // spelling, but getParameterValueString needs the stored text exactly.
                addNull(DataQueries.DeathBusinessLogicParams.CauseofDeath.ToString());

            }
            // Runs after the 47 seeds on a fresh list, so the named entry is overwritten in place
            // and Count stays 47.
            addParam(name.ToString(), value);

        }

        //DeathRegistrationExtended
        public void AddParameter(DataQueries.DeathRegistrationExtendedParams name, object value)
        {
            // Sixty-seven names are seeded, with no UseWildCards: 56 from Age through Occupation,
            // then 11 from Place_of_Death through Town_of_Death_location.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.DeathRegistrationExtendedParams.Age.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.AgeUnits.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Cemetery_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Cemetery_Town.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Coroner_AddressofCourt.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Coroner_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Date_of_Death.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Date_of_Registration.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.DeathRegistration_ID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Deleted.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.District_of_Death_location.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Doctor_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Doctor_PostalAddress.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Doctor_Qualification.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Education_Level.ToString());
                // Entry_number is seeded here, though the plain DeathRegistration set above has no
                // such entry.
                addNull(DataQueries.DeathRegistrationExtendedParams.Entry_number.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Houseno_of_Death_location.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Street_of_Death_location.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Entry_User.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_AGE.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_Education_level.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_Father_ID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_First_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_In_Gainful_Employment.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_Last_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_Middle_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_Nationality.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_NID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_Occupation.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.F_Religion.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Father_ID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.First_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Gender.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Informant_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Informant_Relationship.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Informant_NID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Last_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_AGE.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_Education_level.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_First_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_Last_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_Middle_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_Mother_ID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_Nationality.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_NID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.M_Occupation.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Margin.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Marital_Status.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Middle_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Mother_ID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Name_of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Nationality.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.NID.ToString());
                // O_DeathRegistration_ID and DeathRegistration_ID are separate entries.
                addNull(DataQueries.DeathRegistrationExtendedParams.O_DeathRegistration_ID.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Occupation.ToString());

                addNull(DataQueries.DeathRegistrationExtendedParams.Place_of_Death.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Region_of_Death_location.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Registrar_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Registry_Code.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Residence_District.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Residence_Houseno.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Residence_Region.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Residence_Street_Name.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Residence_Town_Village.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Serial_Number.ToString());
                addNull(DataQueries.DeathRegistrationExtendedParams.Town_of_Death_location.ToString());
            }
            // Each call changes at most one of the 67 entries.
            addParam(name.ToString(), value);
        }


        //DeathRegistration Retrieval

        public void AddParameter(DataQueries.DeathRegistrationRetrieveParams name, object value)
        {
            // Forty-seven names are seeded, closing with CauseOfDeath and UseWildCards at indexes
            // 45 and 46.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.DeathRegistrationRetrieveParams.Age.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Coroner_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Coroner_AddressofCourt.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Cemetery_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Cemetery_Town.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Date_Of_Death.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Date_Of_Registration.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.DeathRegistration_ID.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Deleted.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.District_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Doctor_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Doctor_PostalAddress.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Doctor_Qualification.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Education_Level.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Entry_User.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.NID.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Father_ID.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.First_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Gender.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Informant_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Informant_Relationship.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Informant_NID.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Last_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Margin.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Marital_Status.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Middle_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Mother_ID.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Name_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Nationality.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Occupation.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.AgeUnits.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Place_Of_Death.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Region_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Registrar_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Registry_Code.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Residence_District.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Residence_HouseNo.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Residence_Region.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Residence_Street_Name.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Residence_Town_Village.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Serial_Number.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Town_Of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Houseno_of_Death_Location.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.Street_of_Death_Location.ToString());
                // This entry's text is CauseOfDeath, while the DeathRegistration overload seeds
                // CauseofDeath. They differ only in case, which matters to exact-match reads.
                addNull(DataQueries.DeathRegistrationRetrieveParams.CauseOfDeath.ToString());
                addNull(DataQueries.DeathRegistrationRetrieveParams.UseWildCards.ToString());

            }
            // The value replaces the matching entry; the seeded order above is preserved.
            addParam(name.ToString(), value);

        }

        //DeathRegistration_History

        public void AddParameter(DataQueries.DeathRegistration_HistoryParams name, object value)
        {
            // Single-name seed. On a fresh list only DeathRegistration_ID, in any case, can be
            // stored through this overload.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.DeathRegistration_HistoryParams.DeathRegistration_ID.ToString());

            }
            // Count is 1 after the first call.
            addParam(name.ToString(), value);
        }

        //District

        public void AddParameter(DataQueries.DistrictParams name, object value)
        {
            // Six names are seeded. District_code and Regional_code use a lower-case c, which
            // exact-match reads must repeat.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.DistrictParams.Deleted.ToString());
                addNull(DataQueries.DistrictParams.District_code.ToString());
                addNull(DataQueries.DistrictParams.District_ID.ToString());
                addNull(DataQueries.DistrictParams.District_Name.ToString());
                addNull(DataQueries.DistrictParams.Regional_code.ToString());
                addNull(DataQueries.DistrictParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //DoctorDetails
        public void AddParameter(DataQueries.DoctorDetailsParams name, object value)
        {
            // Five names are seeded, with DoctorDetails_ID at index 3 and UseWildCards at index 4.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.DoctorDetailsParams.Deleted.ToString());
                addNull(DataQueries.DoctorDetailsParams.Doctor_Name.ToString());
                addNull(DataQueries.DoctorDetailsParams.Doctor_Qualification.ToString());
                addNull(DataQueries.DoctorDetailsParams.DoctorDetails_ID.ToString());
                addNull(DataQueries.DoctorDetailsParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Father
        public void AddParameter(DataQueries.FatherParams name, object value)
        {
            // Fourteen names are seeded, with Father_ID at index 5.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.FatherParams.Age.ToString());
                addNull(DataQueries.FatherParams.Deleted.ToString());
                addNull(DataQueries.FatherParams.Educational_Level.ToString());
                addNull(DataQueries.FatherParams.Entry_Date.ToString());
                addNull(DataQueries.FatherParams.Entry_User.ToString());
                addNull(DataQueries.FatherParams.Father_ID.ToString());
                addNull(DataQueries.FatherParams.First_Name.ToString());
                addNull(DataQueries.FatherParams.In_Gainful_Employment.ToString());
                addNull(DataQueries.FatherParams.Last_Name.ToString());
                addNull(DataQueries.FatherParams.Middle_Name.ToString());
                addNull(DataQueries.FatherParams.Nationality.ToString());
                addNull(DataQueries.FatherParams.Occupation.ToString());
                addNull(DataQueries.FatherParams.Religion.ToString());
                addNull(DataQueries.FatherParams.UseWildCards.ToString());

            }
            // A later call for the same field overwrites the earlier one, and Count stays 14.
            addParam(name.ToString(), value);
        }

        //MotherDetails
        public void AddParameter(DataQueries.MotherDetailsParams name, object value)
        {
            // Fifteen names are seeded, with Mother_ID and MotherDetails_ID as separate entries at
            // indexes 3 and 4.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.MotherDetailsParams.Deleted.ToString());
                addNull(DataQueries.MotherDetailsParams.Entry_User.ToString());
                addNull(DataQueries.MotherDetailsParams.Live_Birth_Order.ToString());
                addNull(DataQueries.MotherDetailsParams.Mother_ID.ToString());
                addNull(DataQueries.MotherDetailsParams.MotherDetails_ID.ToString());
                addNull(DataQueries.MotherDetailsParams.Nationality.ToString());
                addNull(DataQueries.MotherDetailsParams.Residence_District.ToString());
                addNull(DataQueries.MotherDetailsParams.Residence_HouseNo.ToString());
                addNull(DataQueries.MotherDetailsParams.Residence_Region.ToString());
                addNull(DataQueries.MotherDetailsParams.Residence_Street.ToString());
                addNull(DataQueries.MotherDetailsParams.Residence_Town_Village.ToString());
                addNull(DataQueries.MotherDetailsParams.Total_Now_Dead.ToString());
                addNull(DataQueries.MotherDetailsParams.Total_Now_Living.ToString());
                addNull(DataQueries.MotherDetailsParams.Total_Number_of_Children_Born.ToString());
                addNull(DataQueries.MotherDetailsParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Mother
        public void AddParameter(DataQueries.MotherParams name, object value)
        {
            // Ten names are seeded. Mother_ID sits at index 8 and UseWildCards at index 9.
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.MotherParams.Age.ToString());
                addNull(DataQueries.MotherParams.Deleted.ToString());
                addNull(DataQueries.MotherParams.Educational_Level.ToString());
                addNull(DataQueries.MotherParams.Entry_Date.ToString());
                addNull(DataQueries.MotherParams.Entry_User.ToString());
                addNull(DataQueries.MotherParams.First_Name.ToString());
                addNull(DataQueries.MotherParams.Last_Name.ToString());
                addNull(DataQueries.MotherParams.Middle_Name.ToString());

                addNull(DataQueries.MotherParams.Mother_ID.ToString());
                addNull(DataQueries.MotherParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Registrar
        public void AddParameter(DataQueries.RegistrarParams name, object value)
        {
            // Five names are seeded; Registry_ID follows UseWildCards and sits at index 4.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.RegistrarParams.Deleted.ToString());
                addNull(DataQueries.RegistrarParams.ID.ToString());
                addNull(DataQueries.RegistrarParams.Registrar_Name.ToString());
                addNull(DataQueries.RegistrarParams.UseWildCards.ToString());
                addNull(DataQueries.RegistrarParams.Registry_ID.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Registry
        public void AddParameter(DataQueries.RegistryParams name, object value)
        {
            // Six names are seeded, including Registry_Code and Registry_ID as distinct entries.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.RegistryParams.Deleted.ToString());
                addNull(DataQueries.RegistryParams.District_Code.ToString());
                addNull(DataQueries.RegistryParams.Registry_Code.ToString());
                addNull(DataQueries.RegistryParams.Registry_ID.ToString());
                addNull(DataQueries.RegistryParams.Registry_Name.ToString());
                addNull(DataQueries.RegistryParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //User
        public void AddParameter(DataQueries.UserParams name, object value)
        {
            // Eleven names are seeded, including the lower-case password and UseWildcards spelled
            // with a lower-case c.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.UserParams.Active.ToString());
                addNull(DataQueries.UserParams.Deleted.ToString());
                addNull(DataQueries.UserParams.Entry_User.ToString());
                addNull(DataQueries.UserParams.First_Name.ToString());
                addNull(DataQueries.UserParams.Group_ID.ToString());
                addNull(DataQueries.UserParams.Last_Name.ToString());
                addNull(DataQueries.UserParams.Middle_Name.ToString());
                addNull(DataQueries.UserParams.password.ToString());
                addNull(DataQueries.UserParams.User_ID.ToString());
                addNull(DataQueries.UserParams.Username.ToString());
                // The seed text is UseWildcards. addParam accepts UseWildCards too and renames the
                // entry to the caller's spelling, while getParameter(UserParams.UseWildcards)
                // matches this text exactly.
                addNull(DataQueries.UserParams.UseWildcards.ToString());
            }
            addParam(name.ToString(), value);
        }

        //Organ
        public void AddParameter(DataQueries.OrganParams name, object value)
        {
            // Eleven names are seeded, with no UseWildCards. User_ID is at index 0 and Deleted at
            // index 10.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.OrganParams.User_ID.ToString());
                addNull(DataQueries.OrganParams.MAddress.ToString());
                addNull(DataQueries.OrganParams.Product_Code.ToString());
                addNull(DataQueries.OrganParams.Password.ToString());
                addNull(DataQueries.OrganParams.Product_Key.ToString());
                addNull(DataQueries.OrganParams.License.ToString());
                addNull(DataQueries.OrganParams.Activation_Code.ToString());
                addNull(DataQueries.OrganParams.Eval_Period.ToString());
                addNull(DataQueries.OrganParams.Entry_date.ToString());
                addNull(DataQueries.OrganParams.Entry_User.ToString());
                addNull(DataQueries.OrganParams.Deleted.ToString());


            }
            addParam(name.ToString(), value);
        }
        //Attendant_at_Birth
        public void AddParameter(DataQueries.Attendant_at_BirthParams name, object value)
        {
            // Four-name lookup pattern, with Id in mixed case as in the CauseOfDeath set.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Attendant_at_BirthParams.Deleted.ToString());
                addNull(DataQueries.Attendant_at_BirthParams.Id.ToString());
                addNull(DataQueries.Attendant_at_BirthParams.Text.ToString());
                addNull(DataQueries.Attendant_at_BirthParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }
        //Education_Level
        public void AddParameter(DataQueries.Education_LevelParams name, object value)
        {
            // Four-name lookup pattern. The list is per instance, so a separate instance is needed
            // to hold this set beside another one.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Education_LevelParams.Deleted.ToString());
                addNull(DataQueries.Education_LevelParams.Id.ToString());
                addNull(DataQueries.Education_LevelParams.Text.ToString());
                addNull(DataQueries.Education_LevelParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }


        //Group_UserRights
        public void AddParameter(DataQueries.Group_UserRightsParams name, object value)
        {
            // Three names are seeded and none of them is Deleted or UseWildCards; Group_ID is at
            // index 0.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Group_UserRightsParams.Group_ID.ToString());
                addNull(DataQueries.Group_UserRightsParams.Group_UserRights_ID.ToString());
                addNull(DataQueries.Group_UserRightsParams.UserRights_ID.ToString());

            }
            addParam(name.ToString(), value);
        }


        //Group_UserRights_Delete

        public void AddParameter(DataQueries.Group_UserRightsDeleteParams name, object value)
        {
            // Two names are seeded, so Count is 2 after the first call.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Group_UserRightsDeleteParams.Group_ID.ToString());
                addNull(DataQueries.Group_UserRightsDeleteParams.Group_UserRights_ID.ToString());


            }
            addParam(name.ToString(), value);
        }

        //Marital_Status
        public void AddParameter(DataQueries.Marital_StatusParams name, object value)
        {
            // Four-name lookup pattern; see the Relationship example for the index layout.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Marital_StatusParams.Deleted.ToString());
                addNull(DataQueries.Marital_StatusParams.Id.ToString());
                addNull(DataQueries.Marital_StatusParams.Text.ToString());
                addNull(DataQueries.Marital_StatusParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Nationality
        public void AddParameter(DataQueries.NationalityParams name, object value)
        {
            // Four-name lookup pattern, with Text at index 2.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.NationalityParams.Deleted.ToString());
                addNull(DataQueries.NationalityParams.Id.ToString());
                addNull(DataQueries.NationalityParams.Text.ToString());
                addNull(DataQueries.NationalityParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Occupation
        public void AddParameter(DataQueries.OccupationParams name, object value)
        {
            // Four-name lookup pattern, with UseWildCards at index 3.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.OccupationParams.Deleted.ToString());
                addNull(DataQueries.OccupationParams.Id.ToString());
                addNull(DataQueries.OccupationParams.Text.ToString());
                addNull(DataQueries.OccupationParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Place_of_Death
        public void AddParameter(DataQueries.Place_of_DeathParams name, object value)
        {
            // Four-name lookup pattern, with Deleted at index 0.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Place_of_DeathParams.Deleted.ToString());
                addNull(DataQueries.Place_of_DeathParams.Id.ToString());
                addNull(DataQueries.Place_of_DeathParams.Text.ToString());
                addNull(DataQueries.Place_of_DeathParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Place_of_Delivery
        public void AddParameter(DataQueries.Place_of_DeliveryParams name, object value)
        {
            // Four-name lookup pattern, with Id at index 1.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Place_of_DeliveryParams.Deleted.ToString());
                addNull(DataQueries.Place_of_DeliveryParams.Id.ToString());
                addNull(DataQueries.Place_of_DeliveryParams.Text.ToString());
                addNull(DataQueries.Place_of_DeliveryParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Church
        public void AddParameter(DataQueries.ChurchParams name, object value)
        {
            // Five names are seeded, with ChurchDetails_Id at index 0 and Deleted last.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.ChurchParams.ChurchDetails_Id.ToString());
                addNull(DataQueries.ChurchParams.Church_Name.ToString());
                addNull(DataQueries.ChurchParams.Branch_Name.ToString());
                addNull(DataQueries.ChurchParams.Branch_Address.ToString());
                addNull(DataQueries.ChurchParams.Deleted.ToString());
            }
            addParam(name.ToString(), value);
        }

        //Income
        public void AddParameter(DataQueries.IncomeItemParams name, object value)
        {
            // Six names are seeded. EntryUser and EntryDate have no underscore, so they are
            // different texts from the Entry_User and Entry_Date used elsewhere.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.IncomeItemParams.Deleted.ToString());
                addNull(DataQueries.IncomeItemParams.Id.ToString());
                addNull(DataQueries.IncomeItemParams.Text.ToString());
                addNull(DataQueries.IncomeItemParams.UseWildCards.ToString());
                addNull(DataQueries.IncomeItemParams.EntryUser.ToString());
                addNull(DataQueries.IncomeItemParams.EntryDate.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Expenditure
        public void AddParameter(DataQueries.ExpenditureItemParams name, object value)
        {
            // Same six names as the income item set, so an instance seeded by either overload
            // accepts names from the other.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.ExpenditureItemParams.Deleted.ToString());
                addNull(DataQueries.ExpenditureItemParams.Id.ToString());
                addNull(DataQueries.ExpenditureItemParams.Text.ToString());
                addNull(DataQueries.ExpenditureItemParams.UseWildCards.ToString());
                addNull(DataQueries.ExpenditureItemParams.EntryUser.ToString());
                addNull(DataQueries.ExpenditureItemParams.EntryDate.ToString());

            }
            addParam(name.ToString(), value);
        }

        /// <summary>
        /// Nineteen names are seeded, with Entry_User and Entry_Date last at indexes 17 and 18.
        /// Transaction_Date and Date_Of_Transaction are separate entries.
        /// </summary>
        public void AddParameter(DataQueries.IncomeExpenditureParams name, object value)
        {
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.IncomeExpenditureParams.Deleted.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Record_Id.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Date_Of_Transaction.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Item_Label.ToString());
                addNull(DataQueries.IncomeExpenditureParams.currencySymbol.ToString());
                addNull(DataQueries.IncomeExpenditureParams.CompanyAccount.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Amount.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Receipt_No.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Narration.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Flag.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Status.ToString());
                addNull(DataQueries.IncomeExpenditureParams.AccountCycle.ToString());
                addNull(DataQueries.IncomeExpenditureParams.AccountType.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Transaction_Date.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Spare1.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Spare2.ToString());
                addNull(DataQueries.IncomeExpenditureParams.UseWildCards.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Entry_User.ToString());
                addNull(DataQueries.IncomeExpenditureParams.Entry_Date.ToString());

            }
            // One call sets one entry; Count stays 19.
            addParam(name.ToString(), value);
        }


        //Religion

        public void AddParameter(DataQueries.ReligionParams name, object value)
        {
            // Four-name lookup pattern.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.ReligionParams.Deleted.ToString());
                addNull(DataQueries.ReligionParams.Id.ToString());
                addNull(DataQueries.ReligionParams.Text.ToString());
                addNull(DataQueries.ReligionParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }
        //AvailableFunds
        public void AddParameter(DataQueries.AvailableFundsParams name, object value)
        {
            // Seven names are seeded, with Amount at index 2 and currencySymbol at index 4.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.AvailableFundsParams.Deleted.ToString());
                addNull(DataQueries.AvailableFundsParams.ID.ToString());
                addNull(DataQueries.AvailableFundsParams.Amount.ToString());
                addNull(DataQueries.AvailableFundsParams.CompanyAccount.ToString());
                addNull(DataQueries.AvailableFundsParams.currencySymbol.ToString());
                addNull(DataQueries.AvailableFundsParams.Entry_Date.ToString());
                addNull(DataQueries.AvailableFundsParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }
        //CompanyAccount
        public void AddParameter(DataQueries.CompanyAccountParams name, object value)
        {
            // Five names are seeded, including the lower-case currencySymbol at index 3.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.CompanyAccountParams.Deleted.ToString());
                addNull(DataQueries.CompanyAccountParams.ID.ToString());
                addNull(DataQueries.CompanyAccountParams.Amount.ToString());
                addNull(DataQueries.CompanyAccountParams.currencySymbol.ToString());
                addNull(DataQueries.CompanyAccountParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);

        }

        //Town

        public void AddParameter(DataQueries.TownParams name, object value)
        {
            // Five names are seeded: the four-name pattern plus Status at index 4.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.TownParams.Deleted.ToString());
                addNull(DataQueries.TownParams.Id.ToString());
                addNull(DataQueries.TownParams.Text.ToString());
                addNull(DataQueries.TownParams.UseWildCards.ToString());
                addNull(DataQueries.TownParams.Status.ToString());

            }
            addParam(name.ToString(), value);
        }

        //UserGroup

        public void AddParameter(DataQueries.UserGroupParams name, object value)
        {
            // Five names are seeded, with UserGroup_ID at index 3.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.UserGroupParams.Deleted.ToString());
                addNull(DataQueries.UserGroupParams.NameOfGroup.ToString());
                addNull(DataQueries.UserGroupParams.Remark.ToString());
                addNull(DataQueries.UserGroupParams.UserGroup_ID.ToString());
                addNull(DataQueries.UserGroupParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Town_Status
        public void AddParameter(DataQueries.Town_StatusParams name, object value)
        {
            // Four-name lookup pattern with ID in upper case.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.Town_StatusParams.Deleted.ToString());
                addNull(DataQueries.Town_StatusParams.ID.ToString());
                addNull(DataQueries.Town_StatusParams.Text.ToString());
                addNull(DataQueries.Town_StatusParams.UseWildCards.ToString());

            }
            addParam(name.ToString(), value);
        }

        //Income_Delete
        public void AddParameter(DataQueries.IncomeDeleteParams name, object value)
        {
            // Single-name seed, so only Record_ID can be set on a fresh list; the text differs in
            // case from Record_Id in the income/expenditure set.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.IncomeDeleteParams.Record_ID.ToString());

            }
            addParam(name.ToString(), value);
        }
        //IncomeExpenditureItemDeleteParams
        public void AddParameter(DataQueries.IncomeExpenditureItemDeleteParams name, object value)
        {
            // Single-name seed holding ID.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.IncomeExpenditureItemDeleteParams.ID.ToString());

            }
            addParam(name.ToString(), value);
        }

        //BirthBusinessLogic
        //Preparing Birth RegistrationParams
        public void AddParameter(DataQueries.BirthBusinessLogicParams name, object value)
        {
            // Fifty-six names are seeded. F_NID, M_NID and Informant_ResidentialAddress are added
            // last, so they sit at indexes 53, 54 and 55 rather than beside the related names.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.BirthBusinessLogicParams.Attendant_At_Birth.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.BirthRegistration_ID.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Date_of_Birth.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Date_of_Registration.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Deleted.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.District_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Entry_User.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Entry_number.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.NID.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_AGE.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_Education_Level.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_Father_ID.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_First_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_In_Gainful_Employment.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_Last_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_Middle_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_Nationality.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_Occupation.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.F_Religion.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.First_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Gender.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Houseno_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Informant_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Informant_Relationship.ToString());

                addNull(DataQueries.BirthBusinessLogicParams.Informant_NID.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Last_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_AGE.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Education_Level.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_First_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Last_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Live_Birth_Order.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Middle_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Nationality.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Occupation.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Residence_HouseNo.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Residence_Region.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Residence_Street.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Residence_Town_Village.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Residence_District.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Total_Now_Dead.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Total_Now_Living.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_Total_Number_of_Childern_Born.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Margin.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Middle_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Name_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Place_of_Delivery.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Region_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Registrar_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Registry_Code.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Serial_Number.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Street_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Town_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.Type_of_Birth.ToString());


                addNull(DataQueries.BirthBusinessLogicParams.F_NID.ToString());
                addNull(DataQueries.BirthBusinessLogicParams.M_NID.ToString());

                addNull(DataQueries.BirthBusinessLogicParams.Informant_ResidentialAddress.ToString());


            }
            // Every call changes at most one of the 56 entries.
            addParam(name.ToString(), value);
        }


        //BirthBusinessLogic
        //Preparing Birth RegistrationParams
        public void AddParameter(DataQueries.BirthBusinessLogicRetrieveParams name, object value)
        {
            // Thirty-one names are seeded. KeyBeingQueried is at index 2, UseWildcards at 28,
            // Mother_ID at 29 and Father_ID at 30.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Attendant_At_Birth.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.BirthRegistration_ID.ToString());
                // KeyBeingQueried is read back by getParameter(BirthBusinessLogicRetrieveParams)
                // with this exact text.
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.KeyBeingQueried.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Date_of_Birth.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Date_of_Registration.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Deleted.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.District_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Entry_User.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.NID.ToString());

                addNull(DataQueries.BirthBusinessLogicRetrieveParams.First_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Gender.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Houseno_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Informant_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Informant_Relationship.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Informant_NID.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Last_Name.ToString());

                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Margin.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Middle_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Name_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Place_of_Delivery.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Region_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Registrar_Name.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Registry_Code.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Serial_Number.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Street_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Town_of_Delivery_Location.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Type_of_Birth.ToString());

                addNull(DataQueries.BirthBusinessLogicRetrieveParams.UseWildcards.ToString());

                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Mother_ID.ToString());
                addNull(DataQueries.BirthBusinessLogicRetrieveParams.Father_ID.ToString());


            }
            // Same overwrite step; on a list seeded here, only these 31 texts can be set.
            addParam(name.ToString(), value);
        }

        //DeathBusinessLogic
        //Preparing Death RegistrationParams
        public void AddParameter(DataQueries.DeathBusinessLogicParams name, object value)
        {
            // Sixty-three names are seeded, with CauseofDeath last at index 62 and F_NID and M_NID
            // just before it.
            if (parameterList.Count == 0)
            {

                addNull(DataQueries.DeathBusinessLogicParams.Age.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Cemetery_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Cemetery_Town.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Coroner_AddressofCourt.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Coroner_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Date_of_Death.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Date_of_Registration.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.DeathRegistration_ID.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Deleted.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.District_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Entry_number.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Houseno_of_Death_location.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Street_of_Death_location.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Doctor_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Doctor_PostalAddress.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Doctor_Qualification.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Education_Level.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Entry_User.ToString());


                addNull(DataQueries.DeathBusinessLogicParams.F_AGE.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_Education_Level.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_First_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_In_Gainful_Employment.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_Last_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_Middle_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_Nationality.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_Occupation.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.F_Religion.ToString());

                addNull(DataQueries.DeathBusinessLogicParams.First_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Gender.ToString());

                addNull(DataQueries.DeathBusinessLogicParams.Informant_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Informant_Relationship.ToString());

                addNull(DataQueries.DeathBusinessLogicParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Informant_NID.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Last_Name.ToString());


                addNull(DataQueries.DeathBusinessLogicParams.M_AGE.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.M_Education_Level.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.M_First_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.M_Last_Name.ToString());

                addNull(DataQueries.DeathBusinessLogicParams.M_Middle_Name.ToString());

                addNull(DataQueries.DeathBusinessLogicParams.M_Occupation.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Margin.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Marital_Status.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Middle_Name.ToString());



                addNull(DataQueries.DeathBusinessLogicParams.Name_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Nationality.ToString());

                // O_DeathRegistration_ID is separate from the DeathRegistration_ID entry near the
                // top.
                addNull(DataQueries.DeathBusinessLogicParams.O_DeathRegistration_ID.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Occupation.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.AgeUnits.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Place_of_Death.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Region_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Registrar_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Registry_Code.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Residence_District.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Residence_Houseno.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Residence_Region.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Residence_Street_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Residence_Town_Village.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.Serial_Number.ToString());

                addNull(DataQueries.DeathBusinessLogicParams.Town_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.NID.ToString());

                addNull(DataQueries.DeathBusinessLogicParams.F_NID.ToString());
                addNull(DataQueries.DeathBusinessLogicParams.M_NID.ToString());

                // Same CauseofDeath text as the DeathRegistration overload seeds, so reads use
                // that exact spelling.
                addNull(DataQueries.DeathBusinessLogicParams.CauseofDeath.ToString());

            }
            // Reached on every call, after the seeds on a fresh list.
            addParam(name.ToString(), value);
        }


        /// <summary>
        /// Forty-five names are seeded, starting with UseWildcards, Identification_Number,
        /// Mother_ID and Father_ID at indexes 0 to 3.
        /// </summary>
        public void AddParameter(DataQueries.DeathBusinessLogicRetrieveParams name, object value)
        {
            if (parameterList.Count == 0)
            {
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.UseWildcards.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Identification_Number.ToString());

                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Mother_ID.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Father_ID.ToString());



                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Age.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Cemetery_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Cemetery_Town.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Coroner_AddressofCourt.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Coroner_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Date_of_Death.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Date_of_Registration.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.DeathRegistration_ID.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Deleted.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.District_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Doctor_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Doctor_PostalAddress.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Doctor_Qualification.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Education_Level.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Entry_User.ToString());

                addNull(DataQueries.DeathBusinessLogicRetrieveParams.First_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Gender.ToString());

                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Informant_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Informant_Relationship.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Informant_ResidentialAddress.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Informant_NID.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Last_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Margin.ToString());

                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Marital_Status.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Middle_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Name_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Nationality.ToString());

                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Occupation.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.AgeUnits.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Place_of_Death.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Region_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Registrar_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Registry_Code.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Residence_District.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Residence_Houseno.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Residence_Region.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Residence_Street_Name.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Residence_Town_Village.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Serial_Number.ToString());

                addNull(DataQueries.DeathBusinessLogicRetrieveParams.Town_of_Death_Location.ToString());
                addNull(DataQueries.DeathBusinessLogicRetrieveParams.NID.ToString());

            }
            // Same overwrite step; a name outside the 45 seeds is dropped.
            addParam(name.ToString(), value);
        }

        /// <summary>
        /// Linear scan that compares lowercased names, so "deleted" matches a seeded "Deleted". The
        /// matched entry is rebuilt with the caller's spelling, so the stored name takes on the
        /// caller's case, and exact-match reads must use that case from then on. If nothing
        /// matches, the list is left unchanged and no error is raised.
        /// </summary>
        private void addParam(string name, object value)
        {
            try
            {
                for (int i = 0; i < parameterList.Count; i++)
                {
                    object[,] tmp = (object[,])parameterList[i];
                    // An entry with a null name throws here; the catch below ends the scan, so
                    // later entries are not checked.
                    if (tmp[0, 0].ToString().ToLower().Equals(name.ToLower()))
                    {
                        // Removing and then inserting at the same index keeps the entry's position
                        // and the list length. The new array replaces the old one, so an array
                        // fetched earlier through getArrayItem still holds the old value.
                        parameterList.RemoveAt(i);
                        object[,] temp = new object[1, 2];
                        temp[0, 0] = name;
                        temp[0, 1] = value;
                        parameterList.Insert(i, temp);
                        // Only the first match is replaced; a duplicate name added later by
                        // addParamFresh keeps its value.
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception in the scan, such as an item that is not a two-dimensional object
                // array or a null name, is appended with the date to a fixed log file and then
                // swallowed. The caller sees no failure, and the value is not stored. If the file
                // itself cannot be opened or written, that exception leaves the method.
                StreamWriter sw = File.AppendText("c:\\BDRError.txt");
                // ToShortDateString records only the date in the current culture's format, so
                // entries from one day cannot be told apart by time.
                sw.WriteLine("Adding Parameter: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                sw.Close();
            }

        }

        /// <summary>
        /// Appends without looking for an existing entry. A name already present gets a second
        /// entry; getParameterValueString then returns the first one, and addParam updates only the
        /// first. A null name throws at ToString.
        /// </summary>
        private void addParamFresh(string name, object value)
        {

            {
                object[,] temp = new object[1, 2];
                temp[0, 0] = name.ToString();
                temp[0, 1] = value;
                // Adding makes the list non-empty, so a later AddParameter call skips its seeding.
                parameterList.Add(temp);

            }


        }

        /// <summary>
        /// Stores DBNull.Value rather than null, so an unset entry reads as a database null.
        /// Convert.ToString gives an empty string for it, so getParameterValueString returns it
        /// unchanged.
        /// </summary>
        private void addNull(string name)
        {

            object[,] temp = new object[1, 2];
            temp[0, 0] = name;
            temp[0, 1] = DBNull.Value;
            parameterList.Add(temp);


        }


        #endregion

        #region Private Global Variable

        /// <summary>
        /// Each element is an object[1,2] with the name at [0,0] and the value at [0,1]. The
        /// ArrayList is untyped, so every read casts, and an element of another shape makes those
        /// casts throw.
        /// </summary>
        private ArrayList parameterList = new ArrayList();//list containing the addded parameter


        #endregion

        #region Public Function

        /// <summary>
        /// Clearing re-arms seeding: the next AddParameter call fills the list with its own
        /// overload's names.
        /// </summary>
        public void cleanParameterList()
        {
            parameterList.Clear();
        }
        /// <summary>
        /// Exact, case-sensitive match, unlike addParam; the first match wins. Example: a stored
        /// true becomes "true", is replaced by int 1 and returned; a stored string "FALSE" becomes
        /// 0. A DBNull value is returned as is. A name not in the list returns null, which differs
        /// from the DBNull.Value of a seeded but unset entry.
        /// </summary>
        public object getParameterValueString(string ParameterName)
        {
            for (int i = 0; i < parameterList.Count; i++)
            {
                object[,] tmp = (object[,])parameterList[i];

                // A null ParameterName throws here, as does an entry whose name is null.
                if (tmp[0, 0].ToString() == ParameterName.ToString())
                {
                    // tmp is the array held in the list, so this write changes the stored value to
                    // an int for every later reader, ArrayListStore included. Repeated reads stay
                    // consistent, because Convert.ToString(0) is "0", which falls to the last
                    // branch.
                    if (Convert.ToString(tmp[0, 1]).ToLower() == "false")
                    {
                        tmp[0, 1] = 0;
                        return tmp[0, 1];
                    }
                    else if (Convert.ToString(tmp[0, 1]).ToLower() == "true")
                    {
                        tmp[0, 1] = 1;
                        return tmp[0, 1];
                    }
                    else
                    {
                        return tmp[0, 1];
                    }
                }

            }
            // Reached only when no entry's name equals ParameterName exactly.
            return null;
        }

        /// <summary>
        /// Includes seeded null entries, so one Region call already gives 5.
        /// </summary>
        public int Count
        {
            get { return parameterList.Count; }
        }
        /// <summary>
        /// Returns the live list, not a copy. Changes made by callers alter this instance, and
        /// adding any item stops the next AddParameter from seeding.
        /// </summary>
        public ArrayList ArrayListStore
        {
            get { return parameterList; }
        }
        /// <summary>
        /// index must lie from 0 to Count-1, or the ArrayList indexer throws
        /// ArgumentOutOfRangeException. The returned array is the stored one, so writing into it
        /// changes the list.
        /// </summary>
        public object[,] getArrayItem(int index)
        {
            return (object[,])parameterList[index];
        }

        /// <summary>
        /// Bypasses both seeding and the duplicate check. Called first on a fresh list, it leaves
        /// the list non-empty, so later AddParameter calls can only update names added this way.
        /// </summary>
        public void addSingleParameter(string ParameterName, object Value)
        {
            addParamFresh(ParameterName, Value);
        }

        /// <summary>
        /// When the table has at least one row, the whole list is replaced by one entry per column,
        /// taken from the first row in column order; other rows are ignored. Example: columns
        /// Member_ID and Amount with a first row of 7 and 100 give two entries in that order. With
        /// no rows, the list and its old entries are kept; a null table throws.
        /// </summary>
        public void addSingleRowTable(DataTable ParameterTable)
        {
            if (ParameterTable.Rows.Count > 0)
            {
                // Clearing first means entries from earlier AddParameter or addSingleParameter
                // calls do not survive next to the row's columns.
                parameterList.Clear();
                DataRow dr = ParameterTable.Rows[0];
                for (int i = 0; i < ParameterTable.Columns.Count; i++)
                {
                    // A database null cell comes back from the row as DBNull.Value, so such
                    // entries read like seeded, unset ones.
                    addParamFresh(ParameterTable.Columns[i].ColumnName, dr[ParameterTable.Columns[i].ColumnName]);
                }

            }
        }
        #endregion

        #region Public Overload Functions to retrieve the value of the pamameter by passing the enumeration

        /// <summary>
        /// Each getParameter overload passes the member name to the exact-match lookup, so its text
        /// must equal the stored name, case included. Example:
        /// getParameter(BirthBusinessLogicRetrieveParams.KeyBeingQueried) finds the entry seeded at
        /// index 2 by the matching AddParameter overload.
        /// </summary>
        public object getParameter(DataQueries.BirthBusinessLogicRetrieveParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        /// <summary>
        /// Returns DBNull.Value for a seeded entry never set, and null if the list was seeded by an
        /// overload without this name.
        /// </summary>
        public object getParameter(DataQueries.RelationshipParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        public object getParameter(DataQueries.Type_Of_BirthParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        /// <summary>
        /// The User seed spells UseWildcards with a lower-case c, the same text this lookup uses
        /// for that member.
        /// </summary>
        public object getParameter(DataQueries.UserParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.BirthRegistration_HistoryParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        /// <summary>
        /// A stored boolean comes back as 0 or 1 rather than as a bool, because of the conversion
        /// in getParameterValueString.
        /// </summary>
        public object getParameter(DataQueries.BirthRegistrationParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        /// <summary>
        /// The seed text is Id in mixed case; the lookup needs that exact text.
        /// </summary>
        public object getParameter(DataQueries.CauseOfDeathParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        /// <summary>
        /// No AddParameter overload here takes this enum, so a match comes from entries added by
        /// name through addSingleParameter or addSingleRowTable, or from a seed of another overload
        /// with the same text.
        /// </summary>
        public object getParameter(DataQueries.CemetryParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.CoronerParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        /// <summary>
        /// This reads CauseOfDeath; a list seeded by the DeathRegistration overload holds
        /// CauseofDeath, which this exact lookup does not find unless addParam has since rewritten
        /// the name.
        /// </summary>
        public object getParameter(DataQueries.DeathRegistrationRetrieveParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.DistrictParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.DoctorDetailsParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.FatherParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.MotherDetailsParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.MotherParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        /// <summary>
        /// Example: after AddParameter(RegionParams.Regional_Name, "North"), this returns "North"
        /// for Regional_Name, DBNull.Value for Region_ID, and null for a name the list does not
        /// hold.
        /// </summary>
        public object getParameter(DataQueries.RegionParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }
        public object getParameter(DataQueries.RegistrarParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        public object getParameter(DataQueries.RegistryParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Attendant_at_Birth

        public object getParameter(DataQueries.Attendant_at_BirthParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Education_Level

        public object getParameter(DataQueries.Education_LevelParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Group_UserRightsParams

        public object getParameter(DataQueries.Group_UserRightsParams ParameterName)
        {
            // The Group_UserRights seed holds only three names, so any other member returns null
            // on a list seeded there.
            return getParameterValueString(ParameterName.ToString());
        }

        //Group_UserRights_Delete
        public object getParameter(DataQueries.Group_UserRightsDeleteParams ParameterName)
        {
            // The delete set holds only Group_ID and Group_UserRights_ID.
            return getParameterValueString(ParameterName.ToString());
        }

        //Marital_Status

        public object getParameter(DataQueries.Marital_StatusParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Nationality
        public object getParameter(DataQueries.NationalityParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Occupation
        public object getParameter(DataQueries.OccupationParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Place_of_Death
        public object getParameter(DataQueries.Place_of_DeathParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Place_of_Delivery
        public object getParameter(DataQueries.Place_of_DeliveryParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }


        //Religion
        public object getParameter(DataQueries.ReligionParams ParameterName)
        {
            // Returns the first entry whose name matches exactly; duplicates added later are never
            // seen.
            return getParameterValueString(ParameterName.ToString());
        }



        //Town
        public object getParameter(DataQueries.TownParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //UserGroup
        public object getParameter(DataQueries.UserGroupParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }

        //Town_Status
        public object getParameter(DataQueries.Town_StatusParams ParameterName)
        {
            return getParameterValueString(ParameterName.ToString());
        }


        //DeathBusinessLogic

        public object getParameter(DataQueries.DeathBusinessLogicParams ParameterName)
        {
            // The CauseofDeath member reads back the entry seeded at index 62 by the
            // DeathBusinessLogic overload.
            return getParameterValueString(ParameterName.ToString());
        }

        //BirthBusinessLogic

        public object getParameter(DataQueries.BirthBusinessLogicParams ParameterName)
        {
            // F_NID, M_NID and Informant_ResidentialAddress are found by name, whatever their seed
            // position.
            return getParameterValueString(ParameterName.ToString());
        }

        #endregion

    }
}
