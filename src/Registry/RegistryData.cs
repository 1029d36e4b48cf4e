/*
 * Stores and reads registry records by turning parameter lists into single-row DataTables and
 * passing them to DataConnector for save, update, lookup and delete on the Registry table. The
 * constructor builds the column layouts of two reusable member tables. create and update each
 * clear their table, fill one row by matching each column caption to a parameter name, and send
 * that row. Because both tables are instance fields reused on every call, all callers of one
 * instance share them. Lookups and both deletes make a new connector per call.
 */
using System;
using System.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Connector;
using DataEnumerations;

namespace Registry
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets instances be used by reference across .NET remoting
    /// boundaries.
    /// </summary>
    public class RegistryData : MarshalByRefObject, DataEnumerations.CommonInterfaces.IRegistry, CommonFunctionsInterface
    {
        /// <summary>
        /// Schema is set once by makeMySaveTable in the constructor, and create clears its rows on
        /// each call.
        /// </summary>
        System.Data.DataTable localSaveTable = new DataTable();
        System.Data.DataTable localUpdateTable = new DataTable();

        /// <summary>
        /// Both column sets must exist before create or update run, because those methods loop over
        /// the columns and would send an empty row if there were none.
        /// </summary>
        public RegistryData()
        {
            this.makeMySaveTable();
            this.makeMyUpdateTable();
        }

        public bool create(BDParameters BDParameterList)
        {
            // The row is made before Rows.Clear. Clearing removes rows but keeps the columns, so
            // the row still fits the table when it is added.
            DataRow newRow = this.localSaveTable.NewRow();
            localSaveTable.Rows.Clear(); 

            // Columns.Add leaves the caption equal to the column name, so each column name is used
            // as the parameter name to look up. Any failure in the lookup or the assignment is
            // swallowed, and that column stays DBNull.
            for (int i = 0; i < localSaveTable.Columns.Count; i++)
                try
                {
                    newRow[this.localSaveTable.Columns[i].Caption] = BDParameterList.getParameterValueString(this.localSaveTable.Columns[i].Caption);
                }
                catch { }
            this.localSaveTable.Rows.Add(newRow);

            DataConnector connector = new DataConnector();
            connector.Save(this.localSaveTable, TableName.Registry);
            // Returns true whenever Save does not throw, because no result from Save is checked.
            return true;
        }

        public DataTable generateTable()
        {
            // Holds the same five columns as the member tables, but each call returns a new,
            // independent empty table.
            DataTable newTable = new DataTable();

            newTable.Columns.Add(DataQueries.RegistryParams.Deleted.ToString(), typeof(System.Object));
            newTable.Columns.Add(DataQueries.RegistryParams.Registry_DateTime.ToString(), typeof(System.Object));
            newTable.Columns.Add(DataQueries.RegistryParams.SubModule_ID.ToString(), typeof(System.Object));
            newTable.Columns.Add(DataQueries.RegistryParams.Registry_ID.ToString(), typeof(System.Object));
            newTable.Columns.Add(DataQueries.RegistryParams.User_ID.ToString(), typeof(System.Object));

            return newTable;
        }

        public bool makeMySaveTable()
        {
            try
            {
                // Clearing the columns first lets the method run again and rebuild the schema,
                // instead of failing on duplicate column names.
                localSaveTable.Columns.Clear();

                localSaveTable.Columns.Add(DataQueries.RegistryParams.Deleted.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(DataQueries.RegistryParams.Registry_DateTime.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(DataQueries.RegistryParams.SubModule_ID.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(DataQueries.RegistryParams.Registry_ID.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(DataQueries.RegistryParams.User_ID.ToString(), typeof(System.Object));

            }
            catch { return false; }
            return true;
        }

        public bool makeMyUpdateTable()
        {
            try
            {
                localUpdateTable.Columns.Clear();

                localUpdateTable.Columns.Add(DataQueries.RegistryParams.Deleted.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.RegistryParams.Registry_DateTime.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.RegistryParams.SubModule_ID.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.RegistryParams.Registry_ID.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(DataQueries.RegistryParams.User_ID.ToString(), typeof(System.Object));

            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Wraps the single enum parameter and value in a new BDParameters. The query is named by
        /// its enum name string.
        /// </summary>
        public DataTable retrieve(DataQueries.Queries theQuery, DataQueries.RegistryParams theParam, object theParamValue)
        {
            DataTable localRetrieveTable = new DataTable();
            BDParameters localBDParameterList = new BDParameters();
            DataConnector connector = new DataConnector();
            localBDParameterList.AddParameter(theParam, theParamValue);
            localRetrieveTable = connector.Retrieve(theQuery.ToString(), localBDParameterList);

            return localRetrieveTable;
        }

        /// <summary>
        /// Both validate overloads accept any input.
        /// </summary>
        public bool validate(BDParameters theParameterlist)
        {
            return true;
        }

        public bool validate(DataTable theTable)
        {
            return true;
        }

        public DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList)
        {
            DataTable retrieveTable = new DataTable();
            DataConnector connector = new DataConnector();
            retrieveTable = connector.Retrieve(theQuery.ToString(), parameterList);
            return retrieveTable;
        }

        /// <summary>
        /// Passes Registry_ID by its string name through addSingleParameter, while the other
        /// methods pass the enum through AddParameter.
        /// </summary>
        public bool PhysicalDelete(object Registry_ID)
        {
            DataConnector connector = new DataConnector();
            BDParameters localDataParameterList = new BDParameters();

            localDataParameterList.addSingleParameter(DataQueries.RegistryParams.Registry_ID.ToString(), Registry_ID);
            connector.PhysicalDelete(localDataParameterList, TableName.Registry);

            return true;
        }

        /// <summary>
        /// Soft delete: loads the record by key and sets Deleted to true on the first row. Returns
        /// false when no row matches.
        /// </summary>
        public bool TaggedDelete(object key)
        {
            BDParameters localRegistryParameterList = new BDParameters();
            localRegistryParameterList.AddParameter(DataQueries.RegistryParams.Registry_ID, key);
            DataTable localRegistryTable = this.retrieve(DataQueries.Queries.SelectRegistry, localRegistryParameterList);

            DataRow registryRow;
            if (localRegistryTable.Rows.Count > 0)
                registryRow = localRegistryTable.Rows[0];
            else
                return false;
            registryRow.BeginEdit();
            registryRow[DataQueries.RegistryParams.Deleted.ToString()] = true;
            registryRow.EndEdit();

            // AcceptChanges marks the edited row as Unchanged before the table is attached to the
            // parameter list.
            localRegistryTable.AcceptChanges();
            localRegistryParameterList.addSingleRowTable(localRegistryTable);
            DataConnector connector = new DataConnector();
            connector.TaggedDelete(localRegistryParameterList, TableName.Registry);
            
            return true;
        }      

        /// <summary>
        /// Works like create, except that rows are cleared before NewRow. Columns with no matching
        /// parameter stay DBNull, and the method returns true if Update does not throw.
        /// </summary>
        public bool update(DataEnumerations.BDParameters BDParameterList)
        {
            this.localUpdateTable.Rows.Clear();

            DataRow newRow = this.localUpdateTable.NewRow();

            for (int i = 0; i < localUpdateTable.Columns.Count; i++)
                try
                {
                    newRow[this.localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(this.localUpdateTable.Columns[i].Caption);
                }
                catch { }
            this.localUpdateTable.Rows.Add(newRow);

            DataConnector connector = new DataConnector();
            connector.Update(this.localUpdateTable, TableName.Registry);
            return true;
        }
    }
}
