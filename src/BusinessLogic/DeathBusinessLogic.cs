/*
 * Turns death-registration requests into calls on DataConnector, which does all the storage work:
 * saving, updating, tagging for deletion, deleting and copying records of the
 * DeathRegistration_Temp table, plus a family of count and report queries. Save and update copy a
 * BDParameters list into one row of a DataTable whose columns are built once, in the constructor,
 * and are reused by every later call on the same instance. Each column's name is a
 * DeathBusinessLogicParams member name, and that name is also the key used to look up the value in
 * the parameter list. Retrieval, count and report methods build a fresh parameter list and pass a
 * query identifier, which is the name of a Queries member, to DataConnector.Retrieve.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataEnumerations;
using Connector;
using static DataEnumerations.DataQueries;
using static DataEnumerations.CommonInterfaces;

namespace BusinessLogic
{
	/// <summary>
	/// Because it derives from MarshalByRefObject, a remoting caller in another application domain
	/// works through a proxy to this object and does not get a copy of it, so the two schema tables
	/// below stay in the domain that owns the object.
	/// </summary>
	public class DeathBusinessLogic :MarshalByRefObject,DataEnumerations.CommonInterfaces.BLClassProxy.IDeathBusinessLogic
	{
		/// <summary>
		/// Holds the schema for new registrations, with 64 object-typed columns, and at most the
		/// one row being saved. Only deathCreateRegistration reads it after construction.
		/// </summary>
		private DataTable localDeathSaveTable = new DataTable();
		/// <summary>
		/// Holds the schema for updates, with the same column names as the save table except
		/// O_DeathRegistration_ID, which gives 63 columns. Only deathUpdate reads it after
		/// construction.
		/// </summary>
		private DataTable localDeathUpdateTable = new DataTable();
		/// <summary>
		/// Both schemas have to exist before any save or update call, because the fill loops walk
		/// the columns of these tables and would copy nothing from an empty table.
		/// </summary>
		public DeathBusinessLogic()
		{
			deathMakeMySaveTable();
			deathMakeMyUpdateTable();
		}
		/// <summary>
		/// Copies every column of the save schema from the parameter list into one row, then sends
		/// that single-row table to DataConnector.Save for DeathRegistration_Temp and returns the
		/// int that Save leaves in its ref argument.
		/// </summary>
		public int deathCreateRegistration(BDParameters theParameterList)
		{
			// NewRow only builds a detached row that matches the schema, so clearing the rows left
			// by an earlier call on the next line does not affect it. The table then holds exactly
			// this one row when it is saved.
			DataRow mydatarow = localDeathSaveTable.NewRow();
			localDeathSaveTable.Rows.Clear(); 
			// Caption defaults to ColumnName when it is not set, so each lookup key is the enum
			// member name used to create the column. A parameter list only has to supply values
			// for the fields it knows about.
			for(int i = 0 ; i< localDeathSaveTable.Columns.Count;i++)
				try
				{
					// If the lookup or the assignment throws, for example because the list has no
					// entry for that name, the empty catch leaves the cell at its default DBNull
					// and the loop goes on to the next column. A missing field therefore never
					// stops the save.
					mydatarow[localDeathSaveTable.Columns[i].Caption] = theParameterList.getParameterValueString(localDeathSaveTable.Columns[i].Caption);
				}
				catch				
				{

				}
		 
			localDeathSaveTable.Rows.Add(mydatarow);
			// Stays -1 if Save does not assign its ref argument, so callers should treat -1 as "no
			// value came back".
			int result = -1;

			DataConnector myDataConnector = new DataConnector();
			myDataConnector.Save(localDeathSaveTable,TableName.DeathRegistration_Temp,ref result);
 
			return result;
		}
		/// <summary>
		/// Passes the query's enum name as text, together with the caller's parameters, straight to
		/// DataConnector.Retrieve and returns the table it gives back. deathTaggedDelete also uses
		/// this method for its lookup.
		/// </summary>
		public DataTable deathRetrieveRegistration(Queries theQuery, BDParameters theParameterList)
		{
			DataTable result = new DataTable();
			DataConnector mDataConnector = new DataConnector();
			result = mDataConnector.Retrieve(theQuery.ToString(), theParameterList);
			return result;
		}
		/// <summary>
		/// Returns a new DataTable with no columns and no rows on every call.
		/// </summary>
		public DataTable deathGenerateTable()
		{
			DataTable result = new DataTable();
			return result;
		}
		/// <summary>
		/// Defines the save schema. Every column is typed object, so a cell accepts a value of any
		/// type and no conversion happens while the row is filled.
		/// </summary>
		private bool deathMakeMySaveTable()
		{
			// Clearing first means a second call rebuilds the columns rather than adding
			// duplicates. A repeated name would make Columns.Add throw DuplicateNameException.
			localDeathSaveTable.Columns.Clear();

			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.PIN.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Shehia_Code.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_First_Name.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Middle_Name.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Last_Name.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Birthdate.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_ID.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Place_of_Death.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Identification_Number.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Entry_Date.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Tagged_For_Delete.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Reported_By.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Reported_By_Address.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Reporter_Phone.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Tagged_For_Update.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Health_Facility_Code.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Registry_Code.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Persschema_Code.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Date_Registered.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Reference_Number.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Place_of_Death_Notes.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_1.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_Icd10_1.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_2.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_Icd10_2.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_3.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_Icd1_3.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Undelying_Cause_Of_Death.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Underlying_Cause_Of_Death_Icd10.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Date_of_Death.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Age_At_Death.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Age_At_Death_Interval.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Health_Facility_Type.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Maternal_Death_Sequence.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Sex.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Age.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_IsDead.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mothers_Marital_Status.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Education_Attainment.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_Cat.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_ProofICD.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_Region.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_District.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_Town.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Registered_By.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Registrar_Username.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Last_Name.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Birthdate.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Religion.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Cutoff_Date.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Marital_Status.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Modified_Date.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Nationality.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Occupation.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Education_Attainment.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.First_Name.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Residence_Region.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Residence_Cat.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Residence_District.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Residence_Town.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Residence_Shehia.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Middle_Name.ToString(), typeof(object));
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.Remarks.ToString(), typeof(object));
			// This column is the only one in the save schema that the update schema leaves out, so
			// deathUpdate never sends a value for it.
			localDeathSaveTable.Columns.Add(DeathBusinessLogicParams.O_DeathRegistration_ID.ToString(), typeof(object));
			// Returns true on every path. A failing Columns.Add throws instead of returning false.
			return true;

		}
		/// <summary>
		/// Defines the update schema. Its column order differs slightly from the save schema, for
		/// example Entry_Date sits earlier and Age_At_Death comes before Date_of_Death, but the
		/// fill loop in deathUpdate matches values by name, so the order does not change which
		/// value lands in which cell.
		/// </summary>
		private bool deathMakeMyUpdateTable()
		{
			localDeathUpdateTable.Columns.Clear();
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.PIN.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Shehia_Code.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_First_Name.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Middle_Name.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Last_Name.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Birthdate.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Entry_Date.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_ID.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Place_of_Death.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Identification_Number.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Tagged_For_Delete.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Reported_By.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Reported_By_Address.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Reporter_Phone.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Tagged_For_Update.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Health_Facility_Code.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Registry_Code.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Persschema_Code.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Date_Registered.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Reference_Number.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Place_of_Death_Notes.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_1.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_Icd10_1.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_2.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_Icd10_2.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_3.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.CauseofDeath_Icd1_3.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Undelying_Cause_Of_Death.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Underlying_Cause_Of_Death_Icd10.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Age_At_Death.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Date_of_Death.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Age_At_Death_Interval.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Health_Facility_Type.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Maternal_Death_Sequence.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Sex.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Age.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_IsDead.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mothers_Marital_Status.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_District.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Education_Attainment.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_Cat.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_ProofICD.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_Region.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Mother_Residence_Town.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Registered_By.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Registrar_Username.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Last_Name.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Birthdate.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Religion.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Cutoff_Date.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Marital_Status.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Modified_Date.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Nationality.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Occupation.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Education_Attainment.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.First_Name.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Residence_Region.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Residence_Cat.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Residence_District.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Residence_Town.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Residence_Shehia.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Middle_Name.ToString(), typeof(object));
			localDeathUpdateTable.Columns.Add(DeathBusinessLogicParams.Remarks.ToString(), typeof(object));
			return true;
		}
		
		/// <summary>
		/// Looks up the registration by Identification_Number and sets Tagged_For_Delete to true on
		/// the first matching row. It then hands that row and the key, inside one parameter list,
		/// to DataConnector.TaggedDelete. The method returns false only when the lookup finds no
		/// row.
		/// </summary>
		public bool deathTaggedDelete(object key)
		{
			BDParameters theParameterList = new BDParameters();
			theParameterList.AddParameter(DeathBusinessLogicRetrieveParams.Identification_Number, key);
			DataTable localDataTable = deathRetrieveRegistration(Queries.SelectDeathRegistration_Temp,theParameterList);

			DataRow localDataRow;
			// Only Rows[0] is tagged. If the key matches several rows, the others are left as they
			// are.
			if (localDataTable.Rows.Count > 0) {
				// Adds an empty string column named Cutoff_Date. If the retrieved table already
				// has a column by that name, Columns.Add throws DuplicateNameException and nothing
				// is tagged.
				localDataTable.Columns.Add(DeathBusinessLogicParams.Cutoff_Date.ToString());
				// Columns.Remove by name throws ArgumentException when no Entry_Date column
				// exists, so the retrieval query has to return that column for this method to get
				// past this line.
				localDataTable.Columns.Remove("Entry_Date");
				localDataRow = localDataTable.Rows[0];
			}
			else {
				return false;
			}
			localDataRow.BeginEdit();
			// The indexer throws if the retrieved table has no Tagged_For_Delete column.
			localDataRow[DeathBusinessLogicParams.Tagged_For_Delete.ToString()] = true;
			localDataRow.EndEdit();
			// AcceptChanges marks the edited row as Unchanged and drops its original values, so
			// the row reaches the connector with the new flag as its current and only version.
			localDataTable.AcceptChanges();
			theParameterList.addSingleRowTable(localDataTable);

			DataConnector localDataConnector = new DataConnector();
			// Any exception from TaggedDelete propagates. Otherwise the method reports true
			// without inspecting the connector's outcome.
			localDataConnector.TaggedDelete(theParameterList, TableName.DeathRegistration_Temp); 

			return true;
		}
		/// <summary>
		/// Asks DataConnector.PhysicalDelete to remove the DeathRegistration_Temp record whose
		/// Identification_Number equals the key. There is no lookup first.
		/// </summary>
		public bool deathPhysicalDelete(object key)
		{
			DataConnector theDataObject = new DataConnector();
			BDParameters theParameterList = new BDParameters();
			theParameterList.addSingleParameter(DeathBusinessLogicParams.Identification_Number.ToString(), key);
			theDataObject.PhysicalDelete(theParameterList, TableName.DeathRegistration_Temp);
			// Returns true whenever PhysicalDelete returns without throwing, including when no
			// record matched the key.
			return true;

		}
		/// <summary>
		/// Works like deathCreateRegistration but uses the update schema and DataConnector.Update,
		/// and returns true once Update returns.
		/// </summary>
		public bool deathUpdate(BDParameters BDParameterList)
		{
			// Clearing before NewRow is equivalent to the reverse order used in
			// deathCreateRegistration, because NewRow does not attach the row. Either way only
			// this call's row is sent.
			localDeathUpdateTable.Rows.Clear();
			DataRow mydatarow = localDeathUpdateTable.NewRow();
			for(int i = 0 ; i< localDeathUpdateTable.Columns.Count;i++)
				try
				{
					// As in the save path, a value that cannot be read or assigned is skipped
					// silently and its cell stays DBNull.
					mydatarow[localDeathUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localDeathUpdateTable.Columns[i].Caption);
				}
				catch
				{
				}
			localDeathUpdateTable.Rows.Add(mydatarow);
			DataConnector myDataConnector = new DataConnector();
			myDataConnector.Update(localDeathUpdateTable, TableName.DeathRegistration_Temp);
			return true;
		}
		/// <summary>
		/// Both deathValidate overloads return true for any input, including null, without reading
		/// it.
		/// </summary>
		public bool deathValidate(DataTable table)
		{
			return true;
		}
		public bool deathValidate(BDParameters BDParameterList)
		{
			return true;
		}
		/// <summary>
		/// Sends the key as Identification_Number with the Copy_DeathRegistration_To_Permanent
		/// control query and returns the connector's bool unchanged.
		/// </summary>
		public bool transferDeathToPermanent(object key)
		{
			DataConnector connector = new DataConnector();
			BDParameters parameterList = new BDParameters();
			parameterList.addSingleParameter(DeathBusinessLogicParams.Identification_Number.ToString(), key);
			bool success = connector.Control(parameterList, ControlQueries.Copy_DeathRegistration_To_Permanent);
			return success;
		}
		/// <summary>
		/// Builds the filter set for SelectDeathRegistrationCount and returns the "total" column of
		/// the first result row as an int. It returns -1 when no row comes back or when the value
		/// cannot be converted.
		/// </summary>
		public int DeathRegistrationCount(Sex Sex, string PlaceOfDeath, AgeRange_Type AgeRangeType,
										  int AgeRangeFrom, int AgeRangeTo, string Registry_Code,
										  bool NormalRegistration, string District_of_Death_location,
										  string DistrictCode,string RegionalCode)
		{
			int result = -1;
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			// BothSexes is sent as DBNull rather than as its name, so the query receives no sex
			// value. Any other member is sent as its enum name.
			if (Sex == Sex.BothSexes)
			{
				localBDParameterList.addSingleParameter(DeathRegistrationCountParams.Sex.ToString(), DBNull.Value);
			}
			else
			{
				localBDParameterList.addSingleParameter(DeathRegistrationCountParams.Sex.ToString(), Sex.ToString());	
			}
			// An empty PlaceOfDeath is sent as DBNull. A null PlaceOfDeath is not equal to "", so
			// it goes to the else branch, where calling ToString on it throws
			// NullReferenceException.
			if(PlaceOfDeath == "")
			{
				localBDParameterList.addSingleParameter(DeathRegistrationCountParams.Place_of_Death.ToString(), DBNull.Value);	
			}
			else
			{
				localBDParameterList.addSingleParameter(DeathRegistrationCountParams.Place_of_Death.ToString(), PlaceOfDeath.ToString());	
			}
			// The age range type goes as its enum name string, while the bounds below are sent as
			// plain ints with no check that AgeRangeFrom is not greater than AgeRangeTo.
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.AgeRange_Type.ToString(), AgeRangeType.ToString());
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.AgeRangeFrom.ToString(), AgeRangeFrom);
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.AgeRangeTo.ToString(), AgeRangeTo);
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.District_code.ToString(), DistrictCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.district_of_death_location.ToString(), District_of_Death_location);
			// This method sends NormalRegistration as a bool, while DeathRegistrationRecords sends
			// it as 1 or 0.
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.NormalRegistration.ToString(), NormalRegistration);
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.Regional_code.ToString(), RegionalCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountParams.Registry_Code.ToString(), Registry_Code);
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectDeathRegistrationCount.ToString(), localBDParameterList);
			// An empty result table leaves result at -1.
			if (localTable.Rows.Count > 0)
			{
				DataRow localrow = localTable.Rows[0];
				try
				{
					// Convert.ToInt32 accepts numeric or numeric-string values, so a total of 17
					// or "17" both give 17. A DBNull or a missing "total" column throws, and the
					// empty catch keeps the -1.
					result = Convert.ToInt32(localrow["total"]);
				}
				catch
				 {

				}
			}
			return result;
		}
		/// <summary>
		/// Builds the same kind of filter set as DeathRegistrationCount and adds a
		/// registration-date range, but sends no AgeRange_Type. It returns the rows from
		/// SelectDeathRegistrationRecords without changing them.
		/// </summary>
		public DataTable DeathRegistrationRecords(Sex Sex, string PlaceOfDeath, int AgeRangeFrom, int AgeRangeTo, DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, string District_of_Death_location, bool NormalRegistration, string DistrictCode,string RegionalCode)
		{
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			// BothSexes and an empty PlaceOfDeath become DBNull, just as in the count method. A
			// null PlaceOfDeath throws there as well.
			if (Sex == Sex.BothSexes)
			{
				localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.Sex.ToString(), DBNull.Value);
			}
			else
			{
				localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.Sex.ToString(), Sex.ToString());	
			}
			if(PlaceOfDeath == "")
			{
				localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.Place_of_Death.ToString(), DBNull.Value);	
			}
			else
			{
				localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.Place_of_Death.ToString(), PlaceOfDeath.ToString());	
			}
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.AgeRangeFrom.ToString(), AgeRangeFrom);
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.AgeRangeTo.ToString(), AgeRangeTo);
			// DateTime values pass through as they are. The method does not check that From falls
			// on or before To.
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.Registry_Code.ToString(), Registry_Code);
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.district_of_death_location.ToString(), District_of_Death_location);
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.Regional_code.ToString(), RegionalCode);
			localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.District_code.ToString(), DistrictCode);
			// The flag is turned into the int 1 or 0 here, while the count and report methods pass
			// the bool itself.
			if (NormalRegistration == true)
			{
				localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.NormalRegistration.ToString(), 1);
			}
			else
			{
				localBDParameterList.addSingleParameter(DeathRegistrationRecordsParams.NormalRegistration.ToString(), 0);
			}
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectDeathRegistrationRecords.ToString(), localBDParameterList);
			return localTable;
		}
		/// <summary>
		/// Passes the date range, the location codes and the flag straight through to
		/// SelectDeathRegistrationCountReport_UnderOne and returns the table unchanged. None of the
		/// values is mapped to DBNull.
		/// </summary>
		public DataTable DeathRegistrationCountReport_UnderOne(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string District_of_Death_location, string DistrictCode,string RegionalCode)
		{
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_UnderOneParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_UnderOneParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_UnderOneParams.District_code.ToString(), DistrictCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_UnderOneParams.district_of_death_location.ToString(), District_of_Death_location);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_UnderOneParams.NormalRegistration.ToString(), NormalRegistration);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_UnderOneParams.Regional_code.ToString(), RegionalCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_UnderOneParams.Registry_Code.ToString(), Registry_Code);
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectDeathRegistrationCountReport_UnderOne.ToString(), localBDParameterList);
			return localTable;
		}
		/// <summary>
		/// Differs from the other report methods in filtering by Town_of_Death_location and not by
		/// district of death location. All values are passed through unchanged to
		/// SelectDeathRegistrationCountReport.
		/// </summary>
		public DataTable DeathRegistrationCountReport(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Death_location, string DistrictCode,string RegionalCode)
		{
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			localBDParameterList.addSingleParameter(DeathRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReportParams.District_code.ToString(), DistrictCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReportParams.Town_of_Death_location.ToString(), Town_of_Death_location);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectDeathRegistrationCountReport.ToString(), localBDParameterList);
			return localTable;
		}
		/// <summary>
		/// Sex is always sent as its enum name, BothSexes included, and this is the one method in
		/// the file where BothSexes is not turned into DBNull. The age bounds and date range also
		/// pass through unchecked.
		/// </summary>
		public DataTable DynamicDeathRegistrationCountReport(Sex Sex, int AgeRangeFrom, int AgeRangeTo,DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code,string Town_of_Death_location, bool NormalRegistration, string DistrictCode,string RegionalCode)
		{
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.AgeRangeFrom.ToString(), AgeRangeFrom);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.AgeRangeTo.ToString(), AgeRangeTo);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.Town_of_Death_location.ToString(), Town_of_Death_location);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.District_code.ToString(), DistrictCode);
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.Sex.ToString(), Sex.ToString());
			localBDParameterList.addSingleParameter(DynamicDeathRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectDynamicDeathRegistrationCountReport.ToString(), localBDParameterList);
			return localTable;
		}
		/// <summary>
		/// Uses the same parameter set as the under-one report but names
		/// SelectDeathRegistrationCountReport_1To4 as the query, and returns its table unchanged.
		/// </summary>
		public DataTable DeathRegistrationCountReport_1To4(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string District_of_Death_location, string DistrictCode,string RegionalCode)
		{
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_1To4Params.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_1To4Params.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_1To4Params.District_code.ToString(), DistrictCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_1To4Params.district_of_death_location.ToString(), District_of_Death_location);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_1To4Params.NormalRegistration.ToString(), NormalRegistration);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_1To4Params.Regional_code.ToString(), RegionalCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_1To4Params.Registry_Code.ToString(), Registry_Code);
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectDeathRegistrationCountReport_1To4.ToString(), localBDParameterList);
			return localTable;
		}
		/// <summary>
		/// Same parameter set again, with SelectDeathRegistrationCountReport_b as the query, and
		/// the retrieved table is returned unchanged.
		/// </summary>
		public DataTable DeathRegistrationCountReport_b(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string District_of_Death_location, string DistrictCode,string RegionalCode)
		{
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_bParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_bParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_bParams.District_code.ToString(), DistrictCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_bParams.district_of_death_location.ToString(), District_of_Death_location);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_bParams.NormalRegistration.ToString(), NormalRegistration);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_bParams.Regional_code.ToString(), RegionalCode);
			localBDParameterList.addSingleParameter(DeathRegistrationCountReport_bParams.Registry_Code.ToString(), Registry_Code);
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectDeathRegistrationCountReport_b.ToString(), localBDParameterList);
			return localTable;
		}
		/// <summary>
		/// Retrieves the late death registration count report
		/// for the given registration date range.
		/// </summary>
		/// <param name="DateofRegistrationRangeFrom"></param>
		/// <param name="DateofRegistrationRangeTo"></param>
		/// <returns></returns>
		public DataTable LateDeathRegistrationCountReport_b(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo)
		{
			DataTable localTable = new DataTable();
			BDParameters localBDParameterList = new BDParameters();
			// These two names are written as string literals, not taken from an enum, so renaming
			// a parameter elsewhere will not change them. The report receives no location,
			// registry or flag filters.
			localBDParameterList.addSingleParameter("DateofRegistrationRangeFrom", DateofRegistrationRangeFrom);
			localBDParameterList.addSingleParameter("DateofRegistrationRangeTo", DateofRegistrationRangeTo);
			DataConnector mydataConnector = new DataConnector();
			localTable = mydataConnector.Retrieve(Queries.SelectLateDeathRegistrationCountReport_b.ToString(), localBDParameterList);
			return localTable;
		}
	}
}
