/*
 * Turns birth registration input into DataTable rows or named query parameters and hands them to
 * Connector.DataConnector to save, update, delete, copy to permanent storage and report. The
 * constructor builds two column layouts once, one for new records and one for updates.
 * birthCreateRegistration and birthUpdate clear those shared tables and refill a single row by
 * matching each column name against the names in a BDParameters list. The delete and transfer
 * methods wrap a key in a BDParameters list, and the tagged delete first reads the current record
 * back through birthRetrieveRegistration and edits it. The count, record and report methods turn
 * their arguments into named parameters, with a few mappings such as BothSexes or an empty place
 * to DBNull, and return what DataConnector.Retrieve gives back for a named query.
 */
using System;
using System.Data;
namespace BusinessLogic
{
    /// <summary>
    /// Deriving from MarshalByRefObject means callers across an application-domain or remoting
    /// boundary reach this instance through a proxy, so every call made on one instance sees the
    /// same two cached tables below. Each method creates its own DataConnector instead of keeping
    /// one on the instance, so nothing about the connection lives between calls.
    /// </summary>
    public class BirthBusinessLogic : MarshalByRefObject, DataEnumerations.CommonInterfaces.BLClassProxy.IBirthBusinessLogic
    {
        /// <summary>
        /// Column layout for inserts, filled by birthMakeMySaveTable in the constructor. Its column
        /// names come from BirthBusinessLogicParams member names and are the keys
        /// birthCreateRegistration looks up in the caller's parameter list. Each create clears it
        /// and adds one row, so it holds at most that one row between calls, and calls that fill it
        /// must not overlap on one instance.
        /// </summary>
        DataTable localBirthSaveTable = new DataTable();
        /// <summary>
        /// Column layout for updates, built by birthMakeMyUpdateTable with the same names as the
        /// save layout except O_BirthRegistration_ID, so an update row never carries that column.
        /// Every birthUpdate call reuses it in the same clear-and-refill way.
        /// </summary>
        DataTable localBirthUpdateTable = new DataTable();
        /// <summary>
        /// Both layouts must exist before any create or update runs, which is why they are built
        /// here. Both builders always return true, and the results are not read.
        /// </summary>
        public BirthBusinessLogic()
        {
            this.birthMakeMySaveTable();
            this.birthMakeMyUpdateTable();
        }

        /// <summary>
        /// Copies parameters into one row of the save layout and asks DataConnector.Save to write
        /// it to BirthRegistration_Temp, returning the key that Save hands back. Each column takes
        /// whatever getParameterValueString returns for that column's name. A lookup that throws
        /// leaves that column at DBNull, the default for a column with no DefaultValue, so a caller
        /// may send only some fields. For example, a list holding only ChildsLastName and Sex fills
        /// those two columns and leaves the other 55 of the 57 at DBNull.
        /// </summary>
        public int birthCreateRegistration(DataEnumerations.BDParameters theParameterList)
        {
            
            // NewRow only creates a detached row with the table's schema and does not put it in
            // Rows. The Clear on the next line therefore drops the previous call's row without
            // touching this one, and the table ends up holding just this row once it is added.
            DataRow Row = localBirthSaveTable.NewRow();
            localBirthSaveTable.Rows.Clear();
            // Caption is never set on these columns, so it equals the column name, which is the
            // enum member name used when the layout was built. The parameter list is therefore
            // searched under exactly those names, and renaming an enum member changes the key a
            // caller must use.
            for (int i = 0; i < localBirthSaveTable.Columns.Count; i++)
            {
                // The empty catch makes every column optional. A missing name, or a value the
                // column refuses, skips only that column, and the loop goes on to the next one
                // instead of aborting the create.
                try
                {
                    Row[localBirthSaveTable.Columns[i].Caption]= theParameterList.getParameterValueString(localBirthSaveTable.Columns[i].Caption);
                }
                catch
                {
                }
            }
                // After this the table holds exactly one row, and that row is what Save receives.
                localBirthSaveTable.Rows.Add(Row);
                // The key starts at -1 and is returned unchanged unless Save writes a new value
                // through the ref argument, so -1 tells the caller that no key came back.
                int key = -1;
                // A new connector for this call only. No connector is stored on the instance.
                Connector.DataConnector connector = new Connector.DataConnector();
                // Writes to the temporary registration table, not BirthRegistration.
                // transferBirthToPermanent is the separate call that issues the copy-to-permanent
                // control query for a record's ID.
                connector.Save(localBirthSaveTable, Connector.TableName.BirthRegistration_Temp, ref key);

                return key;
            
        }
        /// <summary>
        /// Runs a named query: the string DataConnector.Retrieve receives is the Queries member's
        /// name from ToString, so renaming a member changes which query is asked for. The parameter
        /// list is passed through untouched. birthTaggedDelete uses this method with
        /// SelectBirthRegistration to read a record before tagging it.
        /// </summary>
        public System.Data.DataTable birthRetrieveRegistration(DataEnumerations.DataQueries.Queries theQuery, DataEnumerations.BDParameters theParameterList)
        {
            // The empty table is only a placeholder, because the variable is reassigned to
            // whatever Retrieve returns.
            System.Data.DataTable table = new DataTable();

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(theQuery.ToString(), theParameterList);
            return table;
        }
        /// <summary>
        /// Returns a new table with no columns and no rows. Nothing here gives it a schema, so
        /// callers that need columns must add their own.
        /// </summary>
        public System.Data.DataTable birthGenerateTable()
        {
            System.Data.DataTable table = new DataTable();
            return table;
        }

