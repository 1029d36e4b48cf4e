/*
 * Declares the contracts for the data and business layers of a birth and death registration
 * program, all as types nested in CommonInterfaces, so callers reach them through that class name.
 * BLClassProxy holds the two business-logic contracts for births and deaths, which combine record
 * CRUD with counting and report queries filtered by date range, registry, district, region, sex
 * and age. Most lookup-table contracts extend CommonFunctionsInterface and add a create method
 * plus a retrieve overload that filters on one entity-specific params enum and a value. The two
 * registration contracts and the two history contracts stand alone and declare only the members
 * they list. Query results come back as DataTables, and most writes return a bool.
 */
using System;
using System.Data;

namespace DataEnumerations
{
    /// <summary>
    /// Acts only as a container with no members of its own, so each contract here is named
    /// CommonInterfaces.X, or CommonInterfaces.BLClassProxy.X for the two business-logic ones.
    /// </summary>
    public class CommonInterfaces
    {
     /// <summary>
     /// Groups the birth and death business-logic contracts one level deeper than the per-table
     /// contracts, so implementers and callers must qualify them through BLClassProxy.
     /// </summary>
     public class BLClassProxy
     {


       


            /// <summary>
            /// Does not extend CommonFunctionsInterface, so its CRUD operations carry a birth
            /// prefix and are implemented under these exact names rather than the shared
            /// generateTable, update or validate names.
            /// </summary>
            public interface IBirthBusinessLogic
            {
                /// <summary>
                /// Unlike the bool create methods of the lookup contracts, creating a registration
                /// yields an int, so callers get a number back rather than a success flag.
                /// </summary>
                int birthCreateRegistration(BDParameters theParameterList); 
                 DataTable birthRetrieveRegistration(DataQueries.Queries theQuery, BDParameters theParameterList); 
                  DataTable birthGenerateTable();  
                    bool birthTaggedDelete(object key);  
                     bool birthPhysicalDelete(object key);  
                      bool birthUpdate(BDParameters BDParameterList);  
                       bool birthValidate(DataTable table);  
                        /// <summary>
                        /// Pairs with the DataTable overload above, giving the same two validation
                        /// entry points that CommonFunctionsInterface declares.
                        /// </summary>
                        bool birthValidate(BDParameters BDParameterList);
                        /// <summary>
                        /// Like the delete methods, it identifies a record only by an untyped
                        /// object key, so the key's runtime type must match what the implementation
                        /// expects; the compiler cannot check it.
                        /// </summary>
                        bool transferBirthToPermanent(object key);

                        /// <summary>
                        /// Returns a single int count, while the other birth reports return
                        /// DataTables; it is the only birth report that takes an AgeRange_Type
                        /// alongside the from and to bounds.
                        /// </summary>
                        int BirthRegistrationCount(DataQueries.Sex Sex, string PlaceOfDelivery, DataQueries.AgeRange_Type AgeRangeType, int AgeRangeFrom, int AgeRangeTo, string Registry_Code, bool NormalRegistration, string District_of_Delivery_location,
                             string DistrictCode, string RegionalCode); 
                         /// <summary>
                         /// Its parameter order differs from BirthRegistrationCount: Registry_Code
                         /// comes before District_of_Delivery_location and NormalRegistration after
                         /// it, so positional argument lists cannot be copied between the two.
                         /// </summary>
                         DataTable BirthRegistrationRecords(DataQueries.Sex Sex, string Place_of_Delivery, int AgeRangeFrom, int AgeRangeTo, DateTime DateofRegistrationRangeFrom,
                            DateTime DateofRegistrationRangeTo, string Registry_Code, string District_of_Delivery_location, bool NormalRegistration, string DistrictCode, string RegionalCode);
                        /// <summary>
                        /// Takes no sex or age filters, only the date range and location filters,
                        /// and returns its counts as a DataTable.
                        /// </summary>
                        DataTable BirthRegistrationCountReport(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string District_of_Delivery_location,
                             string DistrictCode, string RegionalCode); 
                        /// <summary>
                        /// Filters by Town_of_Delivery_location where the other birth reports take
                        /// District_of_Delivery_location, and appends Sex and the age bounds after
                        /// RegionalCode.
                        /// </summary>
                        DataTable DynamicBirthRegistrationCountReport(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location,
                             string DistrictCode, string RegionalCode, DataQueries.Sex Sex, int AgeRangeFrom, int AgeRangeTo); 
            }

