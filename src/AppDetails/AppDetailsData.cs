/*
 * Writes, reads and deletes parameter rows through DataConnector against TableName.Coroner. create
 * and update copy values from a BDParameters list into one row of a cached six-column DataTable,
 * then pass that table to the connector's Save or Update. Both retrieve overloads send the query
 * enum's name and a parameter list to connector.Retrieve. TaggedDelete fetches the row by ID, sets
 * its delete column to true and sends it back, while PhysicalDelete sends only the ID. The
 * constructor must build the cached tables' columns first, because create and update copy values
 * only for columns that already exist.
 */
using DataEnumerations;
using Connector;
using static DataEnumerations.CommonInterfaces;
using System.Data;
using System;

namespace AppDetails
{
    public class AppDetailsData : MarshalByRefObject, ICoroner, CommonFunctionsInterface
    {
        /// <summary>
        /// Every create call reuses this table. Its columns decide which parameters are copied, and
        /// its rows are cleared on each call so only one row is ever sent.
        /// </summary>
        DataTable localSaveTable = new DataTable();
        /// <summary>
        /// Every update call reuses this table in the same way that create reuses the save table.
        /// </summary>
        DataTable localUpdateTable = new DataTable();
        
        public AppDetailsData()
        {
            // The return values are ignored. If a column add throws, only the columns added before
            // it remain, and create or update later copies values for those columns alone.
            makeMySaveTable();
            makeMyUpdateTable();
        }

        #region ICoroner Members

        public bool create(BDParameters BDParameterList)
        {
            // NewRow gives a detached row that keeps the table's schema. Clearing afterwards
            // removes only rows left from an earlier call, not this one.
            DataRow row = localSaveTable.NewRow();
            localSaveTable.Rows.Clear();

            for(int i=0; i < localSaveTable.Columns.Count;i++ )
            {
                try
                {
                    // No caption is set, so Caption equals the column name. Any exception from the
                    // lookup is swallowed, and that cell stays DBNull.
                    row[localSaveTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localSaveTable.Columns[i].Caption);
                }
                catch { }
            }
            localSaveTable.Rows.Add(row);
            DataConnector connectorSave = new DataConnector();
            connectorSave.Save(localSaveTable, TableName.Coroner);
            // Returns true whatever the connector did.
            return true;
        }

        /// <summary>
        /// Returns a new, unshared table with the same six columns as the cached tables.
        /// </summary>
        public System.Data.DataTable generateTable()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add(DataQueries.AppParams.parID.ToString(), typeof(object));
            table.Columns.Add(DataQueries.AppParams.parKey.ToString(), typeof(object));
            table.Columns.Add(DataQueries.AppParams.parDelete.ToString(), typeof(object));
            table.Columns.Add(DataQueries.AppParams.parGroup.ToString(), typeof(object));
            table.Columns.Add(DataQueries.AppParams.parValue.ToString(), typeof(object));
            table.Columns.Add(DataQueries.AppParams.parVersion.ToString(), typeof(object));

            return table;
        }

        public bool makeMySaveTable()
        {
            try
            {
                // Clearing first lets this run again without Add throwing on a duplicate column
                // name.
                localSaveTable.Columns.Clear();
                localSaveTable.Columns.Add(DataQueries.AppParams.parID.ToString(), typeof(object));
                localSaveTable.Columns.Add(DataQueries.AppParams.parKey.ToString(), typeof(object));
                localSaveTable.Columns.Add(DataQueries.AppParams.parDelete.ToString(), typeof(object));
                localSaveTable.Columns.Add(DataQueries.AppParams.parGroup.ToString(), typeof(object));
                localSaveTable.Columns.Add(DataQueries.AppParams.parValue.ToString(), typeof(object));
                localSaveTable.Columns.Add(DataQueries.AppParams.parVersion.ToString(), typeof(object));

            }
            catch
            {
                return false;
            }

            return true;
            
        }

