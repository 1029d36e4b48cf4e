/*
 * Builds single-row DataTables from user-group parameter lists and hands them to DataConnector to
 * save, update, or delete by tag or physically; it also runs named queries. The constructor builds
 * two reusable schemas, localSaveTable and localUpdateTable. For each call, create and update
 * clear that table's rows, copy each column's value from the parameter list by column name, add
 * one row and pass the table on. TaggedDelete first fetches the group through retrieve, then edits
 * that row and sends it back. Both tables are instance fields, so all calls on one instance share
 * them.
 */
using System;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using Connector;
using DataEnumerations;
using static DataEnumerations.DataQueries;
using static DataEnumerations.CommonInterfaces;

namespace UserGroup
{
    public class UserGroupData : System.MarshalByRefObject, IUserGroup, CommonFunctionsInterface
    {
        /// <summary>
        /// Schema for create. makeMySaveTable gives it five Object-typed columns, and create clears
        /// and refills its rows on every call.
        /// </summary>
        DataTable localSaveTable = new DataTable();
        DataTable localUpdateTable = new DataTable();

        public UserGroupData()
        {
            // Both schemas must exist before create or update runs, because those methods take
            // their column names from them.
            makeMySaveTable();
            makeMyUpdateTable();
        }
        #region IE Save