            /// <summary>
            /// Death-side counterpart of IBirthBusinessLogic with the same CRUD shape under
            /// death-prefixed names, plus a larger set of count reports.
            /// </summary>
            public interface IDeathBusinessLogic
            {
                int deathCreateRegistration(BDParameters theParameterList); 
                DataTable deathRetrieveRegistration(DataQueries.Queries theQuery, BDParameters theParameterList); 
                DataTable deathGenerateTable(); 
                bool deathTaggedDelete(object key); 
                bool deathPhysicalDelete(object key); 
                bool deathUpdate(BDParameters BDParameterList); 
                bool deathValidate(DataTable table); 
                bool deathValidate(BDParameters BDParameterList);
                bool transferDeathToPermanent(object key);

                /// <summary>
                /// Mirrors BirthRegistrationCount with PlaceOfDeath and District_of_Death_location
                /// in the place and district slots; it is the only death report that takes an
                /// AgeRange_Type.
                /// </summary>
                int DeathRegistrationCount(DataQueries.Sex Sex, string PlaceOfDeath, DataQueries.AgeRange_Type AgeRangeType, int AgeRangeFrom, int AgeRangeTo, string Registry_Code, bool NormalRegistration,
                    string District_of_Death_location, string DistrictCode, string RegionalCode); 
                 /// <summary>
                 /// As on the birth side, Registry_Code precedes District_of_Death_location and
                 /// NormalRegistration follows it, the reverse of DeathRegistrationCount.
                 /// </summary>
                 DataTable DeathRegistrationRecords(DataQueries.Sex Sex, string PlaceOfDeath, int AgeRangeFrom, int AgeRangeTo, DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, 
                    string Registry_Code, string District_of_Death_location, bool NormalRegistration, string DistrictCode, string RegionalCode); 
                 /// <summary>
                 /// The UnderOne, 1To4 and _b reports share one signature of date range plus
                 /// location filters, so a caller switching between them changes only the method
                 /// name.
                 /// </summary>
                 DataTable DeathRegistrationCountReport_UnderOne(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, 
                   string Registry_Code, bool NormalRegistration, string District_of_Death_location, 
                   string DistrictCode, string RegionalCode); 
                 DataTable DeathRegistrationCountReport_1To4(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, 
                   string Registry_Code, bool NormalRegistration, string District_of_Death_location, 
                   string DistrictCode, string RegionalCode); 
                DataTable DeathRegistrationCountReport_b(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, 
                   string Registry_Code, bool NormalRegistration, string District_of_Death_location, 
                   string DistrictCode, string RegionalCode);