        public bool makeMyUpdateTable()
        {
            try
            {
                localUpdateTable.Columns.Clear();
                localUpdateTable.Columns.Add(DataQueries.AppParams.parID.ToString(), typeof(object));
                localUpdateTable.Columns.Add(DataQueries.AppParams.parKey.ToString(), typeof(object));
                localUpdateTable.Columns.Add(DataQueries.AppParams.parDelete.ToString(), typeof(object));
                localUpdateTable.Columns.Add(DataQueries.AppParams.parGroup.ToString(), typeof(object));
                localUpdateTable.Columns.Add(DataQueries.AppParams.parValue.ToString(), typeof(object));
                localUpdateTable.Columns.Add(DataQueries.AppParams.parVersion.ToString(), typeof(object));

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps the single name/value pair in a new parameter list. The query is passed by its
        /// enum name.
        /// </summary>
        public DataTable retrieve(DataQueries.Queries theQuery, DataQueries.CoronerParams theParam, object theParamValue)
        {
            DataTable table = new DataTable();
            BDParameters parameters = new BDParameters();
            DataConnector connectorSelect = new DataConnector();

            parameters.AddParameter(theParam, theParamValue);

            table = connectorSelect.Retrieve(theQuery.ToString(), parameters);
            return table;
        }

        /// <summary>
        /// Both validate overloads accept any input.
        /// </summary>
        public bool validate(DataEnumerations.BDParameters theParameterlist)
        {
            return true;
        }

        public bool validate(System.Data.DataTable theTable)
        {
            return true;
        }

        #endregion
                
        #region CommonFunctionsInterface Members

        public DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList)
        {
            DataTable table = new DataTable();
            DataConnector connector = new DataConnector();

            table = connector.Retrieve(theQuery.ToString(), parameterList);
            return table;
        }

        public bool PhysicalDelete(object ID)
        {
            DataConnector connector = new DataConnector();
            BDParameters parameterList = new BDParameters();

            // Only the ID is sent, keyed by the parID name.
            parameterList.addSingleParameter(DataQueries.CoronerParams.parID.ToString(), ID);

            connector.PhysicalDelete(parameterList, TableName.Coroner);

            return true;
        }

        public bool TaggedDelete(object key)
        {
            BDParameters parameterList = new BDParameters();

            parameterList.AddParameter(DataQueries.CoronerParams.parID, key);
            // Looks the row up by ID. The same parameter list is reused below for the delete call.
            System.Data.DataTable theResult = retrieve(DataQueries.Queries.SelectAppDetails, parameterList);
            System.Data.DataRow therow;

            // If no row matches, nothing is sent to the connector.
            if (theResult.Rows.Count > 0) therow = theResult.Rows[0];
            else return false;


            therow.BeginEdit();
            therow[DataQueries.CoronerParams.parDelete.ToString()] = true;
            therow.EndEdit();
            // AcceptChanges marks the edited row Unchanged, so the connector receives the new
            // delete value with no pending edit state.
            theResult.AcceptChanges();

            // The table is added to the list that already holds the ID parameter.
            parameterList.addSingleRowTable(theResult);
            DataConnector connector = new DataConnector();
            connector.TaggedDelete(parameterList, TableName.Coroner);

            return true;
        }

        public bool update(BDParameters BDParameterList)
        {
            // Rows are cleared before NewRow here, the reverse of create. Either order works
            // because NewRow returns a detached row.
            localUpdateTable.Rows.Clear();
            DataRow rowData = localUpdateTable.NewRow();

            for (int i = 0; i < localUpdateTable.Columns.Count; i++ )
            {
                try
                {
                    rowData[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);
                }
                catch { }
            }
            localUpdateTable.Rows.Add(rowData);
            DataConnector connectorUpdate = new DataConnector();
            connectorUpdate.Update(localUpdateTable, TableName.Coroner);

            return true;
        }
        #endregion
    }
}