        public int create(BDParameters BDParameterList)
        {
            // Passed by ref to Save. If Save does not assign it, create returns -1.
            int groupId = -1;
            DataRow theParameterRow = localSaveTable.NewRow();
            localSaveTable.Rows.Clear();
            // Each column name is looked up in the parameter list. Caption equals ColumnName
            // because no caption is set. A lookup that throws is skipped and leaves that cell
            // DBNull, so a list holding only NameOfGroup still gives one row with the other four
            // cells null.
            for (int columnIndex = 0; columnIndex < localSaveTable.Columns.Count; columnIndex++)
            {
                try
                {
                    theParameterRow[localSaveTable.Columns[columnIndex].Caption] = BDParameterList.getParameterValueString(localSaveTable.Columns[columnIndex].Caption);
                }
                catch { }
            }

            localSaveTable.Rows.Add(theParameterRow);
            DataConnector theSaver = new DataConnector();
            theSaver.Save(localSaveTable, TableName.UserGroup, ref groupId);
            return groupId;
        }
        #endregion
        #region IE Retrieve
        public DataTable generateTable(){
            // Same columns as the save table without Principal, returned as a new empty table that
            // never touches instance state.
            DataTable resultTable = new DataTable();
            resultTable.Columns.Add(UserGroupParams.Deleted.ToString(), typeof(System.Object));
            resultTable.Columns.Add(UserGroupParams.NameOfGroup.ToString(), typeof(System.Object));
            resultTable.Columns.Add(UserGroupParams.O_UserGroup_ID.ToString(), typeof(System.Object));
            resultTable.Columns.Add(UserGroupParams.UserGroup_ID.ToString(), typeof(System.Object));
            return resultTable;
        }
        public bool makeMySaveTable()
        {
            try
            {
                // Clearing first lets the method run again without duplicate-column errors. It
                // returns false if any Add throws.
                localSaveTable.Columns.Clear();
                localSaveTable.Columns.Add(UserGroupParams.Deleted.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(UserGroupParams.NameOfGroup.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(UserGroupParams.O_UserGroup_ID.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(UserGroupParams.UserGroup_ID.ToString(), typeof(System.Object));
                localSaveTable.Columns.Add(UserGroupParams.Principal.ToString(), typeof(System.Object));
            }
            catch { return false; }
            return true;
        }
        public bool makeMyUpdateTable()
        {
            try
            {
                localUpdateTable.Columns.Clear();
                localUpdateTable.Columns.Add(UserGroupParams.Deleted.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(UserGroupParams.NameOfGroup.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(UserGroupParams.O_UserGroup_ID.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(UserGroupParams.UserGroup_ID.ToString(), typeof(System.Object));
                localUpdateTable.Columns.Add(UserGroupParams.Principal.ToString(), typeof(System.Object));
            }
            catch { return false; }
            return true;
        }
        #endregion
        #region Retrieve
        /// <summary>
        /// Wraps one name/value pair in a parameter list and makes the same DataConnector call as
        /// the other retrieve overload. The query is passed by its enum name.
        /// </summary>
        public DataTable retrieve(Queries theQuery, UserGroupParams theParam, System.Object theParamValue)
        {
            DataTable theReturnTable = new DataTable();
            BDParameters parameterList = new BDParameters();
            DataConnector theRetriever = new DataConnector();
            parameterList.AddParameter(theParam, theParamValue);

            theReturnTable = theRetriever.Retrieve(theQuery.ToString(), parameterList);
            return theReturnTable;
        }

        #endregion

        #region IE Validated
        public bool validate(BDParameters theParameterlist)
        {
            return true;
        }
        public bool validate(DataTable theTable)
        {
            return true;
        }
        #endregion

        #region Retrieve
        public DataTable retrieve(Queries theQuery, BDParameters parameterList)
        {
            DataTable resultTable = new DataTable();
            DataConnector theRetriever = new DataConnector();
            resultTable = theRetriever.Retrieve(theQuery.ToString(), parameterList);
            return resultTable;
        }
        #endregion
        #region IE Delete
        public bool PhysicalDelete(object ID)
        {
            DataConnector theDeleter = new DataConnector();
            BDParameters parameterList = new BDParameters();
            // Only UserGroup_ID goes into the list, so the delete is keyed on that one value.
            parameterList.addSingleParameter(UserGroupParams.UserGroup_ID.ToString(), ID);
            theDeleter.PhysicalDelete(parameterList, TableName.UserGroup);
            return true;
        }

        public bool TaggedDelete(object key)
        {
            BDParameters parameterList = new BDParameters();
            parameterList.AddParameter(UserGroupParams.UserGroup_ID, key);
            // Fetches the stored row so that the tagged row keeps the group's existing values
            // apart from the two set below.
            DataTable groupTable = retrieve(Queries.SelectUserGroup, parameterList);
            groupTable.Columns.Add("O_UserGroup_ID");
            DataRow groupRow;
            // Only the first matching row is used. With no match, nothing is sent and false is
            // returned.
            if (groupTable.Rows.Count > 0)
            {
                groupRow = groupTable.Rows[0];
            }
            else { return false; }
            groupRow.BeginEdit();

            groupRow[UserGroupParams.Deleted.ToString()] = true;
            // O_UserGroup_ID, the column added above, is set to null in the row passed on to
            // DataConnector.TaggedDelete.
            groupRow["O_UserGroup_ID"] = System.DBNull.Value;
            groupRow.EndEdit();
            // AcceptChanges marks the edited row Unchanged before it is packed into the parameter
            // list next to the key.
            groupTable.AcceptChanges();
            parameterList.addSingleRowTable(groupTable);
            DataConnector theDeleter = new DataConnector();
            theDeleter.TaggedDelete(parameterList, TableName.UserGroup);

            return true;
        }
        #endregion
        #region IE Update
        public bool update(BDParameters BDParameterList)
        {
            localUpdateTable.Rows.Clear();
            DataRow theUpdateRow = localUpdateTable.NewRow();

            // Same per-column copy as create. Every update sends all five columns, and any value
            // the list cannot supply stays DBNull.
            for (int columnIndex = 0; columnIndex < localUpdateTable.Columns.Count; columnIndex++)
            {
                try
                {
                    theUpdateRow[localUpdateTable.Columns[columnIndex].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[columnIndex].Caption);
                }
                catch { }
            }
            localUpdateTable.Rows.Add(theUpdateRow);

            DataConnector theUpdater = new DataConnector();
            theUpdater.Update(localUpdateTable, TableName.UserGroup);
            return true;
        }
        #endregion
    }
}