                 /// <summary>
                 /// Unlike DynamicBirthRegistrationCountReport, Sex and the age bounds come first
                 /// here and the town filter sits between Registry_Code and NormalRegistration.
                 /// </summary>
                 DataTable DynamicDeathRegistrationCountReport(DataQueries.Sex Sex, int AgeRangeFrom, int AgeRangeTo, DateTime DateofRegistrationRangeFrom,
                    DateTime DateofRegistrationRangeTo, string Registry_Code, string Town_of_Death_location, bool NormalRegistration, string DistrictCode, string RegionalCode); 
                  /// <summary>
                  /// Takes Town_of_Death_location in the slot where the three count reports above
                  /// take District_of_Death_location.
                  /// </summary>
                  DataTable DeathRegistrationCountReport(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo,
                  string Registry_Code, bool NormalRegistration, string Town_of_Death_location,
                  string DistrictCode, string RegionalCode); 
                 /// <summary>
                 /// Takes only the date range, with none of the registry, district, region or
                 /// NormalRegistration filters the other death reports accept.
                 /// </summary>
                 DataTable LateDeathRegistrationCountReport_b(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo); 
            }
         }
            /// <summary>
            /// Lookup-table contract: inherits the full CommonFunctionsInterface set and adds
            /// create and a filtered retrieve; most contracts below follow this same pattern with
            /// their own params enum.
            /// </summary>
            public interface IAttendant_at_Birth: CommonFunctionsInterface  
             {   
                  /// <summary>
                  /// Overloads the inherited retrieve(Queries, BDParameters): this one filters on a
                  /// single field chosen from Attendant_at_BirthParams, with the value passed as an
                  /// untyped object that the implementation must interpret for that field.
                  /// </summary>
                  DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Attendant_at_BirthParams theParam, Object theParamValue);
                   /// <summary>
                   /// Returns bool here, as in every lookup contract except IUserGroup.
                   /// </summary>
                   bool create(BDParameters BDParameterList);
             } 
            /// <summary>
            /// Stands apart from CommonFunctionsInterface and declares its CRUD members itself; it
            /// has no generateTable, makeMySaveTable or create, so an implementer is not required
            /// to provide them through this contract.
            /// </summary>
            public interface IBirthRegistration  
             {
                   bool makeMyUpdateTable();  
                    DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList);   
                    bool PhysicalDelete(object key);    
                    bool TaggedDelete(object key);  
                    bool update(BDParameters BDParameterList);  
                    bool validate(DataTable table); 
                     bool validate(BDParameters BDParameterList); 
                      /// <summary>
                      /// Field-filtered retrieve like the lookup contracts, keyed by
                      /// BirthRegistrationParams.
                      /// </summary>
                      DataTable retrieve(DataQueries.Queries theQuery, DataQueries.BirthRegistrationParams theParam, object theParamValue); 
                      /// <summary>
                      /// Each of the three certificate methods takes one record key and returns the
                      /// certificate data as a DataTable rather than a rendered document.
                      /// </summary>
                      DataTable createBirthCertificate(object key);
                      DataTable createCertCopyOfEntInRegOfBirthMain(object key);
                      DataTable createCertCopyOfEntInRegOfBirth(object key);
            } 
            /// <summary>
            /// Declares only retrieval and validation, with no create, update or delete.
            /// </summary>
            public interface IBirthRegistrationHistory 
             {        
                   DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList);  
                   /// <summary>
                   /// This overload takes a BirthRegistration_ID directly, typed as object, instead
                   /// of a parameter list.
                   /// </summary>
                   DataTable retrieve(DataQueries.Queries theQuery, object BirthRegistration_ID); 
                   bool validate(DataTable table); 
                   bool validate(BDParameters BDParameterList);  
             } 
            public interface ICauseOfDeath: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.CauseOfDeathParams theParam, Object theParamValue); 
            }  
            public interface ICemetry: CommonFunctionsInterface   
            {   
                    bool create(BDParameters BDParameterList);  
                     DataTable retrieve(DataQueries.Queries theQuery, DataQueries.CemetryParams theParam, Object theParamValue);
            } 
            public interface ICoroner : CommonFunctionsInterface 
            {
                    bool create(BDParameters BDParameterList);   
                     DataTable retrieve(DataQueries.Queries theQuery, DataQueries.CoronerParams theParam, Object theParamValue);
            } 


            /// <summary>
            /// Death-side twin of IBirthRegistration with the same member set, death-named
            /// certificate methods and DeathRegistrationParams for filtered retrieval.
            /// </summary>
            public interface IDeathRegistration  
            {
                  bool makeMyUpdateTable();  
                  DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList);     
                   bool PhysicalDelete(object key);    
                   bool TaggedDelete(object key);  
                   bool update(BDParameters BDParameterList);   
                   bool validate(DataTable table);      
                   bool validate(BDParameters BDParameterList);
                   DataTable retrieve(DataQueries.Queries theQuery, DataQueries.DeathRegistrationParams theParam, object theParamValue);
                   DataTable createDeathCertificate(object key);
                     DataTable createCertCopyOfEntInRegOfDeathMain(object key);
                   DataTable createCertCopyOfEntInRegOfDeath(object key);
            } 
            /// <summary>
            /// Death-side twin of IBirthRegistrationHistory, looking records up by
            /// DeathRegistration_ID.
            /// </summary>
            public interface IDeathRegistrationHistory  
               {    
                  DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList); 
                  DataTable retrieve(DataQueries.Queries theQuery, object DeathRegistration_ID);  
                  bool validate(DataTable table);   
                  bool validate(BDParameters BDParameterList);  
               } 
            public interface IDistrict: CommonFunctionsInterface   
            {  
                bool create(BDParameters BDParameterList);  
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.DistrictParams theParam, Object theParamValue);
            } 
            public interface IDoctorDetails: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList); 
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.DoctorDetailsParams theParam, Object theParamValue);
            } 
            public interface IEducation_Level: CommonFunctionsInterface   
            {   
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Education_LevelParams theParam, Object theParamValue);
            } 
            public interface IFather: CommonFunctionsInterface  
            {  
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.FatherParams theParam, Object theParamValue);
            }  
            public interface IGroup_UserRights: CommonFunctionsInterface   
            {  
                  bool create(BDParameters BDParameterList); 
                   DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Group_UserRightsParams theParam, Object theParamValue);
            } 
            public interface IMarital_Status: CommonFunctionsInterface   
            {  
                bool create(BDParameters BDParameterList);    
                 DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Marital_StatusParams theParam, Object theParamValue);
            } 
            public interface IMother: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList);
                 DataTable retrieve(DataQueries.Queries theQuery, DataQueries.MotherParams theParam, Object theParamValue);
            } 
            /// <summary>
            /// Its filter enum is MotherDetailsParams, not a name matching the interface as with
            /// the other lookup contracts.
            /// </summary>
            public interface IMotherAdditionalDetails: CommonFunctionsInterface 
            {
                bool create(BDParameters BDParameterList);    
                 DataTable retrieve(DataQueries.Queries theQuery, DataQueries.MotherDetailsParams theParam, Object theParamValue);
            } 
            public interface INationality: CommonFunctionsInterface   
            {    
                bool create(BDParameters BDParameterList);  
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.NationalityParams theParam, Object theParamValue);
            } 
            public interface IOccupation: CommonFunctionsInterface  
            { 
                    bool create(BDParameters BDParameterList);   
                     DataTable retrieve(DataQueries.Queries theQuery, DataQueries.OccupationParams theParam, Object theParamValue);
            }       
            public interface IPlace_of_Death: CommonFunctionsInterface   
            {   
                bool create(BDParameters BDParameterList);  
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Place_of_DeathParams theParam, Object theParamValue);
            } 
            public interface IPlace_of_Delivery: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Place_of_DeliveryParams theParam, Object theParamValue);
            } 
            public interface IRegion: CommonFunctionsInterface 
            {
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.RegionParams theParam, Object theParamValue);
            } 





            public interface IRegistrar: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList);    
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.RegistrarParams theParam, Object theParamValue);
            } 
            public interface IRegistry: CommonFunctionsInterface  
            {   
                bool create(BDParameters BDParameterList);  
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.RegistryParams theParam, Object theParamValue);
            } 
            public interface IRelationship: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList);     
                 DataTable retrieve(DataQueries.Queries theQuery, DataQueries.RelationshipParams theParam, Object theParamValue);
            } 
            public interface IReligion: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList);    
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.ReligionParams theParam, Object theParamValue);
            } 
            public interface ITown: CommonFunctionsInterface   
            {  
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.TownParams theParam, Object theParamValue);
            } 
            public interface ITown_Status: CommonFunctionsInterface   
            {  
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Town_StatusParams theParam, Object theParamValue);
            } 
            public interface IType_Of_Birth: CommonFunctionsInterface   
            {  
                bool create(BDParameters BDParameterList);    
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.Type_Of_BirthParams theParam, Object theParamValue);
            } 



            /// <summary>
            /// Same lookup pattern as the others, plus testConnection.
            /// </summary>
            public interface IUser: CommonFunctionsInterface  
            { 
                bool create(BDParameters BDParameterList);   
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.UserParams theParam, Object theParamValue);
                /// <summary>
                /// The only connection check declared among these contracts; it returns just a
                /// bool, so callers learn nothing about why a connection failed.
                /// </summary>
                bool testConnection();
            } 
            public interface IUserGroup: CommonFunctionsInterface   
            {  
                /// <summary>
                /// Returns int instead of the bool used by every other lookup contract's create, so
                /// code that treats create as a success flag will not compile against IUserGroup.
                /// </summary>
                int create(BDParameters BDParameterList);  
                DataTable retrieve(DataQueries.Queries theQuery, DataQueries.UserGroupParams theParam, Object theParamValue);
            } 
    }
}
