/*
 * Runs SQL Server stored procedures for the program's tables and lookup lists. Each procedure is
 * chosen by switching a TableName to a member of a query enumeration, or by taking a
 * ControlQueries value or a plain name, and the member's name is sent as the procedure name. Every
 * method builds its own connection to the server and catalog set in the constructor, using Windows
 * authentication, so no connection or transaction is shared between calls. DataTable-based methods
 * turn column names into parameter names and make one call per row, each in its own transaction,
 * while BDParameters-based methods send all name/value pairs in one call and one transaction.
 * Retrieve copies the first result set into a DataTable of string columns, and the write methods
 * end by returning true, with exceptions caught in their try blocks rolled back where a
 * transaction was begun and appended to a text error log instead of reaching the caller.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DataEnumerations;

namespace Connector
{
    /// <summary>
    /// Keeps only connection settings as state, and no method changes them after the constructor,
    /// so calls need no particular order. Each public method takes its data, opens its own
    /// connection and closes it in a finally block before returning.
    /// </summary>
    public class DataConnector
    {
        /// <summary>
        /// Data Source part of every connection string. The constructor sets it to the named
        /// instance SQLEXPRESS on the machine running the code; for a machine named PC01 the value
        /// becomes PC01\SQLEXPRESS.
        /// </summary>
        private String _Server;
        
        /// <summary>
        /// Initial Catalog of every connection string; the constructor fixes it, and since nothing
        /// changes it afterwards every call in this class targets the same database.
        /// </summary>
        private String _Database;
        
        private String _User = "sa";
        
        private String _Pwd = "<password>";
        /// <summary>
        /// Filled by a field initializer, which C# runs before the constructor body, so the machine
        /// name is already available when the constructor builds _Server.
        /// </summary>
        private string sMachineName = System.Environment.MachineName;

        /// <summary>
        /// Takes no arguments, so every instance points at the local SQLEXPRESS instance and the
        /// same catalog; pointing the class elsewhere means changing these assignments.
        /// </summary>
        public DataConnector()
        {
            // The doubled backslash in the literal yields one backslash, giving the
            // server\instance form that SQL Server uses to address a named instance.
            _Server = sMachineName + "\\SQLEXPRESS";
            _Database = "CASHTRACKERTITHEACCOUNTS";
            _User = " ";
            _Pwd = " ";
        }

        #region Update Procedures
        /// <summary>
        /// Sends each row of the table to the update procedure chosen for whichTable. Each column
        /// name becomes a parameter name unchanged, so the columns must be named like the
        /// procedure's parameters. Rows run one at a time, each in its own transaction, and a
        /// failing row is logged and skipped while the remaining rows still run. UpdateReceive uses
        /// exactly the same mapping; the other Update variants differ only in the procedure they
        /// use for the file tracking or file details table.
        /// </summary>
        public bool Update(DataTable information, TableName whichTable)
        {
            // Stays empty when whichTable has no case below, for example TableName.FileDetails;
            // the command then has no procedure name, so execution fails for every row and each
            // failure is logged.
            string sql_command = "";
            // Each case calls ToString on an enumeration member, which yields the member's name,
            // and that name is what SQL Server is asked to run; TableName.Region selects
            // UpdateQueries.SaveRegion, so the procedure called is SaveRegion.
            switch (whichTable)
            {
                case TableName.FileTracking:
                    // Here and in UpdateReceive the file tracking table goes to the receive
                    // procedure; UpdateSend, UpdateDepartmentSend and UpdateDepartmentReceive each
                    // pick their own procedure for this one case.
                    sql_command =  UpdateQueries.update_FileTracking_Receive.ToString();
                    break;

                case TableName.Attendant_at_Birth:
                    sql_command =  UpdateQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    // Birth and death registrations go to the _Extended procedures in every Update
                    // variant, while the temporary registration tables further down use their own
                    // save procedures.
                    sql_command =  UpdateQueries.Save_BirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command =  UpdateQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command =  UpdateQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command =  UpdateQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command =  UpdateQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command =  UpdateQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command =  UpdateQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command =  UpdateQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command =  UpdateQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command =  UpdateQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command =  UpdateQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command =  UpdateQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command =  UpdateQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command =  UpdateQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command =  UpdateQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command =  UpdateQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command =  UpdateQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command =  UpdateQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command =  UpdateQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command =  UpdateQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command =  UpdateQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command =  UpdateQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command =  UpdateQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command =  UpdateQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command =  UpdateQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command =  UpdateQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command =  UpdateQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command =  UpdateQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command =  UpdateQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            // Trusted_Connection=Yes authenticates with the Windows account running the process,
            // so no user name or password goes into the string.
            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            // A new connection for this call; below it is opened and closed once per row, and
            // SqlClient connection pooling, on by default, reuses the physical connection between
            // rows.
            SqlConnection connection = new SqlConnection(connectionString);
            // One command object serves all rows; only its parameter collection and its
            // transaction change from one iteration to the next.
            SqlCommand command = new SqlCommand(sql_command, connection);
            // CommandTimeout is measured in seconds, so each row's call may run up to 5000 s,
            // roughly 83 minutes, before SqlClient gives up and the failure goes to the log.
            command.CommandTimeout = 5000;
            // Declared outside the row loop and reassigned by BeginTransaction on each row.
            SqlTransaction sqlTran = null;
            // With StoredProcedure the command text is only the procedure name, and parameters are
            // matched to the procedure's parameters by name rather than by position.
            command.CommandType = CommandType.StoredProcedure;
            // Column names are captured once before the loop, since every row of a DataTable
            // shares the same columns.
            string[] theValues=new string[information.Columns.Count];

            for (int i = 0; i < information.Columns.Count; i++)
            {
                // DataColumn.ToString gives the column name for an ordinary column, so each entry
                // is the parameter name used for every row.
                theValues[i] = information.Columns[i].ToString();

            }

            // One procedure call per row; an empty table makes no database call at all and the
            // method still returns true.
            for(int count=0;count<information.Rows.Count;count++)
            {
                // The command is reused, so the previous row's parameters must go first; otherwise
                // the second row would add a second set of parameters with the same names.
                command.Parameters.Clear();
                DataRow dr = information.Rows[count];

                // Every column becomes a parameter, so a column the procedure does not declare
                // makes that row's call fail and be logged.
                foreach(string sVal in theValues)
                {
                    SqlParameter param = new SqlParameter();
                    if (sVal == null)
                    {
                        param.ParameterName = sVal;
                        param.Value = dr[sVal];
                    }
                    else
                    {
                        // The comparison is made on the column name, not on the cell: only a
                        // column whose name reads true in any letter case gets the constant 1,
                        // whatever the row holds, and a column named false gets 0.
                        if (sVal.ToLower() == "true")
                        { 
                            param.ParameterName = sVal;
                            param.Value = 1;
                        }
                        else if ( sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            // Ordinary columns pass the row's cell as it is; a DBNull cell reaches
                            // the procedure as SQL NULL.
                            param.Value = dr[sVal];
                        }
                        
                    }
                    
                    command.Parameters.Add(param);
                    
                }
                
                // The try sits inside the row loop, so an exception affects only the current row
                // and the loop goes on with the next one.
                try
                {
                    // Opened per row and closed in finally, so the connection is always closed
                    // again when the next iteration reaches this line; calling Open on a
                    // connection that is already open would throw.
                    connection.Open();
                    // Each row gets its own transaction, so rows committed earlier stay in the
                    // database when a later row fails; the table as a whole is not applied
                    // atomically.
                    sqlTran = connection.BeginTransaction();
                    // SqlClient requires a command running on a connection with a pending local
                    // transaction to be enlisted through this property; without it ExecuteNonQuery
                    // throws.
                    command.Transaction = sqlTran;
                    // The affected-row count returned here is not used, so a call that changes no
                    // rows still counts as success.
                    command.ExecuteNonQuery();
                    // Commit makes this single row's changes permanent before the next row starts.
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes the work of this row's call when the failure happened inside its
                    // transaction.
                    if (sqlTran != null) sqlTran.Rollback();
                    // File.AppendText creates the log file when it does not exist and otherwise
                    // appends to it, so entries accumulate from call to call.
                    System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                    // Only the exception message and the date are written, without the time, the
                    // procedure or the row, so an entry can be tied to its row only through the
                    // message text.
                    errorLog.WriteLine("Updating: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                    errorLog.Close();
                }
                finally { connection.Close(); }



            }

            
            // The result is true whether or not any row failed; failures show up only in the error
            // log.
            return true;


        }

        /// <summary>
        /// Same row-by-row execution as Update, with one difference: the file tracking table is
        /// sent to the send procedure instead of the receive one. Every other table maps to the
        /// same update procedure as in Update.
        /// </summary>
        public bool UpdateSend(DataTable information, TableName whichTable)
        {
            // As in Update, a table without a case, such as FileDetails, leaves the name empty and
            // each row's call fails into the log.
            string sql_command = "";
            switch (whichTable)
            {
                case TableName.FileTracking:
                    // The only case that differs from Update; the rows must carry exactly the
                    // columns the send procedure declares, since every column is turned into a
                    // parameter.
                    sql_command = UpdateQueries.update_FileTracking_Send.ToString();
                    break;

                case TableName.Attendant_at_Birth:
                    sql_command = UpdateQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = UpdateQueries.Save_BirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = UpdateQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = UpdateQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = UpdateQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = UpdateQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = UpdateQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = UpdateQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = UpdateQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = UpdateQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = UpdateQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = UpdateQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = UpdateQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = UpdateQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = UpdateQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = UpdateQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = UpdateQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = UpdateQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = UpdateQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = UpdateQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = UpdateQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = UpdateQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = UpdateQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = UpdateQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = UpdateQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = UpdateQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = UpdateQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = UpdateQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = UpdateQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = UpdateQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            // Same Windows-authenticated connection string as every other method, rebuilt on each
            // call from _Server and _Database.
            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // Same 5000-second per-row limit as Update.
            command.CommandTimeout = 5000;
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // Parameter names come from the table's columns, in column order; the procedure still
            // binds them by name.
            string[] theValues = new string[information.Columns.Count];

            for (int i = 0; i < information.Columns.Count; i++)
            {
                theValues[i] = information.Columns[i].ToString();

            }

            // One call per row; with zero rows nothing reaches the database.
            for (int count = 0; count < information.Rows.Count; count++)
            {
                // Clearing here keeps each row's call from carrying the previous row's parameters.
                command.Parameters.Clear();
                DataRow dr = information.Rows[count];

                foreach (string sVal in theValues)
                {
                    SqlParameter param = new SqlParameter();
                    if (sVal == null)
                    {
                        param.ParameterName = sVal;
                        param.Value = dr[sVal];
                    }
                    else
                    {
                        // As in Update, this branch depends on the column name spelling true or
                        // false, not on the value in the row.
                        if (sVal.ToLower() == "true")
                        {
                            param.ParameterName = sVal;
                            param.Value = 1;
                        }
                        else if (sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            // Every other column passes its cell value for the current row.
                            param.Value = dr[sVal];
                        }

                    }
                    command.Parameters.Add(param);
                    
                }
                
                // A failure is contained to the current row; later rows still run.
                try
                {
                    connection.Open();
                    // Per-row transaction, so a table that fails partway leaves its earlier rows
                    // committed.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back only the current row's call.
                    if (sqlTran != null) sqlTran.Rollback();
                    System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                    // Entries from all Update variants share the Updating prefix, so the log does
                    // not show which variant or procedure wrote them.
                    errorLog.WriteLine("Updating: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                    errorLog.Close();
                }
                finally { connection.Close(); }



            }


            // Returns true whenever the method reaches its end, regardless of how many rows were
            // logged as failures.
            return true;


        }

        /// <summary>
        /// Identical to Update in every case, including sending the file tracking table to the
        /// receive procedure, so a call to either method runs the same procedures with the same
        /// parameters.
        /// </summary>
        public bool UpdateReceive(DataTable information, TableName whichTable)
        {
            string sql_command = "";
            switch (whichTable)
            {
                case TableName.FileTracking:
                    // Same receive procedure that Update uses for this table.
                    sql_command = UpdateQueries.update_FileTracking_Receive.ToString();
                    break;

                case TableName.Attendant_at_Birth:
                    sql_command = UpdateQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = UpdateQueries.Save_BirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = UpdateQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = UpdateQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = UpdateQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = UpdateQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = UpdateQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = UpdateQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = UpdateQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = UpdateQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = UpdateQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = UpdateQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = UpdateQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = UpdateQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = UpdateQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = UpdateQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = UpdateQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = UpdateQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = UpdateQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = UpdateQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = UpdateQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = UpdateQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = UpdateQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = UpdateQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = UpdateQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = UpdateQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = UpdateQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = UpdateQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = UpdateQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = UpdateQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            // Rebuilt per call; nothing about the connection survives from an earlier method call.
            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // Per-row limit of 5000 seconds, as in the other Update variants.
            command.CommandTimeout = 5000;
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // Column names captured once and reused as parameter names for every row.
            string[] theValues = new string[information.Columns.Count];

            for (int i = 0; i < information.Columns.Count; i++)
            {
                theValues[i] = information.Columns[i].ToString();

            }

            // Zero rows means zero calls and a true result.
            for (int count = 0; count < information.Rows.Count; count++)
            {
                // Without this, parameters from the previous row would stay on the reused command.
                command.Parameters.Clear();
                DataRow dr = information.Rows[count];

                foreach (string sVal in theValues)
                {
                    SqlParameter param = new SqlParameter();
                    if (sVal == null)
                    {
                        param.ParameterName = sVal;
                        param.Value = dr[sVal];
                    }
                    else
                    {
                        // Column-name check, as in Update: a column named true gets 1 and a column
                        // named false gets 0 for every row.
                        if (sVal.ToLower() == "true")
                        {
                            param.ParameterName = sVal;
                            param.Value = 1;
                        }
                        else if (sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            // Other columns carry the current row's value, DBNull reaching the
                            // procedure as NULL.
                            param.Value = dr[sVal];
                        }

                    }
                    command.Parameters.Add(param);

                }

                // Each row is tried separately; one row's exception does not stop the loop.
                try
                {
                    connection.Open();
                    // A fresh transaction per row, committed before the next row is built.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes the failed row's call; earlier committed rows are unaffected.
                    if (sqlTran != null) sqlTran.Rollback();
                    // The log file is opened and closed around each entry, so every failing row
                    // appends its own line.
                    System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                    errorLog.WriteLine("Updating: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                    errorLog.Close();
                }
                finally { connection.Close(); }



            }


            // true regardless of failures; the log is the only record of them.
            return true;


        }

        /// <summary>
        /// Shares Update's structure; the file tracking table goes to the department send
        /// procedure, and all other tables use the same update procedures as Update.
        /// </summary>
        public bool UpdateDepartmentSend(DataTable information, TableName whichTable)
        {
            // Empty when the table has no case, e.g. FileDetails, which makes every row's call
            // fail into the log.
            string sql_command = "";
            switch (whichTable)
            {
                case TableName.FileTracking:
                    // The one case that sets this method apart from the other Update variants.
                    sql_command = UpdateQueries.update_DepartmentSend.ToString();
                    break;

                case TableName.Attendant_at_Birth:
                    sql_command = UpdateQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = UpdateQueries.Save_BirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = UpdateQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = UpdateQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = UpdateQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = UpdateQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = UpdateQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = UpdateQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = UpdateQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = UpdateQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = UpdateQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = UpdateQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = UpdateQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = UpdateQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = UpdateQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = UpdateQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = UpdateQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = UpdateQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = UpdateQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = UpdateQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = UpdateQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = UpdateQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = UpdateQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = UpdateQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = UpdateQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = UpdateQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = UpdateQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = UpdateQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = UpdateQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = UpdateQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            // Windows authentication against the instance and catalog fixed by the constructor.
            string connectionString = "Data Source=" + _Server + ";" +"Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // Up to 5000 seconds per row before SqlClient abandons the call.
            command.CommandTimeout = 5000;
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // One parameter per column, named exactly like the column.
            string[] theValues = new string[information.Columns.Count];

            for (int i = 0; i < information.Columns.Count; i++)
            {
                theValues[i] = information.Columns[i].ToString();

            }

            // Rows are processed in table order, one call each.
            for (int count = 0; count < information.Rows.Count; count++)
            {
                // Resets the parameter list so only the current row's values are sent.
                command.Parameters.Clear();
                DataRow dr = information.Rows[count];

                foreach (string sVal in theValues)
                {
                    SqlParameter param = new SqlParameter();
                    if (sVal == null)
                    {
                        param.ParameterName = sVal;
                        param.Value = dr[sVal];
                    }
                    else
                    {
                        if (sVal.ToLower() == "true")
                        {
                            param.ParameterName = sVal;
                            param.Value = 1;
                        }
                        else if (sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            // The row's cell becomes the parameter value for every column not
                            // named true or false.
                            param.Value = dr[sVal];
                        }

                    }
                    command.Parameters.Add(param);

                }

                // Exceptions are handled per row, so the remaining rows are still attempted.
                try
                {
                    connection.Open();
                    // The transaction covers only this row's call.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back this row's call after a failure inside its transaction.
                    if (sqlTran != null) sqlTran.Rollback();
                    System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                    // Writes the message and date only, so entries from this method look the same
                    // as those from the other Update variants.
                    errorLog.WriteLine("Updating: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                    errorLog.Close();
                }
                finally { connection.Close(); }



            }


            // Always true here; the caller cannot learn of failed rows from the result.
            return true;


        }

        /// <summary>
        /// Same as Update except that the file tracking table goes to the department receive
        /// procedure.
        /// </summary>
        public bool UpdateDepartmentReceive(DataTable information, TableName whichTable)
        {
            // No case for FileDetails here either, so that table leaves the name empty and each
            // row fails into the log.
            string sql_command = "";
            switch (whichTable)
            {
                case TableName.FileTracking:
                    // The department receive procedure used only by this variant.
                    sql_command = UpdateQueries.update_DepartmentReceive.ToString();
                    break;

                case TableName.Attendant_at_Birth:
                    sql_command = UpdateQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = UpdateQueries.Save_BirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = UpdateQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = UpdateQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = UpdateQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = UpdateQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = UpdateQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = UpdateQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = UpdateQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = UpdateQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = UpdateQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = UpdateQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = UpdateQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = UpdateQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = UpdateQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = UpdateQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = UpdateQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = UpdateQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = UpdateQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = UpdateQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = UpdateQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = UpdateQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = UpdateQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = UpdateQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = UpdateQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = UpdateQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = UpdateQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = UpdateQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = UpdateQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = UpdateQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            // Connection built from the fields set in the constructor, with the Windows account of
            // the process.
            string connectionString = "Data Source=" + _Server + ";" + "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // 5000 seconds, about 83 minutes, per row.
            command.CommandTimeout = 5000;
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // Column names double as parameter names for each row's call.
            string[] theValues = new string[information.Columns.Count];

            for (int i = 0; i < information.Columns.Count; i++)
            {
                theValues[i] = information.Columns[i].ToString();

            }

            // One procedure call per row of the table.
            for (int count = 0; count < information.Rows.Count; count++)
            {
                // Parameters are rebuilt from scratch for every row.
                command.Parameters.Clear();
                DataRow dr = information.Rows[count];

                foreach (string sVal in theValues)
                {
                    SqlParameter param = new SqlParameter();
                    if (sVal == null)
                    {
                        param.ParameterName = sVal;
                        param.Value = dr[sVal];
                    }
                    else
                    {
                        // Compared against the column name; the row's contents play no part in
                        // this branch.
                        if (sVal.ToLower() == "true")
                        {
                            param.ParameterName = sVal;
                            param.Value = 1;
                        }
                        else if (sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            // Default path: the current row's value for this column.
                            param.Value = dr[sVal];
                        }

                    }
                    command.Parameters.Add(param);

                }

                // A failing row is logged and the loop continues with the next.
                try
                {
                    connection.Open();
                    // Begins this row's own transaction.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // Only the current row's call is rolled back.
                    if (sqlTran != null) sqlTran.Rollback();
                    System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                    // Message and date only; the failing procedure is not recorded.
                    errorLog.WriteLine("Updating: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                    errorLog.Close();
                }
                finally { connection.Close(); }



            }


            // true even if every row failed.
            return true;


        }
        /// <summary>
        /// This variant has a FileDetails case in place of FileTracking: file details rows go to
        /// the receive-to-store procedure, and TableName.FileTracking has no case here, so passing
        /// it leaves the name empty and each row's call fails into the log.
        /// </summary>
        public bool UpdateReceiveToStore(DataTable information, TableName whichTable)
        {
            // Empty for any table missing from the switch, FileTracking included.
            string sql_command = "";
            switch (whichTable)
            {
                case TableName.FileDetails:
                    // Procedure used only for file details in this method; the remaining cases
                    // match Update.
                    sql_command = UpdateQueries.update_FileDetails_Receive_To_Store.ToString();
                    break;

                case TableName.Attendant_at_Birth:
                    sql_command = UpdateQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = UpdateQueries.Save_BirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = UpdateQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = UpdateQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = UpdateQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = UpdateQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = UpdateQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = UpdateQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = UpdateQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = UpdateQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = UpdateQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = UpdateQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = UpdateQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = UpdateQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = UpdateQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = UpdateQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = UpdateQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = UpdateQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = UpdateQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = UpdateQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = UpdateQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = UpdateQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = UpdateQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = UpdateQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = UpdateQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = UpdateQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = UpdateQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = UpdateQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = UpdateQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = UpdateQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            // Same connection string form as the rest of the class.
            string connectionString = "Data Source=" + _Server + ";" +"Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // Per-row limit of 5000 seconds.
            command.CommandTimeout = 5000;
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // One name per column; all rows share them.
            string[] theValues = new string[information.Columns.Count];

            for (int i = 0; i < information.Columns.Count; i++)
            {
                theValues[i] = information.Columns[i].ToString();

            }

            // Each row produces one call.
            for (int count = 0; count < information.Rows.Count; count++)
            {
                // Keeps parameters from the previous row off this row's call.
                command.Parameters.Clear();
                DataRow dr = information.Rows[count];

                foreach (string sVal in theValues)
                {
                    SqlParameter param = new SqlParameter();
                    if (sVal == null)
                    {
                        param.ParameterName = sVal;
                        param.Value = dr[sVal];
                    }
                    else
                    {
                        // Matches on the column name, so the constant 1 or 0 goes out only for
                        // columns named true or false.
                        if (sVal.ToLower() == "true")
                        {
                            param.ParameterName = sVal;
                            param.Value = 1;
                        }
                        else if (sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            // Other columns send the current row's value.
                            param.Value = dr[sVal];
                        }

                    }
                    command.Parameters.Add(param);

                }

                // Failures are caught per row and the loop goes on.
                try
                {
                    connection.Open();
                    // One transaction per row, so successful rows persist even if others fail.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back the failing row only.
                    if (sqlTran != null) sqlTran.Rollback();
                    System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                    // Same Updating prefix as every other Update variant.
                    errorLog.WriteLine("Updating: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                    errorLog.Close();
                }
                finally { connection.Close(); }



            }


            // Returns true whatever happened to the individual rows.
            return true;


        }

        /// <summary>
        /// Mirrors UpdateReceiveToStore, but file details rows go to the send-from-store procedure;
        /// FileTracking again has no case.
        /// </summary>
        public bool UpdateSendFromStore(DataTable information, TableName whichTable)
        {
            // Stays empty for FileTracking or any other table without a case, and each row's call
            // then fails into the log.
            string sql_command = "";
            switch (whichTable)
            {
                case TableName.FileDetails:
                    // The only case in which this method differs from UpdateReceiveToStore.
                    sql_command = UpdateQueries.update_FileDetails_Send_From_Store.ToString();
                    break;

                case TableName.Attendant_at_Birth:
                    sql_command = UpdateQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = UpdateQueries.Save_BirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = UpdateQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = UpdateQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = UpdateQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = UpdateQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = UpdateQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = UpdateQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = UpdateQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = UpdateQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = UpdateQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = UpdateQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = UpdateQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = UpdateQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = UpdateQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = UpdateQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = UpdateQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = UpdateQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = UpdateQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = UpdateQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = UpdateQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = UpdateQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = UpdateQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = UpdateQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = UpdateQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = UpdateQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = UpdateQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = UpdateQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = UpdateQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = UpdateQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            // Connection string rebuilt per call with Windows authentication.
            string connectionString = "Data Source=" + _Server + ";" + "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // 5000-second limit on each row's call.
            command.CommandTimeout = 5000;
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // Column names become parameter names.
            string[] theValues = new string[information.Columns.Count];

            for (int i = 0; i < information.Columns.Count; i++)
            {
                theValues[i] = information.Columns[i].ToString();

            }

            // Processes the rows in order, one call each.
            for (int count = 0; count < information.Rows.Count; count++)
            {
                // The parameter list is emptied before this row's parameters are added.
                command.Parameters.Clear();
                DataRow dr = information.Rows[count];

                foreach (string sVal in theValues)
                {
                    SqlParameter param = new SqlParameter();
                    if (sVal == null)
                    {
                        param.ParameterName = sVal;
                        param.Value = dr[sVal];
                    }
                    else
                    {
                        // Depends on the column name, not the value held by the row.
                        if (sVal.ToLower() == "true")
                        {
                            param.ParameterName = sVal;
                            param.Value = 1;
                        }
                        else if (sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            // The current row's value for this column.
                            param.Value = dr[sVal];
                        }

                    }
                    command.Parameters.Add(param);

                }

                // Row-level error handling, so remaining rows are still tried after a failure.
                try
                {
                    connection.Open();
                    // Transaction scoped to this single row.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back this row's call.
                    if (sqlTran != null) sqlTran.Rollback();
                    System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                    // Logged with message and date only.
                    errorLog.WriteLine("Updating: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                    errorLog.Close();
                }
                finally { connection.Close(); }



            }


            // true regardless of failed rows.
            return true;


        }
        #endregion

        #region Physical Delete Procedures
        /// <summary>
        /// This method physically deletes the pieces of data that have the
        /// specified values
        /// </summary>
        /// <param name="parameterValues">the stored procedure parameters as
        /// name/value pairs</param>
        /// <param name="whichTable">the table to delete from</param>
        /// <returns>true; failures are written to the error log</returns>
        public bool PhysicalDelete(BDParameters parameterValues, TableName whichTable)
        {
            // Stays empty for a table without a case, such as FileTracking; the single call then
            // fails and the failure is logged.
            string sql_command = "";
            // Each table maps to a PhysicalDeleteQueries member, and the member's name is the
            // procedure that is run.
            switch (whichTable)
            {

                case TableName.Attendant_at_Birth:
                    sql_command = PhysicalDeleteQueries.DeleteAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = PhysicalDeleteQueries.DeleteBirthRegistration.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = PhysicalDeleteQueries.DeleteCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = PhysicalDeleteQueries.DeleteCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = PhysicalDeleteQueries.DeleteCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = PhysicalDeleteQueries.DeleteDeathRegistration.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = PhysicalDeleteQueries.DeleteTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = PhysicalDeleteQueries.DeleteDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = PhysicalDeleteQueries.DeleteDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = PhysicalDeleteQueries.DeleteEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = PhysicalDeleteQueries.DeleteFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = PhysicalDeleteQueries.DeleteGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = PhysicalDeleteQueries.DeleteMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = PhysicalDeleteQueries.DeleteMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = PhysicalDeleteQueries.DeleteMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = PhysicalDeleteQueries.DeleteNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = PhysicalDeleteQueries.DeleteOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = PhysicalDeleteQueries.DeletePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = PhysicalDeleteQueries.DeletePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = PhysicalDeleteQueries.DeleteRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = PhysicalDeleteQueries.DeleteRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = PhysicalDeleteQueries.DeleteRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = PhysicalDeleteQueries.DeleteReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = PhysicalDeleteQueries.DeleteTown.ToString();
                    break;

                case TableName.User:
                    sql_command = PhysicalDeleteQueries.DeleteUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = PhysicalDeleteQueries.DeleteUserGroup.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = PhysicalDeleteQueries.DeleteRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = PhysicalDeleteQueries.DeleteType_Of_Birth.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = PhysicalDeleteQueries.DeleteBirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = PhysicalDeleteQueries.DeleteDeathRegistration_Temp.ToString();
                    break;

                case TableName.FileDetails:
                    sql_command = PhysicalDeleteQueries.DeleteFileDetails.ToString();
                    // File details have a case here, as in TaggedDelete and both Save methods.
                    break;

            }

            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);

            // No CommandTimeout is set, so the SqlClient default of 30 seconds applies, unlike the
            // 5000-second limit in the Update methods.
            SqlCommand command = new SqlCommand(sql_command, connection);
            // Stays null until BeginTransaction below; the catch relies on that to tell whether
            // there is anything to roll back.
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;

            // The try also covers parameter building, so a malformed entry is logged like a
            // database error instead of reaching the caller.
            try
            {
                // Each BDParameters entry is read through getArrayItem as an object[,] whose
                // element [0,0] holds the parameter name and [0,1] its value.
                for (int count = 0; count < parameterValues.Count; count++)
                {
                    object[,] theValues = parameterValues.getArrayItem(count);
                    // An entry named usewildcards, in any letter case, is skipped and never sent
                    // to the procedure.
                    if (theValues[0, 0].ToString().ToLower() == "usewildcards")
                    {
                        continue;
                    }
                    else
                    {
                        SqlParameter param = new SqlParameter();
                        // A null value is left as null, not DBNull.Value; SqlClient then sends no
                        // value for that parameter and the procedure falls back to its declared
                        // default, and the call fails if the parameter has none.
                        if (theValues[0, 1] == null)
                        {
                            param.ParameterName = theValues[0, 0].ToString();

                            param.Value = theValues[0, 1];
                        }
                        else
                        {
                            // Here the value, not the name, is tested: a bool false turns into the
                            // text False and is sent as 0, and a bool true or a string such as
                            // TRUE is sent as 1.
                            if (theValues[0, 1].ToString().ToLower() == "false")
                            {

                                param.ParameterName = theValues[0, 0].ToString();

                                param.Value = 0;
                            }
                            else if (theValues[0, 1].ToString().ToLower() == "true")
                            {

                                param.ParameterName = theValues[0, 0].ToString();

                                param.Value = 1;
                            }
                            else
                            {
                                param.ParameterName = theValues[0, 0].ToString();

                                // Any other value passes through as its .NET object, and SqlClient
                                // infers the SQL type from it, so an int goes out as an int
                                // parameter.
                                param.Value = theValues[0, 1];
                            }
                        }
                        command.Parameters.Add(param);
                    }
                }
                // The connection is opened only after every parameter has been built, so a failure
                // while building them never touches the database.
                connection.Open();
                // One transaction around the single call: whatever the procedure changes is
                // committed or rolled back together.
                sqlTran = connection.BeginTransaction();
                command.Transaction = sqlTran;
                command.ExecuteNonQuery();
                sqlTran.Commit();
            }
            catch (Exception ex)
            {
                // The null check matters because a failure while building parameters or opening
                // the connection comes before any transaction exists.
                if (sqlTran != null) sqlTran.Rollback();
                System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                // The prefix separates these entries from update and save failures in the shared
                // log.
                errorLog.WriteLine("Physical Deleting: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                errorLog.Close();

            }
            finally { connection.Close(); }

            // Returns true even when the delete failed and was rolled back.
            return true;

        }

        #endregion

        #region Tagged Delete Procedures
        /// <summary>
        /// This method tags the pieces of data that have the
        /// specified values as deleted
        /// </summary>
        /// <param name="parameterValues">the stored procedure parameters as
        /// name/value pairs</param>
        /// <param name="whichTable">the table whose data is tagged</param>
        /// <returns>true; failures are written to the error log</returns>
        public bool TaggedDelete(BDParameters parameterValues, TableName whichTable)
        {
            // Without a matching case, for example FileTracking, no procedure name is set and the
            // single call fails into the log.
            string sql_command = "";
            // Maps each table to a TaggedDeleteQueries member; as elsewhere, the member's name is
            // the procedure called.
            switch (whichTable)
            {

                case TableName.Attendant_at_Birth:
                    sql_command = TaggedDeleteQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = TaggedDeleteQueries.SaveBirthRegistration.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = TaggedDeleteQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = TaggedDeleteQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = TaggedDeleteQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = TaggedDeleteQueries.SaveDeathRegistration.ToString();
                    break;

                case TableName.Town_Status:
                    // This member is spelled with a lower-case save, and ToString returns that
                    // exact spelling as the procedure name.
                    sql_command = TaggedDeleteQueries.saveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = TaggedDeleteQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = TaggedDeleteQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = TaggedDeleteQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = TaggedDeleteQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = TaggedDeleteQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = TaggedDeleteQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = TaggedDeleteQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = TaggedDeleteQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = TaggedDeleteQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = TaggedDeleteQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = TaggedDeleteQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = TaggedDeleteQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = TaggedDeleteQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = TaggedDeleteQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = TaggedDeleteQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = TaggedDeleteQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = TaggedDeleteQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = TaggedDeleteQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = TaggedDeleteQueries.SaveUserGroup.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = TaggedDeleteQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = TaggedDeleteQueries.SaveType_Of_Birth.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = TaggedDeleteQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = TaggedDeleteQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.FileDetails:
                    sql_command = TaggedDeleteQueries.SaveFileDetails.ToString();
                    break;

            }

            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // Null until the transaction starts, which the catch uses to decide whether to roll
            // back.
            SqlTransaction sqlTran = null;
            // No timeout is set here, so each call gets the 30-second default.
            command.CommandType = CommandType.StoredProcedure;

            // Parameter building and execution share one try, as in PhysicalDelete.
            try
            {
                // Every BDParameters entry is visited in order; each yields at most one parameter.
                for (int count = 0; count < parameterValues.Count; count++)
                {
                    object[,] theValues = parameterValues.getArrayItem(count);
                    // usewildcards entries are dropped here as well; Control and Retrieve have no
                    // such filter and send every entry.
                    if (theValues[0, 0].ToString().ToLower() == "usewildcards")
                    {
                        continue;
                    }
                    else
                    {
                        SqlParameter param = new SqlParameter();
                        // A null value is added without a value, so the procedure's default for
                        // that parameter is used.
                        if (theValues[0, 1] == null)
                        {
                            param.ParameterName = theValues[0, 0].ToString();

                            param.Value = theValues[0, 1];
                        }
                        else
                        {
                            // Values whose text is true or false, in any case, become 1 or 0;
                            // anything else passes unchanged.
                            if (theValues[0, 1].ToString().ToLower() == "false")
                            {

                                param.ParameterName = theValues[0, 0].ToString();

                                param.Value = 0;
                            }
                            else if (theValues[0, 1].ToString().ToLower() == "true")
                            {

                                param.ParameterName = theValues[0, 0].ToString();

                                param.Value = 1;
                            }
                            else
                            {
                                param.ParameterName = theValues[0, 0].ToString();

                                param.Value = theValues[0, 1];
                            }
                        }
                        command.Parameters.Add(param);
                    }
                }
                // Opened only once all parameters are in place.
                connection.Open();
                // The single call runs inside one transaction, so its changes stand or fall
                // together.
                sqlTran = connection.BeginTransaction();
                command.Transaction = sqlTran;
                command.ExecuteNonQuery();
                sqlTran.Commit();
            }
            catch (Exception ex)
            {
                // Nothing to roll back if the failure came before BeginTransaction.
                if (sqlTran != null) sqlTran.Rollback();
                System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                // Tagged Deleting prefix marks these entries in the shared log.
                errorLog.WriteLine("Tagged Deleting: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                errorLog.Close();

            }
            finally { connection.Close(); }

            // true whether or not the call succeeded.
            return true;

        }

        #endregion

        #region Save Procedures
        /// <summary>
        /// This method is used to save data into the Database and the data of
        /// information should be the following
        /// TABLE
        /// FIELD 1
        /// FIELD 2
        /// FIELD 3
        /// </summary>
        /// <param name="information">the data to be saved into 
        /// a dataset passed through a datatable</param>
        /// <returns>true; failures are written to the error log</returns>
        public bool Save(DataTable information, TableName whichTable, ref int theOutPut)
        {
            // Empty when whichTable has no case, for example FileTracking, so the first row's call
            // fails and the method ends through the catch.
            string sql_command = "";
            // Name of the column to treat as the returned key. The default -- applies to tables
            // without a key assignment below, where only a column literally named -- would match,
            // so thePrimaryKey normally stays null.
            string nonAllowed = "--";
            // Holds the input-output key parameter of the most recent row that had a key column;
            // read after each row's call to fill theOutPut.
            SqlParameter thePrimaryKey = null;
            switch (whichTable)
            {
                case TableName.FileDetails:
                    sql_command = SaveQueries.SaveFileDetails.ToString();
                    break;
                case TableName.Attendant_at_Birth:
                    sql_command = SaveQueries.SaveAttendant_at_Birth.ToString();
                    break;

                case TableName.BirthRegistration:
                    sql_command = SaveQueries.SaveBirthRegistration_Extended.ToString();
                    break;

                case TableName.CauseOfDeath:
                    sql_command = SaveQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = SaveQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = SaveQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = SaveQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = SaveQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = SaveQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = SaveQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = SaveQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = SaveQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = SaveQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = SaveQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = SaveQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = SaveQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = SaveQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = SaveQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = SaveQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = SaveQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = SaveQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = SaveQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = SaveQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = SaveQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = SaveQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = SaveQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    sql_command = SaveQueries.SaveUserGroup.ToString();
                    // For user groups, the column named exactly like the O_UserGroup_ID member is
                    // sent as the input-output key.
                    nonAllowed = DataEnumerations.DataQueries.UserGroupParams.O_UserGroup_ID.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = SaveQueries.save_BirthRegistration_Temp.ToString();
                    // Temporary birth registrations are keyed by the column named like the
                    // O_BirthRegistration_ID member.
                    nonAllowed = DataEnumerations.DataQueries.BirthBusinessLogicParams.O_BirthRegistration_ID.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = SaveQueries.saveDeathRegistration_Temp.ToString();
                    // Temporary death registrations are keyed by the column named like the
                    // O_DeathRegistration_ID member.
                    nonAllowed = DataEnumerations.DataQueries.DeathBusinessLogicParams.O_DeathRegistration_ID.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = SaveQueries.SaveRelationship.ToString();
                    break;
                case TableName.Type_Of_Birth:
                    sql_command = SaveQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // Unlike the Update methods, one try encloses the whole row loop, so the first failing
            // row ends the method and later rows are not attempted, while rows already committed
            // stay committed.
            try
            {
                // Column names are read inside the try, so a failure here is logged rather than
                // thrown to the caller.
                string[] theValues = new string[information.Columns.Count];

                for (int i = 0; i < information.Columns.Count; i++)
                {
                    theValues[i] = information.Columns[i].ToString();

                }

                // One call per row, stopping at the first failure.
                for (int count = 0; count < information.Rows.Count; count++)
                {

                    DataRow dr = information.Rows[count];
                    // Cleared after fetching the row but before any parameter is added, so each
                    // row's call sees only its own values.
                    command.Parameters.Clear();

                    foreach (string sVal in theValues)
                    {
                        // String equality here is ordinal and case-sensitive, so the column must
                        // be named exactly like the key member.
                        if (sVal == nonAllowed)
                        {
                            // The key parameter is declared as bigint whatever the column's type,
                            // so the value read back after execution is a long.
                            thePrimaryKey = new SqlParameter(sVal, SqlDbType.BigInt, 4);
                            // InputOutput sends the row's value in and lets the procedure
                            // overwrite it; SqlClient copies the returned value into Value once
                            // ExecuteNonQuery completes.
                            thePrimaryKey.Direction = ParameterDirection.InputOutput;
                            // The row's current key value is what the procedure receives as input.
                            thePrimaryKey.Value = dr[sVal];
                            // Parameters.Add returns the parameter it was given, so thePrimaryKey
                            // still refers to the instance that receives the output.
                            thePrimaryKey = command.Parameters.Add(thePrimaryKey);
                        }
                        else
                        {
                            // Every other column becomes an ordinary input parameter named after
                            // the column.
                            SqlParameter param = new SqlParameter();
                            if (sVal == null)
                            {
                                param.ParameterName = sVal;
                                param.Value = dr[sVal];
                            }
                            else
                            {
                                if (sVal.ToLower() == "true")
                                {
                                    param.ParameterName = sVal;
                                    param.Value = 1;
                                }
                            }
                            if (sVal.ToLower() == "false")
                            {
                                param.ParameterName = sVal;
                                param.Value = 0;
                            }
                            else
                            {
                                param.ParameterName = sVal;
                                param.Value = dr[sVal];
                            }
                            command.Parameters.Add(param);
                        }

                    }
                    // Opened on the first row and kept open for the rest, so later rows only begin
                    // a new transaction on the same connection.
                    if (connection.State != ConnectionState.Open) connection.Open();
                    // One transaction per row, committed before the key is read.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    // The procedure runs here and, for key tables, writes the new key into the
                    // input-output parameter.
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                    // Reads the key the procedure returned; a procedure that sets the key to 57
                    // leaves theOutPut at 57, and with several rows theOutPut ends with the last
                    // row's key. With no key column thePrimaryKey is null, and a DBNull or a key
                    // above 2,147,483,647 cannot become an int; these throw, the empty catch
                    // swallows them, and theOutPut keeps its previous value.
                    try { theOutPut = Convert.ToInt32(thePrimaryKey.Value); }
                    catch { }
                }

            }
            catch (Exception ex)
            {
                // Rolls back the failing row's transaction; rows committed earlier in the loop are
                // not undone.
                if (sqlTran != null) sqlTran.Rollback();
                System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                // This entry also names the procedure and adds the time of day, so failures from
                // Save can be matched to a procedure and ordered within a day.
                errorLog.WriteLine("Creating: " + ex.Message + " " + sql_command + " " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.TimeOfDay.ToString());
                errorLog.Close();
            }
            finally { connection.Close(); }
            // true even when a row failed, so a caller using theOutPut cannot tell from the result
            // whether it was set.
            return true;
        }

        /// <summary>
        /// This method is used to save data into the Database and the data of
        /// information should be the following
        /// TABLE
        /// FIELD 1
        /// FIELD 2
        /// FIELD 3
        /// </summary>
        /// <param name="information">the data to be saved into 
        /// a dataset passed through a datatable</param>
        /// <returns>true; failures are written to the error log</returns>
        public bool Save(DataTable information, TableName whichTable)
        {
            // Stays empty for tables without a case, and the first row's call then fails, ending
            // the method through the catch.
            string sql_command = "";
            // Same table-to-procedure map as the key-returning Save, but no column is treated as
            // an output key.
            switch (whichTable)
            {
                case TableName.Attendant_at_Birth:
                    sql_command = SaveQueries.SaveAttendant_at_Birth.ToString();
                    break;
                // File details are saved through the same procedure in both Save overloads.
                case TableName.FileDetails:
                    sql_command = SaveQueries.SaveFileDetails.ToString();
                    break;
                case TableName.BirthRegistration:
                    sql_command = SaveQueries.SaveBirthRegistration_Extended.ToString();
                    break;
                case TableName.CauseOfDeath:
                    sql_command = SaveQueries.SaveCauseOfDeath.ToString();
                    break;

                case TableName.Cemetery:
                    sql_command = SaveQueries.SaveCemetery.ToString();
                    break;

                case TableName.Coroner:
                    sql_command = SaveQueries.SaveCoroner.ToString();
                    break;

                case TableName.DeathRegistration:
                    sql_command = SaveQueries.Save_DeathRegistration_Extended.ToString();
                    break;

                case TableName.Town_Status:
                    sql_command = SaveQueries.SaveTown_Status.ToString();
                    break;

                case TableName.District:
                    sql_command = SaveQueries.SaveDistrict.ToString();
                    break;

                case TableName.DoctorDetails:
                    sql_command = SaveQueries.SaveDoctorDetails.ToString();
                    break;

                case TableName.Education_Level:
                    sql_command = SaveQueries.SaveEducation_Level.ToString();
                    break;

                case TableName.Father:
                    sql_command = SaveQueries.SaveFather.ToString();
                    break;

                case TableName.Group_UserRights:
                    sql_command = SaveQueries.SaveGroup_UserRights.ToString();
                    break;

                case TableName.Marital_Status:
                    sql_command = SaveQueries.SaveMarital_Status.ToString();
                    break;

                case TableName.Mother:
                    sql_command = SaveQueries.SaveMother.ToString();
                    break;

                case TableName.MotherDetails:
                    sql_command = SaveQueries.SaveMotherDetails.ToString();
                    break;

                case TableName.Nationality:
                    sql_command = SaveQueries.SaveNationality.ToString();
                    break;

                case TableName.Occupation:
                    sql_command = SaveQueries.SaveOccupation.ToString();
                    break;

                case TableName.Place_of_Death:
                    sql_command = SaveQueries.SavePlace_of_Death.ToString();
                    break;

                case TableName.Place_of_Delivery:
                    sql_command = SaveQueries.SavePlace_of_Delivery.ToString();
                    break;

                case TableName.Region:
                    sql_command = SaveQueries.SaveRegion.ToString();
                    break;

                case TableName.Registrar:
                    sql_command = SaveQueries.SaveRegistrar.ToString();
                    break;

                case TableName.Registry:
                    sql_command = SaveQueries.SaveRegistry.ToString();
                    break;

                case TableName.Religion:
                    sql_command = SaveQueries.SaveReligion.ToString();
                    break;

                case TableName.Town:
                    sql_command = SaveQueries.SaveTown.ToString();
                    break;

                case TableName.User:
                    sql_command = SaveQueries.SaveUser.ToString();
                    break;

                case TableName.UserGroup:
                    // Here the user group's key column, if present, is sent as an ordinary input
                    // parameter and nothing is read back.
                    sql_command = SaveQueries.SaveUserGroup.ToString();
                    break;

                case TableName.BirthRegistration_Temp:
                    sql_command = SaveQueries.save_BirthRegistration_Temp.ToString();
                    break;

                case TableName.DeathRegistration_Temp:
                    sql_command = SaveQueries.saveDeathRegistration_Temp.ToString();
                    break;

                case TableName.Relationship:
                    sql_command = SaveQueries.SaveRelationship.ToString();
                    break;

                case TableName.Type_Of_Birth:
                    sql_command = SaveQueries.SaveType_Of_Birth.ToString();
                    break;
            }

            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            // A connection for this call only, closed in finally.
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = new SqlCommand(sql_command, connection);
            // Reassigned per row by BeginTransaction below.
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            // As in the other Save, a single try around all rows: the first failure stops the
            // remaining rows.
            try
            {
                // Column names double as parameter names for each row.
                string[] theValues = new string[information.Columns.Count];

                for (int i = 0; i < information.Columns.Count; i++)
                {
                    theValues[i] = information.Columns[i].ToString();

                }

                // Rows are saved in table order, each with its own call.
                for (int count = 0; count < information.Rows.Count; count++)
                {
                    DataRow dr = information.Rows[count];
                    // Each row starts with an empty parameter list.
                    command.Parameters.Clear();

                    foreach (string sVal in theValues)
                    {
                        SqlParameter param = new SqlParameter();
                        if (sVal == null)
                        {
                            param.ParameterName = sVal;
                            param.Value = dr[sVal];
                        }
                        else
                        {
                            if (sVal.ToLower() == "true")
                            {
                                param.ParameterName = sVal;
                                param.Value = 1;
                            }
                        }
                        if (sVal.ToLower() == "false")
                        {
                            param.ParameterName = sVal;
                            param.Value = 0;
                        }
                        else
                        {
                            param.ParameterName = sVal;
                            param.Value = dr[sVal];
                        }
                        // Every column adds exactly one parameter to the row's call.
                        command.Parameters.Add(param);

                    }
                    // Opened for the first row and reused for every later row.
                    if (connection.State != ConnectionState.Open) connection.Open();
                    // Each row commits separately, so an early failure leaves no partial rows and
                    // a late one leaves the earlier rows saved.
                    sqlTran = connection.BeginTransaction();
                    command.Transaction = sqlTran;
                    // The affected-row count is ignored.
                    command.ExecuteNonQuery();
                    sqlTran.Commit();
                }

            }
            catch (Exception ex)
            {
                if (sqlTran != null) sqlTran.Rollback();
                System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                // Includes the procedure name and time of day, like the other Save.
                errorLog.WriteLine("Creating: " + ex.Message + " " + sql_command + " " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.TimeOfDay.ToString());
                errorLog.Close();
            }
            finally { connection.Close(); }
            // true even if the loop was cut short by an error.
            return true;
        }

        #endregion

        #region Control Procedures
        /// <summary>
        /// Method used to perform Control operations
        /// </summary>
        /// <param name="ControlParams">structure that contain the input params</param>       
        public bool Control(BDParameters ControlParams, ControlQueries whichControl)
        {
            // Windows-authenticated connection to the constructor's server and catalog.
            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            // The ControlQueries member's name is the procedure name; no table mapping is involved
            // here.
            SqlCommand command = new SqlCommand(whichControl.ToString(), connection);
            // Null until BeginTransaction, so the catch skips rollback for failures before that
            // point.
            SqlTransaction sqlTran = null;
            command.CommandType = CommandType.StoredProcedure;
            try
            {

                // Every entry is sent; unlike the delete methods there is no usewildcards filter.
                for (int count = 0; count < ControlParams.Count; count++)
                {
                    object[,] theValues = ControlParams.getArrayItem(count);
                    SqlParameter param = new SqlParameter();
                    // Null values go out without a value, letting the procedure's default apply.
                    if (theValues[0, 1] == null)
                    {
                        param.ParameterName = theValues[0, 0].ToString();

                        param.Value = theValues[0, 1];
                    }
                    else
                    {
                        // Values reading false or true in any case become 0 or 1.
                        if (theValues[0, 1].ToString().ToLower() == "false")
                        {

                            param.ParameterName = theValues[0, 0].ToString();

                            param.Value = 0;
                        }
                        else if (theValues[0, 1].ToString().ToLower() == "true")
                        {

                            param.ParameterName = theValues[0, 0].ToString();

                            param.Value = 1;
                        }
                        else
                        {
                            param.ParameterName = theValues[0, 0].ToString();

                            // Other values pass through as the objects stored in the entry.
                            param.Value = theValues[0, 1];
                        }
                    }
                    command.Parameters.Add(param);
                }
                // Opened after all parameters have been built.
                connection.Open();
                sqlTran = connection.BeginTransaction();
                command.Transaction = sqlTran;
                // No CommandTimeout is set, so the 30-second default applies.
                command.ExecuteNonQuery();
                // Commits the single call's changes together.
                sqlTran.Commit();



            }
            catch (Exception ex)
            {
                // Rolls back when the failure came after the transaction started.
                if (sqlTran != null) sqlTran.Rollback();
                System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                // Control prefix distinguishes these entries in the shared log.
                errorLog.WriteLine("Control: " + ex.Message + " " + DateTime.Now.ToShortDateString());
                errorLog.Close();

            }
            finally { connection.Close(); }

            // true whether or not the control procedure succeeded.
            return true;
        }
        #endregion

        #region Data Retrieval Procedures
        /// <summary>
        /// Method used to retrieve data from the database
        /// </summary>
        /// <param name="theQuery">the name of the stored procedure to run</param>
        /// <param name="parameters">parameters associated with this query</param>
        public System.Data.DataTable Retrieve(string theQuery, BDParameters parameters)
        {
            // Returned as is when the procedure produces no rows, so the caller then gets a table
            // with no columns either.
            System.Data.DataTable returnValue = new System.Data.DataTable();

            string connectionString = "Data Source=" + _Server + ";" +
            "Initial Catalog=" + _Database + ";" + "Trusted_Connection=Yes";
            SqlConnection connection = new SqlConnection(connectionString);
            // theQuery is used directly as the procedure name, without any enumeration mapping.
            SqlCommand command = new SqlCommand(theQuery, connection);
            // 20000 seconds, about five and a half hours, the longest limit in this class.
            command.CommandTimeout = 20000;
            // Assigned by ExecuteReader below; only the first result set is read from it.
            SqlDataReader reader = null;
            command.CommandType = CommandType.StoredProcedure;
            try
            {
                // Reads BDParameters through ArrayListStore, each element an object[,] with the
                // name at [0,0] and the value at [0,1].
                foreach (object[,] theValues in parameters.ArrayListStore)
                {
                    SqlParameter param = new SqlParameter();
                    // A null value is sent without a value, so the procedure's default applies.
                    if (theValues[0, 1] == null)
                    {
                        param.ParameterName = theValues[0, 0].ToString();

                        param.Value = theValues[0, 1];
                    }
                    else
                    {
                        // Text false or true in any case is sent as 0 or 1, as in the write
                        // methods.
                        if (theValues[0, 1].ToString().ToLower() == "false")
                        {

                            param.ParameterName = theValues[0, 0].ToString();

                            param.Value = 0;
                        }
                        else if (theValues[0, 1].ToString().ToLower() == "true")
                        {

                            param.ParameterName = theValues[0, 0].ToString();

                            param.Value = 1;
                        }
                        else
                        {
                            param.ParameterName = theValues[0, 0].ToString();

                            param.Value = theValues[0, 1];
                        }
                    }
                    command.Parameters.Add(param);
                }
                // No transaction is begun, since the read path changes nothing itself.
                connection.Open();
                // CloseConnection ties the connection's lifetime to the reader, and the finally
                // block closes the connection as well.
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                // With no rows, no columns are created, because the columns are built from the
                // first row read.
                if (reader.HasRows)
                {
                    // False until the first row, so the columns are added exactly once.
                    bool busy = false;

                    while (reader.Read())
                    {
                        if (!busy)
                        {

                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // A name already present is not added again; when two fields share
                                // a name, both are written into that one column and the later
                                // field's value is the one kept.
                                if (!returnValue.Columns.Contains(reader.GetName(i)))
                                {
                                    // Columns.Add with only a name creates a string column, so
                                    // every value in the result is text.
                                    returnValue.Columns.Add(reader.GetName(i));
                                }

                            }
                            busy = true;
                        }
                        // NewRow gives a row with the columns built above; it joins the table only
                        // when Rows.Add runs.
                        DataRow insert = returnValue.NewRow();

                        // Fields are copied by name, in reader order.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            Type T = reader[i].GetType();
                            if (T.Equals(DateTime.MinValue))
                            {
                                insert[reader.GetName(i)] = Convert.ToDateTime(reader[i]).ToLongDateString();
                            }
                            else
                            {
                                // Convert.ToString gives the value's text in the current culture,
                                // so dates and decimals follow the machine's regional settings,
                                // and a DBNull becomes an empty string.
                                insert[reader.GetName(i)] = Convert.ToString(reader[i]);
                            }
                        }
                        // Each reader row becomes one row of the returned table.
                        returnValue.Rows.Add(insert);
                    }
                }
            }
            catch (Exception ex)
            {
                // No transaction exists on the read path, so the catch only logs.
                System.IO.StreamWriter errorLog = System.IO.File.AppendText("c:\\BDRError.txt");
                // Dated from DateTime.Today, without a time of day.
                errorLog.WriteLine("Retrieving: " + ex.Message + " " + DateTime.Today.Date.ToShortDateString());
                errorLog.Close();
                // A failure returns a fresh empty table, the same shape as a query that found no
                // rows, so callers cannot tell the two apart from the result.
                return new System.Data.DataTable();
            }
            finally { connection.Close(); }
            // The filled table, with one string column per distinct field name in the first result
            // set.
            return returnValue;
        }
        #endregion
    }
}
