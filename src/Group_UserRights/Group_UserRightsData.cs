/*
 * Stores, fetches and deletes group-to-user-rights records through a DataConnector. The
 * constructor lays out the columns of two cached DataTables. create and update fill a single row
 * of one of these tables from a parameter list and pass it to the connector to save or update the
 * Group_UserRights table. Retrieval sends a query enum's name and parameters to the connector, and
 * deletes build a one-entry parameter list. Every create or update on one instance reuses the same
 * cached table.
 */
using System;
using DataEnumerations;
using static DataEnumerations.CommonInterfaces;
using static DataEnumerations.DataQueries;
using System.Data;
using System.Data.SqlClient;
using Connector;
namespace Group_UserRights
{
    public class Group_UserRightsData:MarshalByRefObject,IGroup_UserRights,CommonFunctionsInterface
    {
        /// <summary>
        /// Holds the one row that create sends to the connector; it holds only Group_ID and
        /// UserRights_ID columns.
        /// </summary>
        DataTable localSaveTable = new DataTable();
        DataTable localUpdateTable = new DataTable();
        /// <summary>
        /// Both schemas must exist before create or update runs, because those methods loop over
        /// whatever columns are present.
        /// </summary>
        public Group_UserRightsData()
        {
            makeMySaveTable();
            makeMyUpdateTable();
        }

        public bool create(BDParameters BDParameterList)
        {
            // The row is taken from the table before the clear, but it is only attached by the Add
            // below, so it survives the clear.
            DataRow myrow = localSaveTable.NewRow();
            localSaveTable.Rows.Clear();
            for (int i = 0; i < localSaveTable.Columns.Count; i++)
            {
                try
                {
                    // Caption defaults to the column name, so each column is looked up in the
                    // parameter list by its own name. If the lookup throws, the exception is
                    // swallowed and the column keeps its default value of DBNull.
                    myrow[localSaveTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localSaveTable.Columns[i].Caption);
                }
                catch
                {

                }
            }

            // The earlier clear leaves this as the only row, so each save sends exactly one
            // record.
            localSaveTable.Rows.Add(myrow);




            DataConnector dtconnector = new DataConnector();
            dtconnector.Save(localSaveTable, TableName.Group_UserRights);
            return true;
      
        }

        /// <summary>
        /// Returns a fresh three-column table that includes Module_ID, unlike the two cached
        /// tables.
        /// </summary>
        public DataTable generateTable()
        {
            DataTable my_temp_table = new DataTable();
            my_temp_table.Columns.Add(Group_UserRightsParams.Group_ID.ToString(),typeof(object));
            my_temp_table.Columns.Add(Group_UserRightsParams.Module_ID.ToString(),typeof(object));
            my_temp_table.Columns.Add(Group_UserRightsParams.UserRights_ID.ToString(),typeof(object));
            return my_temp_table;
        }

        public bool makeMySaveTable()
        {
            try
            {
                // Clearing first lets the method run again without adding duplicate columns, which
                // would otherwise throw.
                localSaveTable.Columns.Clear();

                localSaveTable.Columns.Add(Group_UserRightsParams.Group_ID.ToString(),typeof(object));
                localSaveTable.Columns.Add(Group_UserRightsParams.UserRights_ID.ToString(),typeof(object));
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
                localUpdateTable.Columns.Add(Group_UserRightsParams.Group_ID.ToString(),typeof(object));
                localUpdateTable.Columns.Add(Group_UserRightsParams.UserRights_ID.ToString(),typeof(object));
            }
            catch
            {
                return false;
            }
            return true;
        }

        public DataTable retrieve(Queries theQuery, Group_UserRightsParams theParam, object theParamValue)
        {
            DataTable return_dt = new DataTable();
            BDParameters myParamList = new BDParameters();
            DataConnector myConnector = new DataConnector();
            myParamList.AddParameter(theParam, theParamValue);
            // The query is selected by the name of the enum member, with one parameter built from
            // the given enum and value.
            return_dt = myConnector.Retrieve(theQuery.ToString(), myParamList);
            return return_dt;
        }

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
            DataTable return_dt = new DataTable();
            DataConnector myConnector = new DataConnector();
            return_dt = myConnector.Retrieve(theQuery.ToString(), parameterList);
            return return_dt;
        }

        public bool PhysicalDelete(object ID, bool Passing_GroupID)
        {
            DataConnector MyConnector=new DataConnector();
            BDParameters myParamList = new BDParameters();
            // When the flag is true, the ID is matched against Group_ID. Otherwise it is matched
            // against Group_UserRights_ID, so one row or a whole group can be removed.
            if (Passing_GroupID)
                myParamList.AddParameter(Group_UserRightsDeleteParams.Group_ID, ID);
            else
                myParamList.AddParameter(Group_UserRightsDeleteParams.Group_UserRights_ID, ID);
            MyConnector.PhysicalDelete(myParamList,TableName.Group_UserRights);
            return true;
        }
        /// <summary>
        /// Always deletes by Group_ID, matching the flag-true case of the overload above.
        /// </summary>
        public bool PhysicalDelete(object Group_ID)
        {
            DataConnector MyConnector=new DataConnector();
            BDParameters myParamList = new BDParameters();
            myParamList.AddParameter(Group_UserRightsDeleteParams.Group_ID, Group_ID);
            MyConnector.PhysicalDelete(myParamList,TableName.Group_UserRights);
            return true;
        }

        public bool TaggedDelete(object key)
        {
            return false;
        }

        public bool update(BDParameters BDParameterList)
        {
            // Clearing before NewRow and Add leaves exactly one row for the connector's Update
            // call. Unmatched columns stay DBNull, as in create.
            localUpdateTable.Rows.Clear();
            DataRow myrow = localUpdateTable.NewRow();

            for (int i = 0; i < localUpdateTable.Columns.Count; i++)
            {
                try
                {
                    myrow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);
                }
                catch
                {

                }
            }

            localUpdateTable.Rows.Add(myrow);




            DataConnector dtconnector = new DataConnector();
            dtconnector.Update(localUpdateTable, TableName.Group_UserRights);
            return true;
        }
    }
}
