/*
 * Maps district records between parameter lists and the data connector, which does the actual
 * storage and queries. The constructor gives two instance tables the same five district columns.
 * Create and update each reset one of those tables to a single row, fill it from a parameter list
 * and pass it to the connector with the District table name. Reads go through retrieve, which
 * names the query by its enum name. TaggedDelete reads the record first, sets its Deleted column
 * and sends the edited table back, while PhysicalDelete sends only the ID.
 */
using System;
using DataEnumerations;
using static DataEnumerations.CommonInterfaces;
using static DataEnumerations.DataQueries;
using Connector;
using System.Data;

namespace District
{
	public class DistrictData : System.MarshalByRefObject, IDistrict, CommonFunctionsInterface
	{
        /// <summary>
        /// Reused by every create call; its rows are cleared each time, so it holds at most one row
        /// when saved.
        /// </summary>
        DataTable localSaveTable = new DataTable();
        DataTable localUpdateTable = new DataTable();

        public DistrictData()
		{
            // Both schemas must exist before create or update, since those loops fill only the
            // columns present.
            this.makeMySaveTable();
            this.makeMyUpdateTable();
		}

        public bool create(BDParameters BDParameterList)
        {
            DataRow newRow = localSaveTable.NewRow();
            // The row is built from the schema before clearing; clearing only drops the previous
            // call's row, so each save sends exactly one row.
            localSaveTable.Rows.Clear();

            for (int i = 0; i < localSaveTable.Columns.Count; i++)
                try
                {
                    // Columns are matched to parameters by caption, which equals the column name
                    // here. Any failure is ignored and leaves that column DBNull, so a missing
                    // parameter does not stop the save.
                    newRow[localSaveTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localSaveTable.Columns[i].Caption);
                }
                catch { }

            localSaveTable.Rows.Add(newRow);
            DataConnector connector = new DataConnector();
            connector.Save(this.localSaveTable, TableName.District);

            // Reports true whatever the connector did.
            return true;
        }

        public DataTable generateTable()
        {
            // A fresh table with the same five columns, separate from the two instance tables.
            DataTable aDataTable = new DataTable();

            aDataTable.Columns.Add((DistrictParams.Deleted).ToString(), typeof(object));
            aDataTable.Columns.Add((DistrictParams.Remark).ToString(), typeof(object));
            aDataTable.Columns.Add((DistrictParams.District_ID).ToString(), typeof(object));
            aDataTable.Columns.Add((DistrictParams.District_Name).ToString(), typeof(object));
            aDataTable.Columns.Add((DistrictParams.ChildCare_ID).ToString(), typeof(object));


            return aDataTable;

        }

        public bool makeMySaveTable()
       {
            try
            {
                // Clearing first lets this run again without a duplicate column name error.
                localSaveTable.Columns.Clear();
                localSaveTable.Columns.Add((DistrictParams.Deleted).ToString(), typeof(object));
                localSaveTable.Columns.Add((DistrictParams.Remark).ToString(), typeof(object));
                localSaveTable.Columns.Add((DistrictParams.District_ID).ToString(), typeof(object));
                localSaveTable.Columns.Add((DistrictParams.District_Name).ToString(), typeof(object));
                localSaveTable.Columns.Add((DistrictParams.ChildCare_ID).ToString(), typeof(object));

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
                localUpdateTable.Columns.Add((DistrictParams.Deleted).ToString(), typeof(object));
                localUpdateTable.Columns.Add((DistrictParams.Remark).ToString(), typeof(object));
                localUpdateTable.Columns.Add((DistrictParams.District_ID).ToString(), typeof(object));
                localUpdateTable.Columns.Add((DistrictParams.District_Name).ToString(), typeof(object));
                localUpdateTable.Columns.Add((DistrictParams.ChildCare_ID).ToString(), typeof(object));

            }
            catch
            {
                return false;
            }
            return true;
        }

        public DataTable retrieve(DataEnumerations.DataQueries.Queries theQuery, DataEnumerations.DataQueries.DistrictParams theParam, object theParamValue)
        {
            DataTable outputTable = new DataTable();
            BDParameters aBDParameterList = new BDParameters();
            DataConnector localConnector = new DataConnector();
            // Wraps one filter value; for example, District_ID with 5 gives a one-entry list for
            // the named query.
            aBDParameterList.AddParameter(theParam, theParamValue);
            outputTable = localConnector.Retrieve(theQuery.ToString(), aBDParameterList);
            return outputTable;
        }

        public bool validate(BDParameters theParameterlist)
        {
            return true;        
        }

        public bool validate(DataTable theTable)
        {
            return true;        
        }

        public DataTable retrieve(DataEnumerations.DataQueries.Queries theQuery, BDParameters parameterList)
        {
            DataTable outputTable = new DataTable();
            DataConnector localConnector = new DataConnector();
            // The query is passed by its enum name, so the connector looks it up by that string.
            outputTable = localConnector.Retrieve(theQuery.ToString(), parameterList);
            return outputTable;
        }

        public bool PhysicalDelete(object ID)
        {
            DataConnector theConnector = new DataConnector();
            BDParameters thePList = new BDParameters();
            // Only the ID is passed, so the row is identified by District_ID alone.
            thePList.addSingleParameter((DistrictParams.District_ID).ToString(), ID);
            theConnector.PhysicalDelete(thePList, TableName.District);
            return true;
        }

        public bool TaggedDelete(object key)
        {
            BDParameters thePList = new BDParameters();
            thePList.AddParameter(DistrictParams.District_ID, key);
            DataTable districtTable = this.retrieve(Queries.SelectDistrict, thePList);
            DataRow row;

            // Returns false only when no district matches the key; otherwise only the first
            // returned row is changed.
            if (districtTable.Rows.Count > 0)
            {
                row = districtTable.Rows[0];
            }
            else
            {
                return false;
            }
            row.BeginEdit();
            row[(DistrictParams.Deleted).ToString()] = true;
            row.EndEdit();

            // Commits the edit so the row's current values, including Deleted set to true, are
            // what the table holds when it is attached to the list.
            districtTable.AcceptChanges();
            thePList.addSingleRowTable(districtTable);

            DataConnector theConnector = new DataConnector();

            theConnector.TaggedDelete(thePList, TableName.District);

            return true;
        }

        public bool update(BDParameters BDParameterList)
        {
            // Unlike create, the rows are cleared before NewRow; either order leaves one fresh row
            // in the table.
            localUpdateTable.Rows.Clear();
            DataRow newRow = localUpdateTable.NewRow();

            for (int i = 0; i < localUpdateTable.Columns.Count; i++)
                try
                {
                    // As in create, a missing or failing parameter is skipped, leaving that column
                    // DBNull in the update row.
                    newRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);
                }
                catch { }

            localUpdateTable.Rows.Add(newRow);
            DataConnector connector = new DataConnector();
            connector.Update(this.localUpdateTable, TableName.District);

            return true;
        }
	}
}