        /// <summary>
        /// Defines the save layout. Every column is typed Object so any value from the parameter
        /// list can be stored without conversion, and each column name is the ToString of a
        /// BirthBusinessLogicParams member. Clearing first lets a second call rebuild the layout,
        /// because DataColumnCollection.Add throws when a name is already present.
        /// </summary>
        private bool birthMakeMySaveTable()
        {
            localBirthSaveTable.Columns.Clear();
            // This first group also opens the update layout, in the same order. Keep the two lists
            // in step when adding a field, because a parameter with no matching column in a table
            // is never looked up for that operation.
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.ChildsLastName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.ID.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Date_of_Birth.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.District_of_Delivery_Location.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Delete_Old_Record.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherLastName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherOtherName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherOtherNames3.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherOtherNames4.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MotherExtraOtherName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_LastNameExtra.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersExtraLastName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersMaidenLastName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersMaidenOtherName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersMiddleName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersOtherNames3.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersOtherNames4.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.NumberSeries.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.NumberYear.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Numeric_Sequential_Code.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Birth_Registration_Data.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Birth_Registration_Site.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Data_Loss_Code.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Default_Option_Code.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Default_Registration_Category.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Default_Registration_Delay_Code.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_LOC_Code.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Normal_Registration.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Registration_Time.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.PlaceOfBirthLinkID.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Place_of_Deliveryother.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.PlaceOfDeliveryOtherName.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Sex.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Social_Security_Number.ToString(), typeof(System.Object));

            // A second group of parent and place names, spelled differently from similar names
            // above, for example Father_Lastname beside FatherLastName. Each spelling is its own
            // column and is looked up under its own name only.
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_Lastname.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_Othername.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_OtherNames3.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_OtherNames4.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_ExtraLastname.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_ExtraLocation.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_ExtraOthernames.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_MaidenLastname.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_MaidenOthername.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_Middlename.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_OtherNames3.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_OtherNames4.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Place_of_Delivery.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Place_of_Delivery_Link.ToString(), typeof(System.Object));

