/*
 * Provides data access for file records and builds birth certificate rows. Named values from a
 * BDParameters list are copied into one-row DataTables, which are handed to DataConnector for
 * saving, updating and deleting, and named queries are run through DataConnector to fetch rows.
 * The constructor builds two instance tables once, one for inserts and one for updates, and every
 * write method clears its table, fills one new row and passes it on, so those layouts must exist
 * before any write. The certificate methods fetch a birth record by key, add registry and district
 * names through RegistryData and DistrictData, and flatten the result into a one-row table of
 * string columns, writing dates as a day with an ordinal suffix.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Connector;
using DataEnumerations;
using static DataEnumerations.CommonInterfaces;
using Registry;
using District;

namespace FileDetails
{
    /// <summary>
    /// Derives from MarshalByRefObject, so callers in another application domain hold a proxy and
    /// run these methods on the instance where it was created. The two field tables belong to that
    /// one instance and are shared by every caller of it, which is why each write method clears
    /// rows before adding its own.
    /// </summary>
    public class FileDetailsData : MarshalByRefObject, IBirthRegistration
    {
        /// <summary>
        /// Insert template whose 17 columns, named after FileParams members and given the default
        /// string type by Columns.Add with only a name, decide which parameters create reads. Rows
        /// are cleared on each create, so it holds at most the row being saved.
        /// </summary>
        DataTable localSaveTable = new DataTable();
        /// <summary>
        /// Update template with the same 17 names in the same order, mostly typed as Object so that
        /// converted Int32 and DateTime values keep their type. All seven update methods clear and
        /// refill it, so an instance holds only the most recent update row.
        /// </summary>
        DataTable localUpdateTable = new DataTable();

        #region constructor
        /// <summary>
        /// Both layouts are built here because create and every update method iterate the columns
        /// that already exist. The boolean results are ignored, so if a build failed partway create
        /// or an update would copy only the columns that were added before the failure, and nothing
        /// at construction would report it.
        /// </summary>
        public FileDetailsData()
        {
            makeMySaveTable();
            makeMyUpdateTable();
        }
        #endregion

        #region Creation

        /// <summary>
        /// Copies one value per save-table column from the parameter list and saves the single row
        /// under TableName.FileDetails. Values are looked up by column Caption, which equals the
        /// column name because no caption is set. A column whose lookup or assignment throws is
        /// left DBNull and the other columns still copy. The result is true whenever
        /// DataConnector.Save returns. An exception thrown by Save is not caught here and reaches
        /// the caller.
        /// </summary>
        public bool create(BDParameters BDParameterList)
        {
            // NewRow only creates a detached row with the table's schema, so clearing the rows on
            // the next line does not discard it. The clear removes the row left in the table by
            // the previous create on this instance.
            DataRow theRow = localSaveTable.NewRow();

            localSaveTable.Rows.Clear();

            for (int i = 0; i < localSaveTable.Columns.Count; ++i)
            {
                // The try is inside the loop so that a parameter with no value, for example
                // nothing supplied for remarks, skips only that one column instead of aborting the
                // whole row.
                try
                {
                    theRow[localSaveTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localSaveTable.Columns[i].Caption);
                }
                catch
                {
                }
            }
            // After this Add the table holds exactly one row, the one just filled, and that row is
            // what Save receives.
            localSaveTable.Rows.Add(theRow);

            DataConnector theConnector = new DataConnector();
            theConnector.Save(localSaveTable, TableName.FileDetails);
            return true;

        }


        /// <summary>
        /// Returns a new, independent table with the same 17 column names, in the same order, as
        /// makeMySaveTable. The local variable shadows the field of the same name, so the instance
        /// save table is neither read nor changed, and a caller can fill the result without
        /// affecting create.
        /// </summary>
        public DataTable generateTable()
        {
            DataTable localSaveTable = new DataTable();

            localSaveTable.Columns.Add(DataQueries.FileParams.id.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.filenumber.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.fileitem.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.registry_regid.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.posteddate.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.currentregistry_regid.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.currentdepartment.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.currentowner_userid.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.status.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.remarks.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.ID3.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.statusdate.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.DateCreated.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.DateUpdated.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.Deleted.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.Send.ToString());
            localSaveTable.Columns.Add(DataQueries.FileParams.Receive.ToString());

            return localSaveTable;
        }

        #endregion

        #region makeMyTable

        /// <summary>
        /// Clears and rebuilds the save-table columns, so it can run again on the same instance.
        /// The order of the Add calls sets the column order, which is the order create walks when
        /// it copies values. Columns.Add throws on a duplicate name, and any exception here is
        /// turned into a false result.
        /// </summary>
        public bool makeMySaveTable()
        {
            try
            {
                // Without this clear, a second call would try to add id again, Columns.Add would
                // throw on the duplicate name, and the method would return false.
                localSaveTable.Columns.Clear();

                localSaveTable.Columns.Add(DataQueries.FileParams.id.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.filenumber.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.fileitem.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.registry_regid.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.posteddate.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.currentregistry_regid.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.currentdepartment.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.currentowner_userid.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.status.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.remarks.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.ID3.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.statusdate.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.DateCreated.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.DateUpdated.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.Deleted.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.Send.ToString());
                localSaveTable.Columns.Add(DataQueries.FileParams.Receive.ToString());
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the update layout with the same names as the save table. Every column except
        /// currentowner_userid is typed as Object, so a converted Int32 or DateTime is stored with
        /// its own type rather than as text. Like the save builder, it clears first so it can be
        /// called again, and it reports any exception as false.
        /// </summary>
        public bool makeMyUpdateTable()
        {
            try
            {
                localUpdateTable.Columns.Clear();

                localUpdateTable.Columns.Add(DataQueries.FileParams.id.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.filenumber.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.fileitem.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.registry_regid.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.posteddate.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.currentregistry_regid.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.currentdepartment.ToString(), typeof(System.Object));
                // This column is added with only a name and so takes the default string type,
                // unlike its neighbours, which are typed as Object.
                localUpdateTable.Columns.Add(DataQueries.FileParams.currentowner_userid.ToString());
                localUpdateTable.Columns.Add(DataQueries.FileParams.status.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.remarks.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.ID3.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.statusdate.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.DateCreated.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.DateUpdated.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.Deleted.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.Send.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.FileParams.Receive.ToString(), typeof(System.Object));
            }
            catch
            {
                return false;
            }

            return true;
        }



        #endregion

        #region Retrieval

        /// <summary>
        /// Runs the named query with one parameter, the BirthRegistrationParams member theParam
        /// paired with theParamValue. The query is picked by the name string of the Queries member,
        /// so renaming that enum member changes which query DataConnector is asked for. The empty
        /// table created first is replaced by whatever DataConnector returns.
        /// </summary>
        public DataTable retrieve(DataQueries.Queries theQuery, DataQueries.BirthRegistrationParams theParam, Object theParamValue)
        {
            DataTable theTable = new DataTable();
            BDParameters theBDParameters = new BDParameters();
            DataConnector theDataConnector = new DataConnector();

            theBDParameters.AddParameter(theParam, theParamValue);

            theTable = theDataConnector.Retrieve(theQuery.ToString(), theBDParameters);
            return theTable;
        }

        /// <summary>
        /// Retrieves the data based on the query name and only the fileid as the input parameter
        /// </summary>
        /// <param name="theQuery"></param>
        /// <param name="theParamValue"></param>
        /// <returns></returns>
        public DataTable retrieve(DataQueries.Queries theQuery, Object theParamValue)
        {
            // Unlike the overload that takes a BirthRegistrationParams member, this one always
            // keys its single parameter by the name of FileParams.id, and it uses
            // addSingleParameter with a string key rather than AddParameter with an enum.
            DataTable theTable = new DataTable();
            DataConnector theDataConnector = new DataConnector();
            BDParameters theBDParameters = new BDParameters();

            theBDParameters.addSingleParameter(DataQueries.FileParams.id.ToString(), theParamValue);
            theTable = theDataConnector.Retrieve(theQuery.ToString(), theBDParameters);

            return theTable;
        }

        #endregion

        #region validateData

        public bool validate(BDParameters theParameterlist)
        {
            return true;
        }

        public bool validate(DataTable theTable)
        {
            return true;
        }

        #endregion

        #region retrieval

        /// <summary>
        /// Retrieve data based on the query name and parameters placed in the BDParameters instance
        /// </summary>
        /// <param name="theQuery"></param>
        /// <param name="parameterList"></param>
        /// <returns></returns>
        public DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList)
        {
            // Passes the caller's parameter list through unchanged. TaggedDelete and the
            // certificate builders use this overload, and it is the only retrieve here that can
            // carry more than the single parameter the other two overloads add.
            DataTable theTable = new DataTable();

            DataConnector theDataConnector = new DataConnector();
            theTable = theDataConnector.Retrieve(theQuery.ToString(), parameterList);

            return theTable;
        }
        #endregion

        #region delete

        /// <summary>
        /// Performs a physical delete request from the database using the key provided
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool PhysicalDelete(Object ID)
        {
            // Builds a one-entry list keyed by the name of FileParams.id and asks DataConnector to
            // delete from TableName.FileDetails. The result is true whenever that call returns.
            // Nothing here checks whether a row matched the key, and an exception from the
            // connector reaches the caller.
            DataConnector theDataConnector = new DataConnector();
            BDParameters theBDParameters = new BDParameters();

            theBDParameters.addSingleParameter(DataQueries.FileParams.id.ToString(), ID);

            theDataConnector.PhysicalDelete(theBDParameters, TableName.FileDetails);
            return true;

        }

        /// <summary>
        /// Performs a tagged delete upon a record by marking it deleted without actually removing it
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool TaggedDelete(Object key)
        {
            // The record is read first so that the whole row, not only the key, can be sent back
            // with Deleted set. This one parameter list carries the id used for the lookup and,
            // after addSingleRowTable, the edited table as well.
            BDParameters theBDParameters = new BDParameters();

            theBDParameters.addSingleParameter(DataQueries.FileParams.id.ToString(), key);

            DataTable fileRecord = this.retrieve(DataQueries.Queries.SelectFile, theBDParameters);

            DataRow fileRow;

            // If no record matches the id, the method returns false before anything is written.
            // False therefore means the record was not found. A failure during the write itself
            // raises an exception instead.
            if (fileRecord.Rows.Count > 0)
            {
                fileRow = fileRecord.Rows[0];
            }
            else
            {
                return false;
            }


            // BeginEdit and EndEdit commit the single field change as one edit. Only the Deleted
            // column changes, and every other value stays as it was read.
            fileRow.BeginEdit();
            fileRow[DataQueries.FileParams.Deleted.ToString()] = true;
            fileRow.EndEdit();
            // AcceptChanges makes the current values the row's original values and marks the row
            // Unchanged, so DataConnector.TaggedDelete receives a row whose state is no longer
            // Modified but whose current values already include Deleted set to true.
            fileRecord.AcceptChanges();

            // Attaches the edited one-row table to the list that already holds the id, so the
            // connector receives both the key and the row.
            theBDParameters.addSingleRowTable(fileRecord);

            DataConnector theDataConnector = new DataConnector();
            theDataConnector.TaggedDelete(theBDParameters, TableName.FileDetails);
            return true;
        }
        #endregion

        #region update

        /// <summary>
        /// Builds one row from the parameter list against the update layout and hands it to
        /// DataConnector.Update with TableName.FileTracking. The value for each column is fetched
        /// by caption and converted according to the runtime type name of that value. False comes
        /// back only when something outside the per-column try throws, such as the connector call.
        /// A failure for a single column just leaves that column DBNull.
        /// </summary>
        public bool update(BDParameters BDParameterList)
        {
            try
            {
                // Removes the row left by the previous update-family call on this instance. All
                // seven update methods share localUpdateTable, so without this clear the connector
                // would receive rows left over from earlier calls.
                localUpdateTable.Rows.Clear();

                DataRow theRow = localUpdateTable.NewRow();


                for (int i = 0; i < localUpdateTable.Columns.Count; ++i)
                {
                    try
                    {
                        // The branch is chosen by the lowercased runtime type name: a boxed int
                        // gives int32, a DateTime gives datetime and a string gives string. For
                        // example, 42 held as an int matches the first branch and is stored as
                        // Int32 42, while a decimal falls to the last branch and is stored
                        // unchanged. If the lookup yields null, GetType throws, the catch absorbs
                        // it and the column stays DBNull. The lookup is repeated for each test and
                        // once more for the assignment.
                        if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "int32")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToInt32(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "datetime")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToDateTime(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "string")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToString(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else
                            theRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);

                    }
                    catch
                    {
                    }
                }
                // The row is attached only after all columns have been tried, so any column whose
                // lookup failed is sent to the connector as DBNull.
                localUpdateTable.Rows.Add(theRow);

                DataConnector theConnector = new DataConnector();
                // The row goes to the FileTracking table name. This method, updateSend,
                // updateReceive, updateDepartmentSend and updateDepartmentReceive target
                // FileTracking, while updateReceiveToStore and updateSendFromStore target
                // FileDetails, all with the same row layout.
                theConnector.Update(localUpdateTable, TableName.FileTracking);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Builds the row exactly as update does. The only difference is that the row is handed to
        /// DataConnector.UpdateSend, with TableName.FileTracking.
        /// </summary>
        public bool updateSend(BDParameters BDParameterList)
        {
            try
            {
                // Because localUpdateTable is shared, this clear discards any earlier row no
                // matter which update method produced it.
                localUpdateTable.Rows.Clear();

                DataRow theRow = localUpdateTable.NewRow();


                for (int i = 0; i < localUpdateTable.Columns.Count; ++i)
                {
                    try
                    {
                        // Conversion works as in update: Int32, DateTime and string values are
                        // converted to their own type, any other value is stored as fetched, and
                        // any exception leaves the column DBNull.
                        if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "int32")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToInt32(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "datetime")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToDateTime(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "string")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToString(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else
                            theRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);

                    }
                    catch
                    {
                    }
                }
                localUpdateTable.Rows.Add(theRow);

                DataConnector theConnector = new DataConnector();
                // A true result means UpdateSend returned. An exception from it is caught below
                // and reported as false.
                theConnector.UpdateSend(localUpdateTable, TableName.FileTracking);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the row exactly as update does and passes it to DataConnector.UpdateReceive with
        /// TableName.FileTracking. A failure in one column leaves that column DBNull, and a failure
        /// outside the loop gives false.
        /// </summary>
        public bool updateReceive(BDParameters BDParameterList)
        {
            try
            {
                localUpdateTable.Rows.Clear();

                DataRow theRow = localUpdateTable.NewRow();


                for (int i = 0; i < localUpdateTable.Columns.Count; ++i)
                {
                    try
                    {
                        // The type-name tests match only int32, datetime and string. For example,
                        // a bool value fails all three and is stored as the same bool object in
                        // its Object-typed column.
                        if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "int32")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToInt32(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "datetime")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToDateTime(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "string")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToString(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else
                            theRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);

                    }
                    catch
                    {
                    }
                }
                localUpdateTable.Rows.Add(theRow);

                DataConnector theConnector = new DataConnector();
                // Returns true once UpdateReceive returns, and false if it throws.
                theConnector.UpdateReceive(localUpdateTable, TableName.FileTracking);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the row exactly as update does, but this method and updateSendFromStore pass
        /// TableName.FileDetails rather than FileTracking, here to
        /// DataConnector.UpdateReceiveToStore.
        /// </summary>
        public bool updateReceiveToStore(BDParameters BDParameterList)
        {
            try
            {
                localUpdateTable.Rows.Clear();

                DataRow theRow = localUpdateTable.NewRow();


                for (int i = 0; i < localUpdateTable.Columns.Count; ++i)
                {
                    try
                    {
                        // The per-column conversion matches the other update methods, so a
                        // parameter list that works for update produces the same row here. Only
                        // the connector call and table name differ.
                        if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "int32")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToInt32(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "datetime")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToDateTime(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "string")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToString(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else
                            theRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);

                    }
                    catch
                    {
                    }
                }
                localUpdateTable.Rows.Add(theRow);

                DataConnector theConnector = new DataConnector();
                // The same update layout is sent with TableName.FileDetails, so the row's column
                // names are the FileParams names in both the tracking and the details updates.
                theConnector.UpdateReceiveToStore(localUpdateTable, TableName.FileDetails);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the row exactly as update does and hands it to DataConnector.UpdateDepartmentSend
        /// with TableName.FileTracking. It returns false only when something outside the per-column
        /// loop throws.
        /// </summary>
        public bool updateDepartmentSend(BDParameters BDParameterList)
        {
            try
            {
                localUpdateTable.Rows.Clear();

                DataRow theRow = localUpdateTable.NewRow();


                for (int i = 0; i < localUpdateTable.Columns.Count; ++i)
                {
                    try
                    {
                        // Each column is looked up by its caption. A name absent from the list is
                        // treated like any other lookup failure and leaves that column DBNull.
                        if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "int32")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToInt32(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "datetime")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToDateTime(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "string")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToString(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else
                            theRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);

                    }
                    catch
                    {
                    }
                }
                localUpdateTable.Rows.Add(theRow);

                DataConnector theConnector = new DataConnector();
                theConnector.UpdateDepartmentSend(localUpdateTable, TableName.FileTracking);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the row exactly as update does and hands it to
        /// DataConnector.UpdateDepartmentReceive with TableName.FileTracking.
        /// </summary>
        public bool updateDepartmentReceive(BDParameters BDParameterList)
        {
            try
            {
                localUpdateTable.Rows.Clear();

                DataRow theRow = localUpdateTable.NewRow();


                for (int i = 0; i < localUpdateTable.Columns.Count; ++i)
                {
                    try
                    {
                        if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "int32")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToInt32(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "datetime")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToDateTime(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "string")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToString(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else
                            theRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);

                    }
                    catch
                    {
                    }
                }
                // Only the row that was just filled is in the table at this point, because the
                // clear at the start of the method removed any earlier one.
                localUpdateTable.Rows.Add(theRow);

                DataConnector theConnector = new DataConnector();
                theConnector.UpdateDepartmentReceive(localUpdateTable, TableName.FileTracking);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the row exactly as update does and hands it to DataConnector.UpdateSendFromStore
        /// with TableName.FileDetails, the other FileDetails-targeted member of this family besides
        /// updateReceiveToStore.
        /// </summary>
        public bool updateSendFromStore(BDParameters BDParameterList)
        {
            try
            {
                localUpdateTable.Rows.Clear();

                DataRow theRow = localUpdateTable.NewRow();


                for (int i = 0; i < localUpdateTable.Columns.Count; ++i)
                {
                    try
                    {
                        // A value of 7 held as an int becomes Int32 7 in an Object column. In
                        // currentowner_userid, the one string-typed column, the stored value is
                        // held as text.
                        if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "int32")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToInt32(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "datetime")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToDateTime(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else if (BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption).GetType().Name.ToLower() == "string")
                            theRow[localUpdateTable.Columns[i].Caption] = Convert.ToString(BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption));
                        else
                            theRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);

                    }
                    catch
                    {
                    }
                }
                localUpdateTable.Rows.Add(theRow);

                DataConnector theConnector = new DataConnector();
                theConnector.UpdateSendFromStore(localUpdateTable, TableName.FileDetails);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Create Birth Certificates

        /// <summary>
        /// Function used for creating birth certificates
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Birth Certificate as a data table</returns>
        public DataTable createBirthCertificate(Object key)
        {
            // The result has 15 columns of the default string type. When no birth record matches
            // the key, the table comes back with those columns and no rows, so callers must check
            // Rows.Count before reading a row.
            DataTable resultDataTable = new DataTable();
            DataTable registryResultTable = new DataTable();
            DataRow registryRow;

            DataTable birthRecordResultTable = new DataTable();
            DataRow birthRecordRow;

            ServerSideCommonFuncions theCommonFunctions = new ServerSideCommonFuncions();
            RegistryData theRegistryDA = new RegistryData();

            resultDataTable.Columns.Add("nameofchild");
            resultDataTable.Columns.Add("districtname");
            resultDataTable.Columns.Add("birthdayno");
            resultDataTable.Columns.Add("birthmonthyear");
            resultDataTable.Columns.Add("registryname");
            resultDataTable.Columns.Add("childgender");
            resultDataTable.Columns.Add("fathername");
            resultDataTable.Columns.Add("fathernationality");
            resultDataTable.Columns.Add("mothermaidenname");
            resultDataTable.Columns.Add("mothernationality");
            resultDataTable.Columns.Add("currentday");
            resultDataTable.Columns.Add("currentmonthyear");
            resultDataTable.Columns.Add("recordid");
            resultDataTable.Columns.Add("serialnumber");
            resultDataTable.Columns.Add("entryno");

            DateTime datetime_dayoftheMonth;

            // The key is sent as the BirthRegistrationParams ID parameter to the BirthRecord query
            // through the parameter-list retrieve overload. Only the first returned row is used,
            // and any further rows are ignored.
            BDParameters theBDParameterList = new BDParameters();
            theBDParameterList.AddParameter(DataQueries.BirthRegistrationParams.ID, key);
            birthRecordResultTable = this.retrieve(DataQueries.Queries.BirthRecord, theBDParameterList);

            if (birthRecordResultTable.Rows.Count > 0)
            {
                birthRecordRow = birthRecordResultTable.Rows[0];
                DataRow theRow = resultDataTable.NewRow();
                // Each name part is turned into a string with ToString before it reaches
                // extractFullname, so a DBNull part arrives as an empty string instead of
                // throwing.
                theRow["nameofchild"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildLastName.ToString()].ToString());
                theRow["districtname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationDistrict.ToString()];
                // The date of birth is parsed in its own try, so an empty or unparseable value
                // leaves birthdayno and birthmonthyear unset while the rest of the row is still
                // filled. Convert.ToDateTime throws on DBNull, so a missing date takes this path.
                try
                {
                    datetime_dayoftheMonth = Convert.ToDateTime(birthRecordRow[DataQueries.BirthRegistrationViewParams.Date_Of_Birth.ToString()]);
                    theRow["birthdayno"] = theCommonFunctions.extractDateNo(datetime_dayoftheMonth).ToUpper();
                    theRow["birthmonthyear"] = theCommonFunctions.extractMonthYear(datetime_dayoftheMonth).ToUpper();
                }
                catch
                {
                }

                // The registry is looked up by the record's Registry_RegID through RegistryData's
                // single-parameter retrieve. If no registry row comes back, registryname stays
                // DBNull and nothing fails.
                registryResultTable = theRegistryDA.retrieve(DataQueries.Queries.SelectRegistry, DataQueries.RegistryParams.Registry_ID, birthRecordRow[DataQueries.BirthRegistrationViewParams.Registry_RegID.ToString()]);

                if (registryResultTable.Rows.Count > 0)
                {
                    registryRow = registryResultTable.Rows[0];
                    theRow["registryname"] = registryRow[DataQueries.RegistryParams.Registry_Name.ToString()];
                }

                theRow["childgender"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Gender.ToString()];
                theRow["fathername"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherLastName.ToString()].ToString());
                theRow["fathernationality"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherNationality.ToString()];
                // The mother's name joins her first and other names with the MotherMaidenName
                // field as the last part.
                theRow["mothermaidenname"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherMaidenName.ToString()].ToString());
                theRow["mothernationality"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherNationality.ToString()];
                // currentday and currentmonthyear come from DateTime.Today on the machine running
                // this code, not from the record, so they show the day the certificate is
                // produced.
                theRow["currentday"] = theCommonFunctions.extractDateNo(DateTime.Today).ToUpper();
                theRow["currentmonthyear"] = theCommonFunctions.extractMonthYear(DateTime.Today).ToUpper();
                theRow["recordid"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.ID.ToString()];
                theRow["serialnumber"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Serial_Number.ToString()];
                theRow["entryno"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Entry_number.ToString()];
                // The row is added only after every field has been attempted, so the result has
                // either no rows or exactly one row, in which any field that could not be resolved
                // is DBNull.
                resultDataTable.Rows.Add(theRow);
            }

            return resultDataTable;
        }

        /// <summary>
        /// Builds a one-row table from the birth record for the key, adding the registry name and,
        /// through the registry's District_Code, the district name. The birth and registration
        /// dates are written as the day with an ordinal suffix, the month in upper case and the
        /// year. Any field that cannot be resolved stays DBNull, and a key with no record returns
        /// the columns with no rows. House number and street are joined here with two spaces.
        /// </summary>
        public DataTable createCertCopyOfEntInRegOfBirthMain(Object key)
        {
            DataTable resultDataTable = new DataTable();
            DataTable registryResultTable = new DataTable();
            DataRow registryRow;

            DataTable districtResultTable = new DataTable();
            DataRow districtRow;

            DataTable birthRecordResultTable = new DataTable();
            DataRow birthRecordRow;

            ServerSideCommonFuncions theCommonFunctions = new ServerSideCommonFuncions();
            RegistryData theRegistryDA = new RegistryData();
            DistrictData theDistrictDA = new DistrictData();

            resultDataTable.Columns.Add("registryname");
            resultDataTable.Columns.Add("registrydistrict");
            resultDataTable.Columns.Add("nameofchild");
            resultDataTable.Columns.Add("gender");
            resultDataTable.Columns.Add("fathername");
            resultDataTable.Columns.Add("fatheroccupation");
            resultDataTable.Columns.Add("fathernationality");
            resultDataTable.Columns.Add("mothernationality");
            resultDataTable.Columns.Add("fatherreligion");
            resultDataTable.Columns.Add("mothermaidenname");
            resultDataTable.Columns.Add("nationality");
            resultDataTable.Columns.Add("birthday");
            resultDataTable.Columns.Add("locationname");
            resultDataTable.Columns.Add("locationhouseno");
            resultDataTable.Columns.Add("locationstreetname");
            resultDataTable.Columns.Add("locationhouseno_streetname");
            resultDataTable.Columns.Add("locationtown");
            resultDataTable.Columns.Add("locationdistrictregion");
            resultDataTable.Columns.Add("informantname");
            resultDataTable.Columns.Add("informant_relationship");
            resultDataTable.Columns.Add("dateofregistration");
            resultDataTable.Columns.Add("margin");
            resultDataTable.Columns.Add("nameofregistrar");
            resultDataTable.Columns.Add("currentday");
            resultDataTable.Columns.Add("currentmonthyear");
            resultDataTable.Columns.Add("registrarname");
            resultDataTable.Columns.Add("entryno");
            resultDataTable.Columns.Add("signatureofregistrar");
            resultDataTable.Columns.Add("serialnumber");

            BDParameters theBDParameterList = new BDParameters();
            theBDParameterList.AddParameter(DataQueries.BirthRegistrationParams.ID, key);
            // This is the same BirthRecord lookup by ID as in createBirthCertificate, and again
            // only the first row is read.
            birthRecordResultTable = this.retrieve(DataQueries.Queries.BirthRecord, theBDParameterList);

            if (birthRecordResultTable.Rows.Count > 0)
            {
                birthRecordRow = birthRecordResultTable.Rows[0];
                DataRow theRow = resultDataTable.NewRow();
                // The district is fetched only when a registry row was found, because its key
                // comes from that row. registrydistrict stays DBNull if either lookup returns
                // nothing.
                registryResultTable = theRegistryDA.retrieve(DataQueries.Queries.SelectRegistry, DataQueries.RegistryParams.Registry_ID, birthRecordRow[DataQueries.BirthRegistrationViewParams.Registry_RegID.ToString()]);
                if (registryResultTable.Rows.Count > 0)
                {
                    registryRow = registryResultTable.Rows[0];
                    theRow["registryname"] = registryRow[DataQueries.RegistryParams.Registry_Name.ToString()];
                    districtResultTable = theDistrictDA.retrieve(DataQueries.Queries.SelectDistrict, DataQueries.DistrictParams.District_code, registryRow[DataQueries.RegistryParams.District_Code.ToString()]);
                    if (districtResultTable.Rows.Count > 0)
                    {
                        districtRow = districtResultTable.Rows[0];
                        theRow["registrydistrict"] = districtRow[DataQueries.DistrictParams.District_Name.ToString()];
                    }
                }
                theRow["nameofchild"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildLastName.ToString()].ToString());
                theRow["gender"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Gender.ToString()];
                theRow["fathername"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherLastName.ToString()].ToString());
                theRow["fatheroccupation"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherOccupation.ToString()];
                theRow["fathernationality"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherNationality.ToString()];
                theRow["fatherreligion"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherReligion.ToString()];
                theRow["mothernationality"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherNationality.ToString()];
                theRow["serialnumber"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Serial_Number.ToString()];
                theRow["entryno"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Entry_number.ToString()];
                theRow["mothermaidenname"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherMaidenName.ToString()].ToString());

                // ToLongDateString follows the current culture, and the indexes below assume
                // space-separated tokens of weekday, month, day and year, with commas after the
                // weekday and the day, as in the en-US long date. Under another layout the tokens
                // shift or run short. An index past the end throws, and the catch leaves birthday
                // unset.
                try
                {
                    DateTime theDate = Convert.ToDateTime(birthRecordRow[DataQueries.BirthRegistrationViewParams.Date_Of_Birth.ToString()]);
                    String[] dateOnly = theDate.ToLongDateString().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    String postFix = "TH";
                    // Removes the trailing comma from the day token, so 5, becomes 5.
                    dateOnly[2] = dateOnly[2].Trim(new char[] { ',' });
                    // Days with a leading zero, 01 to 09, are handled here. The zero is trimmed
                    // and the last digit alone picks the suffix, so 03 becomes 3RD and 07 becomes
                    // 7TH.
                    if (dateOnly[2].StartsWith("0"))
                    {
                        if (dateOnly[2].EndsWith("1"))
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "ST";
                        }
                        else if (dateOnly[2].EndsWith("2"))
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "ND";
                        }
                        else if (dateOnly[2].EndsWith("3"))
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "RD";
                        }
                        else
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "TH";
                        }
                    }
                    else
                    {
                        // For days without a leading zero, the length check and the leading 1
                        // separate 11 from 1, 21 and 31, so 11 gets TH while 21 gets ST.
                        if (dateOnly[2].EndsWith("1")) // Condition for 1,11,21,31
                        {
                            if (dateOnly[2].Length > 1 && dateOnly[2].StartsWith("1"))
                            {
                                postFix = "TH";
                            }
                            else
                            {
                                postFix = "ST";
                            }
                        }

                        else if (dateOnly[2].EndsWith("2")) // Condition for 2,12,22
                        {

                            // A day ending in 2 that starts with 1 can only be 12, because a
                            // single 2 does not start with 1. So 12 gets TH, while 2 and 22 get
                            // ND.
                            if (dateOnly[2].StartsWith("1"))
                            {
                                postFix = "TH";
                            }

                            else
                            {
                                postFix = "ND";
                            }
                        }
                        else if (dateOnly[2].EndsWith("3")) //Condition for 3,13,23
                        {
                            // By the same reasoning, 13 gets TH while 3 and 23 get RD.
                            if (dateOnly[2].StartsWith("1"))
                            {
                                postFix = "TH";
                            }
                            else
                            {
                                postFix = "RD";
                            }
                        }
                        else if (dateOnly[2].EndsWith("0")) // Condition for 0,10,20,30
                        {
                            // Days ending in 4 to 9, such as 14 or 25, reach none of these
                            // branches and keep the TH set at the start.
                            postFix = "TH";
                        }

                    }
                    // Joins the day and its suffix, the month in upper case and the year token.
                    // For example, day 21 in March gives 21ST MARCH followed by the year.
                    theRow["birthday"] = dateOnly[2] + postFix + " " + dateOnly[1].ToUpper() + " " + dateOnly[3];
                }
                catch
                {
                }
                theRow["locationname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationName.ToString()];
                theRow["locationhouseno"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocatonHouseNo.ToString()];
                theRow["locationstreetname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationStreetName.ToString()];
                // Adding a DBNull field to a string uses its empty ToString, so a missing house
                // number leaves two spaces before the street name instead of throwing.
                theRow["locationhouseno_streetname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocatonHouseNo.ToString()] + "  " + birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationStreetName.ToString()];
                theRow["locationtown"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationTown.ToString()];
                // District and region are joined with a comma and a space. If both are missing,
                // the field holds only that separator.
                theRow["locationdistrictregion"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationDistrict.ToString()] + ", " + birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationRegion.ToString()];
                theRow["informantname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.InformantsName.ToString()];
                theRow["informant_relationship"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.InformantsRelationship.ToString()];
                // The registration date follows the same token and suffix rules as the birth date.
                // If anything fails, dateofregistration is left unset and the rest of the row is
                // still filled.
                try
                {
                    DateTime theDate = Convert.ToDateTime(birthRecordRow[DataQueries.BirthRegistrationViewParams.RegistrationDate.ToString()]);
                    String[] dateOnly = theDate.ToLongDateString().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    String postFix = "TH";
                    dateOnly[2] = dateOnly[2].Trim(new char[] { ',' });
                    // For example, a registration day token of 02, becomes 02 after the comma trim
                    // and then 2ND in this branch.
                    if (dateOnly[2].StartsWith("0"))
                    {
                        if (dateOnly[2].EndsWith("1"))
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "ST";
                        }
                        else if (dateOnly[2].EndsWith("2"))
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "ND";
                        }
                        else if (dateOnly[2].EndsWith("3"))
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "RD";
                        }
                        else
                        {
                            dateOnly[2] = dateOnly[2].Trim(new Char[] { ',', '0' });
                            postFix = "TH";
                        }
                    }
                    else
                    {
                        if (dateOnly[2].EndsWith("1")) // Condition for 1,11,21,31
                        {
                            if (dateOnly[2].Length > 1 && dateOnly[2].StartsWith("1"))
                            {
                                postFix = "TH";
                            }
                            else
                            {
                                postFix = "ST";
                            }
                        }

                        else if (dateOnly[2].EndsWith("2")) // Condition for 2,12,22
                        {

                            if (dateOnly[2].StartsWith("1"))
                            {
                                postFix = "TH";
                            }

                            else
                            {
                                postFix = "ND";
                            }
                        }
                        else if (dateOnly[2].EndsWith("3")) //Condition for 3,13,23
                        {
                            if (dateOnly[2].StartsWith("1"))
                            {
                                postFix = "TH";
                            }
                            else
                            {
                                postFix = "RD";
                            }
                        }
                        else if (dateOnly[2].EndsWith("0")) // Condition for 0,10,20,30
                        {
                            postFix = "TH";
                        }

                    }
                    // Same layout as birthday: for example, 3RD followed by the upper-case month
                    // and the year token.
                    theRow["dateofregistration"] = dateOnly[2] + postFix + " " + dateOnly[1].ToUpper() + " " + dateOnly[3];
                }
                catch
                {
                }
                // The margin value is copied unchanged from the record.
                theRow["margin"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Margin.ToString()];
                theRow["registrarname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.NameOfRegistrar.ToString()];
                // signatureofregistrar is filled with the registrar's name, the same value as
                // registrarname.
                theRow["signatureofregistrar"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.NameOfRegistrar.ToString()];
                theRow["currentday"] = theCommonFunctions.extractDateNo(DateTime.Today).ToUpper();
                theRow["currentmonthyear"] = theCommonFunctions.extractMonthYear(DateTime.Today).ToUpper();
                resultDataTable.Rows.Add(theRow);
            }

            return resultDataTable;
        }

        /// <summary>
        /// Builds the same kind of one-row table as createCertCopyOfEntInRegOfBirthMain, from the
        /// same birth record query and registry and district lookups. It has no nationality column,
        /// joins house number and street with a comma, and uses a shorter suffix routine that
        /// strips leading zeros first. For days 1 to 31 it gives the same suffixes as the longer
        /// routine.
        /// </summary>
        public DataTable createCertCopyOfEntInRegOfBirth(Object key)
        {
            DataTable resultDataTable = new DataTable();
            DataTable registryResultTable = new DataTable();
            DataRow registryRow;

            DataTable districtResultTable = new DataTable();
            DataRow districtRow;

            DataTable birthRecordResultTable = new DataTable();
            DataRow birthRecordRow;

            ServerSideCommonFuncions theCommonFunctions = new ServerSideCommonFuncions();
            RegistryData theRegistryDA = new RegistryData();
            DistrictData theDistrictDA = new DistrictData();

            resultDataTable.Columns.Add("registryname");
            resultDataTable.Columns.Add("registrydistrict");
            resultDataTable.Columns.Add("nameofchild");
            resultDataTable.Columns.Add("gender");
            resultDataTable.Columns.Add("fathername");
            resultDataTable.Columns.Add("fatheroccupation");
            resultDataTable.Columns.Add("fathernationality");
            resultDataTable.Columns.Add("fatherreligion");
            resultDataTable.Columns.Add("mothermaidenname");
            resultDataTable.Columns.Add("mothernationality");
            resultDataTable.Columns.Add("birthday");
            resultDataTable.Columns.Add("locationname");
            resultDataTable.Columns.Add("locationhouseno");
            resultDataTable.Columns.Add("locationstreetname");
            resultDataTable.Columns.Add("locationhouseno_streetname");
            resultDataTable.Columns.Add("locationtown");
            resultDataTable.Columns.Add("locationdistrictregion");
            resultDataTable.Columns.Add("informantname");
            resultDataTable.Columns.Add("informant_relationship");
            resultDataTable.Columns.Add("dateofregistration");
            resultDataTable.Columns.Add("margin");
            resultDataTable.Columns.Add("nameofregistrar");
            resultDataTable.Columns.Add("currentday");
            resultDataTable.Columns.Add("currentmonthyear");
            resultDataTable.Columns.Add("registrarname");
            resultDataTable.Columns.Add("entryno");
            resultDataTable.Columns.Add("serialnumber");
            resultDataTable.Columns.Add("signatureofregistrar");

            BDParameters theBDParameterList = new BDParameters();
            theBDParameterList.AddParameter(DataQueries.BirthRegistrationParams.ID, key);
            // The birth record is fetched by ID through the parameter-list retrieve, and a key
            // with no match returns the bare column layout.
            birthRecordResultTable = this.retrieve(DataQueries.Queries.BirthRecord, theBDParameterList);

            if (birthRecordResultTable.Rows.Count > 0)
            {
                birthRecordRow = birthRecordResultTable.Rows[0];
                DataRow theRow = resultDataTable.NewRow();
                // registryname and registrydistrict depend on the registry lookup, and the
                // district lookup runs only when a registry row exists.
                registryResultTable = theRegistryDA.retrieve(DataQueries.Queries.SelectRegistry, DataQueries.RegistryParams.Registry_ID, birthRecordRow[DataQueries.BirthRegistrationViewParams.Registry_RegID.ToString()]);
                if (registryResultTable.Rows.Count > 0)
                {
                    registryRow = registryResultTable.Rows[0];
                    theRow["registryname"] = registryRow[DataQueries.RegistryParams.Registry_Name.ToString()];
                    districtResultTable = theDistrictDA.retrieve(DataQueries.Queries.SelectDistrict, DataQueries.DistrictParams.District_code, registryRow[DataQueries.RegistryParams.District_Code.ToString()]);
                    if (districtResultTable.Rows.Count > 0)
                    {
                        districtRow = districtResultTable.Rows[0];
                        theRow["registrydistrict"] = districtRow[DataQueries.DistrictParams.District_Name.ToString()];
                    }
                }
                theRow["nameofchild"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.ChildLastName.ToString()].ToString());
                theRow["gender"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Gender.ToString()];
                theRow["fathername"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherLastName.ToString()].ToString());
                theRow["fatheroccupation"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherOccupation.ToString()];
                theRow["fathernationality"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherNationality.ToString()];
                theRow["fatherreligion"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.FatherReligion.ToString()];
                theRow["mothernationality"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherNationality.ToString()];
                theRow["entryno"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Entry_number.ToString()];
                theRow["serialnumber"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Serial_Number.ToString()];
                theRow["mothermaidenname"] = theCommonFunctions.extractFullname(birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherFirstName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherOtherName.ToString()].ToString(), birthRecordRow[DataQueries.BirthRegistrationViewParams.MotherMaidenName.ToString()].ToString());
                try
                {
                    DateTime theDate = Convert.ToDateTime(birthRecordRow[DataQueries.BirthRegistrationViewParams.Date_Of_Birth.ToString()]);
                    String[] dateOnly = theDate.ToLongDateString().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    String postFix = "TH";
                    // Trims the comma and then any leading zeros, so 05, becomes 5, and every
                    // later test sees the plain day number.
                    dateOnly[2] = dateOnly[2].Trim(new char[] { ',' }).TrimStart(new char[] { '0' });
                    // This test runs first so that 11, 12 and 13 get TH before the last-digit
                    // tests could give them ST, ND or RD. The length check keeps the single-digit
                    // day 1 out of this branch. Days such as 4 or 28 match no test and keep TH.
                    if (dateOnly[2].Length > 1 && dateOnly[2].StartsWith("1"))
                    {
                        postFix = "TH";
                    }
                    else if (dateOnly[2].EndsWith("1"))
                    {
                        postFix = "ST";
                    }
                    else if (dateOnly[2].EndsWith("2"))
                    {
                        postFix = "ND";
                    }
                    else if (dateOnly[2].EndsWith("3"))
                    {
                        postFix = "RD";
                    }
                    // Joins the day and suffix with the upper-case month and the year. For
                    // example, a day token of 01 gives 1ST, then the month, then the year.
                    theRow["birthday"] = dateOnly[2] + postFix + " " + dateOnly[1].ToUpper() + " " + dateOnly[3];
                }
                catch
                {
                }
                theRow["locationname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationName.ToString()];
                theRow["locationhouseno"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocatonHouseNo.ToString()];
                theRow["locationstreetname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationStreetName.ToString()];
                // House number and street are joined with a comma and no space. A missing house
                // number leaves a leading comma before the street name.
                theRow["locationhouseno_streetname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocatonHouseNo.ToString()] + "," + birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationStreetName.ToString()];
                theRow["locationtown"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationTown.ToString()];
                theRow["locationdistrictregion"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationDistrict.ToString()] + ", " + birthRecordRow[DataQueries.BirthRegistrationViewParams.LocationRegion.ToString()];
                theRow["informantname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.InformantsName.ToString()];
                theRow["informant_relationship"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.InformantsRelationship.ToString()];
                try
                {
                    DateTime theDate = Convert.ToDateTime(birthRecordRow[DataQueries.BirthRegistrationViewParams.RegistrationDate.ToString()]);
                    String[] dateOnly = theDate.ToLongDateString().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    String postFix = "TH";
                    // Applies the same clean-up and suffix order as for the birth date: a token of
                    // 03 becomes 3 and then 3RD, and 12 becomes 12TH.
                    dateOnly[2] = dateOnly[2].Trim(new char[] { ',' }).TrimStart(new char[] { '0' });
                    if (dateOnly[2].Length > 1 && dateOnly[2].StartsWith("1"))
                    {
                        postFix = "TH";
                    }
                    else if (dateOnly[2].EndsWith("1"))
                    {
                        postFix = "ST";
                    }
                    else if (dateOnly[2].EndsWith("2"))
                    {
                        postFix = "ND";
                    }
                    else if (dateOnly[2].EndsWith("3"))
                    {
                        postFix = "RD";
                    }
                    // If ToLongDateString yields fewer than four tokens, the index throws before
                    // this line and dateofregistration stays DBNull.
                    theRow["dateofregistration"] = dateOnly[2] + postFix + " " + dateOnly[1].ToUpper() + " " + dateOnly[3];
                }
                catch
                {
                }
                theRow["margin"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.Margin.ToString()];
                // The registrar's name fills registrarname only. The nameofregistrar and
                // signatureofregistrar columns are not assigned here and keep DBNull.
                theRow["registrarname"] = birthRecordRow[DataQueries.BirthRegistrationViewParams.NameOfRegistrar.ToString()];
                // The current day and month-year come from DateTime.Today, formatted and
                // upper-cased as in the other two certificate builders.
                theRow["currentday"] = theCommonFunctions.extractDateNo(DateTime.Today).ToUpper();
                theRow["currentmonthyear"] = theCommonFunctions.extractMonthYear(DateTime.Today).ToUpper();
                resultDataTable.Rows.Add(theRow);
            }

            return resultDataTable;
        }
        #endregion
    }

}