            // Location and residence codes close the shared part of the layout.
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Residential_Region_Father.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Residential_Region_Mother.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Normal_Town_Code.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Token_of_District_of_Delivery.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Normal_Normal_District_Code.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.District_Of_Residence_Father.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.District_Of_Residence_Mother.ToString(), typeof(System.Object));
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Town_Of_Registration.ToString(), typeof(System.Object));
            // O_BirthRegistration_ID is the one column the save layout has and the update layout
            // lacks, so a create can carry it while an update cannot.
            localBirthSaveTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_BirthRegistration_ID.ToString(), typeof(System.Object));

            // Always true, and the constructor ignores the result.
            return true;
        }
        /// <summary>
        /// Builds the update layout the same way: Object-typed columns named from
        /// BirthBusinessLogicParams, with any existing columns cleared first so a rebuild does not
        /// hit duplicate-name errors.
        /// </summary>
        private bool birthMakeMyUpdateTable()
        {
            localBirthUpdateTable.Columns.Clear();
            // Same first group as the save layout, in the same order.
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.ChildsLastName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.ID.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Date_of_Birth.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.District_of_Delivery_Location.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Delete_Old_Record.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherLastName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherOtherName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherOtherNames3.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.FatherOtherNames4.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MotherExtraOtherName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_LastNameExtra.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersExtraLastName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersMaidenLastName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersMaidenOtherName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersMiddleName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersOtherNames3.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.MothersOtherNames4.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.NumberSeries.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.NumberYear.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Numeric_Sequential_Code.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Birth_Registration_Data.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Birth_Registration_Site.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Data_Loss_Code.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Default_Option_Code.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Default_Registration_Category.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_Default_Registration_Delay_Code.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.O_LOC_Code.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Normal_Registration.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.o_Registration_Time.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.PlaceOfBirthLinkID.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Place_of_Deliveryother.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.PlaceOfDeliveryOtherName.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Sex.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Social_Security_Number.ToString(), typeof(System.Object));

            // Second group, matching the save layout name for name.
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_Lastname.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_Othername.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_OtherNames3.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Father_OtherNames4.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_ExtraLastname.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_ExtraLocation.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_ExtraOthernames.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_MaidenLastname.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_MaidenOthername.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_Middlename.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_OtherNames3.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Mother_OtherNames4.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Place_of_Delivery.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Place_of_Delivery_Link.ToString(), typeof(System.Object));

            // The list ends at Town_Of_Registration and has no O_BirthRegistration_ID column.
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Residential_Region_Father.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Residential_Region_Mother.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Normal_Town_Code.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Token_of_District_of_Delivery.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Normal_Normal_District_Code.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.District_Of_Residence_Father.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.District_Of_Residence_Mother.ToString(), typeof(System.Object));
            localBirthUpdateTable.Columns.Add(DataEnumerations.DataQueries.BirthBusinessLogicParams.Town_Of_Registration.ToString(), typeof(System.Object));

            // Always true and not checked by the constructor.
            return true;
        }


        /// <summary>
        /// Marks an existing registration as deleted rather than removing it. It reads the record
        /// with SelectBirthRegistration, sets Delete_Old_Record to true, clears
        /// O_BirthRegistration_ID, and sends the whole row with the selection key to
        /// DataConnector.TaggedDelete. It returns false only when the read finds no row. Once a row
        /// is found it returns true after TaggedDelete comes back, since nothing from that call is
        /// read, and an exception from it propagates to the caller.
        /// </summary>
        public bool birthTaggedDelete(object key)
        {
            {
                // One parameter list carries both the lookup key for the read and, after
                // addSingleRowTable, the edited row for the delete call, so it is built once and
                // reused.
                DataEnumerations.BDParameters SelectionParameters = new DataEnumerations.BDParameters();
                // The key goes in under KeyBeingQueried from BirthBusinessLogicRetrieveParams, not
                // under the ID name that the physical delete and the transfer use.
                SelectionParameters.AddParameter(DataEnumerations.DataQueries.BirthBusinessLogicRetrieveParams.KeyBeingQueried, key);
                DataTable tableExisting = this.birthRetrieveRegistration(DataEnumerations.DataQueries.Queries.SelectBirthRegistration, SelectionParameters);
                // Added before the row is edited so it can be set to DBNull below. The query
                // result must not already contain a column with this name, because
                // DataColumnCollection.Add throws on a duplicate. A column added by name alone is
                // typed string.
                tableExisting.Columns.Add("O_BirthRegistration_ID");
                DataRow currentRow;

                // Only the first row is used, and any further rows from the query are ignored. An
                // empty result ends the method with false before anything is sent to the
                // connector.
                if (tableExisting.Rows.Count > 0)
                { currentRow = tableExisting.Rows[0]; }
                else { return false; }
                // The query result must contain an Entry_Date column, since Remove throws
                // ArgumentException when the name is not found. Dropping the column keeps it out
                // of the row handed to TaggedDelete.
                tableExisting.Columns.Remove("Entry_Date");
                // BeginEdit and EndEdit bracket the two assignments so they are applied to the row
                // as one edit.
                currentRow.BeginEdit();

                // The flag column is found by the Delete_Old_Record member name, so the query
                // result must contain a column with that exact name, or the indexer throws.
                currentRow[DataEnumerations.DataQueries.BirthBusinessLogicParams.Delete_Old_Record.ToString()] = true;

                // Cleared to DBNull so the tagged row carries no O_BirthRegistration_ID value.
                currentRow["O_BirthRegistration_ID"] = System.DBNull.Value;
                currentRow.EndEdit();
                // AcceptChanges marks the row Unchanged and makes the edited values its original
                // values. The table handed on therefore has no pending changes, and the new values
                // are what it holds.
                tableExisting.AcceptChanges();
                // Attaches the edited one-row table to the parameter list that already holds
                // KeyBeingQueried.
                SelectionParameters.addSingleRowTable(tableExisting);

                Connector.DataConnector connector = new Connector.DataConnector();
                // Targets BirthRegistration, not the temporary table that birthCreateRegistration
                // writes to.
                connector.TaggedDelete(SelectionParameters, Connector.TableName.BirthRegistration);
                return true;
            }


        }
        /// <summary>
        /// Removes a record by key through DataConnector.PhysicalDelete, sending the key under the
        /// ID parameter name. It returns true once the call comes back, with nothing from it
        /// checked.
        /// </summary>
        public bool birthPhysicalDelete(object key)
        //The matching record will be removed from the tbBirthRegistration
        {
            Connector.DataConnector connector = new Connector.DataConnector();
            DataEnumerations.BDParameters SelectionParameters = new DataEnumerations.BDParameters();
            // Unlike the tagged delete, no record is read first, so a key that matches nothing is
            // not detected here and still gives true.
            SelectionParameters.addSingleParameter(DataEnumerations.DataQueries.BirthBusinessLogicParams.ID.ToString(), key);

            connector.PhysicalDelete(SelectionParameters, Connector.TableName.BirthRegistration);
            return true;
        }

        /// <summary>
        /// Mirrors birthCreateRegistration on the update layout: one row is filled from the
        /// parameter list by column name and passed to DataConnector.Update against
        /// BirthRegistration. It returns true once Update comes back. Nothing from Update is read,
        /// so the result does not tell the caller whether any record changed.
        /// </summary>
        public bool birthUpdate(DataEnumerations.BDParameters BDParameterList)
        {
            // Rows are cleared before NewRow here but after it in the create. Either order works
            // because a new row is detached and unaffected by Clear, and both methods end with
            // exactly one row in the table.
            localBirthUpdateTable.Rows.Clear();
            System.Data.DataRow Row = localBirthUpdateTable.NewRow();
            // Columns whose names are absent from the list, or whose lookup throws, stay DBNull,
            // so the row sent to Update carries DBNull for every field the caller left out.
            for (int i = 0; i < localBirthUpdateTable.Columns.Count; i++)
            {
                try
                {
                    Row[localBirthUpdateTable.Columns[i].Caption]= BDParameterList.getParameterValueString(localBirthUpdateTable.Columns[i].Caption);
                }
                catch
                {
                }
            }
        
                // The table now holds only this row.
                localBirthUpdateTable.Rows.Add(Row);
                // A new connector for this update only.
                Connector.DataConnector connector = new Connector.DataConnector();
                connector.Update(localBirthUpdateTable, Connector.TableName.BirthRegistration);

            return true;
        }
        /// <summary>
        /// Always returns true without reading the table, so it rejects no input.
        /// </summary>
        public bool birthValidate(System.Data.DataTable table)
        {
            return true;
        }
        /// <summary>
        /// Like the table overload, this always returns true, so callers get no rejection from
        /// either overload.
        /// </summary>
        public bool birthValidate(DataEnumerations.BDParameters BDParameterList)
        {
            return true;
        }

        /// <summary>
        /// Runs the Copy_BirthRegistration_To_Permanent control query for one key and returns the
        /// bool that DataConnector.Control gives back. Unlike the delete and update methods, its
        /// result is the connector's own answer.
        /// </summary>
        public bool transferBirthToPermanent(object key)
        {


            Connector.DataConnector connector = new Connector.DataConnector();
            DataEnumerations.BDParameters SelectionParameters = new DataEnumerations.BDParameters();
            // The key is sent under the BirthBusinessLogicParams ID name, the same name
            // birthPhysicalDelete uses.
            SelectionParameters.addSingleParameter(DataEnumerations.DataQueries.BirthBusinessLogicParams.ID.ToString(), key);

            bool success = connector.Control(SelectionParameters, Connector.ControlQueries.Copy_BirthRegistration_To_Permanent);

            return success;
        }

        /// <summary>
        /// Builds the filter list for the SelectBirthRegistrationCount query and reads the first
        /// row's total column as the count. Sex and PlaceOfDelivery each have a no-filter form that
        /// is sent as DBNull, and every other argument is sent as given. It returns -1 when the
        /// query yields no rows or when total cannot be converted to an int, so -1 is distinct from
        /// a real count of zero.
        /// </summary>
        public int BirthRegistrationCount(DataEnumerations.DataQueries.Sex Sex, string PlaceOfDelivery, DataEnumerations.DataQueries.AgeRange_Type AgeRangeType, int AgeRangeFrom, int AgeRangeTo,
            string Registry_Code, bool NormalRegistration, string District_of_Delivery_location, string DistrictCode, string RegionalCode)
        {
            // -1 stays the result unless a first row exists and its total converts.
            int total_number = -1;
            // Placeholder that the Retrieve result replaces.
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();

            // BothSexes means no sex filter and becomes DBNull. Any other member is sent as its
            // enum name string.
            if (Sex == DataEnumerations.DataQueries.Sex.BothSexes)
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.Sex.ToString(), System.DBNull.Value);
            }
            else
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.Sex.ToString(), Sex.ToString());
            }
            // Only the exact empty string means no place filter and becomes DBNull. A null
            // PlaceOfDelivery is not equal to "", so it reaches the else branch, where calling
            // ToString on it throws NullReferenceException. Callers pass "" to mean every place.
            if (PlaceOfDelivery == "")
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.Place_of_Delivery.ToString(), System.DBNull.Value);
            }
            else
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.Place_of_Delivery.ToString(), PlaceOfDelivery.ToString());
            }
            // The age range type goes as its enum member name, while the two bounds go as plain
            // ints.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.AgeRange_Type.ToString(), AgeRangeType.ToString());
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.AgeRangeFrom.ToString(), AgeRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.AgeRangeTo.ToString(), AgeRangeTo);
            // The district, delivery-location, region and registry strings are added as given,
            // with no empty-to-DBNull mapping like the one for place above.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.DistrictOfDeliveryLocation.ToString(), District_of_Delivery_location);
            // NormalRegistration goes as a bool here, while BirthRegistrationRecords sends the
            // same flag as 1 or 0.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountParams.Registry_Code.ToString(), Registry_Code);
            Connector.DataConnector connector = new Connector.DataConnector();
            // The query name is the member name of SelectBirthRegistrationCount.
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectBirthRegistrationCount.ToString(), array);
            // An empty result skips the read and leaves -1.
            if (table.Rows.Count > 0)
            {
                System.Data.DataRow currentRow = table.Rows[0];
                try
                {
                    // Convert.ToInt32 accepts any numeric or numeric-string value, so a total of
                    // 42 stored as a long or decimal, or as the string "42", gives 42. A DBNull
                    // total, or a result without a total column, throws, and the empty catch turns
                    // that into -1.
                    total_number = System.Convert.ToInt32(currentRow["total"]);
                }
                catch
                {
                }
            }
            return total_number;
        }
        /// <summary>
        /// Returns the matching registration rows from SelectBirthRegistrationRecords, applying the
        /// same BothSexes and empty-place DBNull rules as BirthRegistrationCount. It adds a
        /// registration date range, has no age-range type parameter, and sends NormalRegistration
        /// as an int.
        /// </summary>
        public DataTable BirthRegistrationRecords(DataEnumerations.DataQueries.Sex Sex, string Place_of_Delivery, int AgeRangeFrom, int AgeRangeTo, DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, string District_of_Delivery_location, bool NormalRegistration, string DistrictCode, string RegionalCode)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            // As in the count, BothSexes is sent as DBNull and any other value as its enum name.
            if (Sex == DataEnumerations.DataQueries.Sex.BothSexes)
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.Sex.ToString(), System.DBNull.Value);
            }
            else
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.Sex.ToString(), Sex.ToString());
            }
            // The empty string maps to DBNull. A null argument throws on ToString in the else
            // branch, so callers pass "" to mean every place.
            if (Place_of_Delivery == "")
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.Place_of_Delivery.ToString(), System.DBNull.Value);
            }
            else
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.Place_of_Delivery.ToString(), Place_of_Delivery.ToString());
            }
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.AgeRangeFrom.ToString(), AgeRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.AgeRangeTo.ToString(), AgeRangeTo);
            // The DateTime bounds go through unchanged, and nothing here moves them to the start
            // or end of a day.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            // The registry, delivery-location, region and district strings are added as given,
            // without the DBNull mapping applied to place.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.DistrictOfDeliveryLocation.ToString(), District_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.District_code.ToString(), DistrictCode);
            // The flag becomes 1 or 0 rather than a bool, so true gives 1 and false gives 0. The
            // count methods send the bool itself.
            if (NormalRegistration == true)
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.NormalRegistration.ToString(), 1);
            }
            else
            {
                array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationRecordsParams.NormalRegistration.ToString(), 0);
            }

            Connector.DataConnector connector = new Connector.DataConnector();
            // The table is returned as Retrieve built it, with no rows or columns filtered here.
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectBirthRegistrationRecords.ToString(), array);

            return table;
        }
        /// <summary>
        /// Sends seven filters under BirthRegistrationCountReportParams names to
        /// SelectBirthRegistrationCountReport and returns the resulting table. Unlike the count and
        /// records methods it has no sex, place or age filter and no DBNull mapping, so every
        /// string, empty or null, is handed to addSingleParameter as given.
        /// </summary>
        public DataTable BirthRegistrationCountReport(System.DateTime DateofRegistrationRangeFrom, System.DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            // The flag goes as a bool, as in BirthRegistrationCount, not as the 1 or 0 of
            // BirthRegistrationRecords.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectBirthRegistrationCountReport.ToString(), array);
            return table;
        }

        /// <summary>
        /// Sends the same seven filters as BirthRegistrationCountReport plus Batch_Month, all under
        /// BirthRegistrationCountReportParams names, to SelectReportOnBlankReceiptDate. The
        /// eight-argument report methods below build this same list in the same order and differ
        /// only in the query name, so a change to the parameter set has to be repeated in each of
        /// them.
        /// </summary>
        public DataTable ReportOnBlankReceiptDate(System.DateTime DateofRegistrationRangeFrom, System.DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            // Batch_Month is a string passed through as is, and nothing here checks its format.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);
            Connector.DataConnector connector = new Connector.DataConnector();
            // Only the query name differs from the sibling reports.
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOnBlankReceiptDate.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOnBlankAmount. The result table is returned
        /// unchanged.
        /// </summary>
        public DataTable Report_Of_Blank_Amount(System.DateTime DateofRegistrationRangeFrom, System.DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            // The flag is a bool, as in every report of this family.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOnBlankAmount.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOfUnrecognisedPeriod.
        /// </summary>
        public DataTable Report_Of_Unrecognised_Period(System.DateTime DateofRegistrationRangeFrom, System.DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            // ToString on a string returns the same string, but on null it throws
            // NullReferenceException. So this report, unlike its siblings, needs a non-null
            // Batch_Month.
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month.ToString());
            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOfUnrecognisedPeriod.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectContributionAnalysisByAmounts. The registration
        /// date range and codes use the same parameter names as the other reports.
        /// </summary>
        public DataTable Contribution_Analysis_By_Amounts(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectContributionAnalysisByAmounts.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectContributionAnalysisByNumberOfContributions. The
        /// caller receives the query's table unchanged.
        /// </summary>
        public DataTable Contribution_Analysis_By_Number_Of_Contributions(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectContributionAnalysisByNumberOfContributions.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportUnrecognisedOptionCode.
        /// </summary>
        public DataTable Report_Of_Unrecognised_Option_Code(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportUnrecognisedOptionCode.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to the area-by-branches contributions query.
        /// </summary>
        public DataTable Report_Of_Contributions_By_Area_By_SSNIT_Branches(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOfContributionsByAreaBySSNITBranches.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOfContributionsByDateReceived. The
        /// registration date bounds are passed as DateTime values with no adjustment.
        /// </summary>
        public DataTable Report_Of_Contributions_By_Date_Received(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOfContributionsByDateReceived.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOfBlankEmployerNumber.
        /// </summary>
        public DataTable Report_Of_Blank_Employer_Number(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOfBlankEmployerNumber.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters. The query name Birth_Rpt_Blank_Period follows a different pattern
        /// from the Select names around it, and its ToString is what Retrieve receives.
        /// </summary>
        public DataTable Report_Of_Blank_Period(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.Birth_Rpt_Blank_Period.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOfBlankSocialSecurityNumber.
        /// </summary>
        public DataTable Report_Of_Blank_Social_Security_Number(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOfBlankSocialSecurityNumber.ToString(), array);
            return table;
        }



        /// <summary>
        /// Same eight parameters, sent to SelectReportOfBlankLOCCode.
        /// </summary>
        public DataTable Report_Of_Blank_LOC_Code(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOfBlankLOCCode.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOfNumberOfContributingEmployersByBatchMonth.
        /// </summary>
        public DataTable Report_Of_Number_Of_Contributing_Employers_By_Batch_Month(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOfNumberOfContributingEmployersByBatchMonth.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOptionCode_F. It differs from the next method
        /// only in the query name.
        /// </summary>
        public DataTable Report_Of_Option_Code_F(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOptionCode_F.ToString(), array);
            return table;
        }

        /// <summary>
        /// Same eight parameters, sent to SelectReportOptionCode_E.
        /// </summary>
        public DataTable Report_Of_Option_Code_E(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, string Batch_Month)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            array.addSingleParameter(DataEnumerations.DataQueries.BirthRegistrationCountReportParams.Batch_Month.ToString(), Batch_Month);

            Connector.DataConnector connector = new Connector.DataConnector();
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectReportOptionCode_E.ToString(), array);
            return table;
        }

        /// <summary>
        /// Sends the seven count-report filters plus sex and an age range, under
        /// DynamicBirthRegistrationCountReportParams names, to
        /// SelectDynamicBirthRegistrationCountReport. There is no Batch_Month here.
        /// </summary>
        public DataTable DynamicBirthRegistrationCountReport(DateTime DateofRegistrationRangeFrom, DateTime DateofRegistrationRangeTo, string Registry_Code, bool NormalRegistration, string Town_of_Delivery_location, string DistrictCode, string RegionalCode, DataEnumerations.DataQueries.Sex Sex, int AgeRangeFrom, int AgeRangeTo)
        {
            DataTable table = new DataTable();
            DataEnumerations.BDParameters array = new DataEnumerations.BDParameters();
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.DateofRegistrationRangeFrom.ToString(), DateofRegistrationRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.DateofRegistrationRangeTo.ToString(), DateofRegistrationRangeTo);
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.District_code.ToString(), DistrictCode);
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.Town_of_Delivery_location.ToString(), Town_of_Delivery_location);
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.NormalRegistration.ToString(), NormalRegistration);
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.Regional_code.ToString(), RegionalCode);
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.Registry_Code.ToString(), Registry_Code);
            // Sex is always sent as its enum name, including BothSexes, whereas
            // BirthRegistrationCount and BirthRegistrationRecords turn BothSexes into DBNull. Here
            // the query receives the literal name in that case.
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.Sex.ToString(), Sex.ToString());
            // The age bounds go as ints, and no age-range type is sent, unlike in
            // BirthRegistrationCount.
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.AgeRangeFrom.ToString(), AgeRangeFrom);
            array.addSingleParameter(DataEnumerations.DataQueries.DynamicBirthRegistrationCountReportParams.AgeRangeTo.ToString(), AgeRangeTo);

            Connector.DataConnector connector = new Connector.DataConnector();
            // The result table is returned exactly as Retrieve gives it.
            table = connector.Retrieve(DataEnumerations.DataQueries.Queries.SelectDynamicBirthRegistrationCountReport.ToString(), array);
            return table;
        }
    }
}
