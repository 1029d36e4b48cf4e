/*
 * Turns user records held in a BDParameters list into DataTable rows and passes them to a data
 * connector to save, update, query and delete them. The constructor builds the column layouts of
 * two instance tables, one for saves and one for updates, each with the same ten columns. create
 * and update fill a single row of their table by matching each column caption against the
 * parameter list, then hand the whole table to the connector. TaggedDelete first reads the user
 * row through retrieve, sets its Deleted column and sends the row back, while PhysicalDelete sends
 * only the User_ID key.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataEnumerations;


namespace UserObject
{
    public class UserData : MarshalByRefObject, DataEnumerations.CommonInterfaces.IUser, DataEnumerations.CommonFunctionsInterface
    {
        
       //Atributos Locales
        private DataTable localSaveTable = new DataTable();
		private DataTable localUpdateTable = new DataTable();
		
        
        /// <summary>
        /// Both layouts must exist before create or update run; with no columns their loops would
        /// do nothing and an empty row would be sent.
        /// </summary>
        public UserData()
        {
            makeMySaveTable();
			makeMyUpdateTable();
        }
       

        /// <summary>
        /// Guarda en la Base de datos el registro actual
        /// </summary>
        /// <returns>verdadero si tuvo exito, falso si ocurrio algun error</returns>
        public bool create(BDParameters BDParameterList)
        {
            // NewRow gives a detached row that follows the table's columns, so clearing the
            // existing rows afterwards does not affect it.
            DataRow newRow = localSaveTable.NewRow();
            localSaveTable.Rows.Clear(); //se limpia
            int i;
            i = 0;
            // Each column caption is the enum member's name, and it is also the key used to look
            // up the value in the parameter list.
            while (i < localSaveTable.Columns.Count)
            {
                // A lookup that throws for one column is ignored; that column stays DBNull and the
                // loop moves to the next one.
                try
                {
                    newRow[localSaveTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localSaveTable.Columns[i].Caption);
                }
                catch
                {
                }
                ++i;
            } // end while
            localSaveTable.Rows.Add(newRow);
            Connector.DataConnector con = new Connector.DataConnector();
            con.Save(localSaveTable, Connector.TableName.User);
            // The result is true whenever Save returns; any error from Save reaches the caller as
            // an exception instead.
            return true;
        }

       
        /// <summary>
        /// Crea una tabla local con todos los campos posibles a retornar y sus tipos
        /// </summary>
        /// <returns>Tabla con el formato listo</returns>
        public DataTable generateTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add(DataQueries.UserParams.EntryTime.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.Deleted.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.password.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.description.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.privileges.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.Preferences.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.Mail.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.Type.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.User_ID.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.Username.ToString(), typeof(object));
			table.Columns.Add(DataQueries.UserParams.Active.ToString(), typeof(object));
            return table;
        }
        
        /// <summary>
        /// Returns true without creating a connector.
        /// </summary>
        public bool testConnection()
        {
            return true;
        }
		//Configura la tabla local para los Save
        public bool makeMySaveTable()
        {
            // Columns.Clear lets this run again without a duplicate-name exception from DataTable;
            // if an Add throws, false is returned and the table keeps only the columns added
            // before it.
            try
            {
				localSaveTable.Columns.Clear();
                localSaveTable.Columns.Add(DataQueries.UserParams.EntryTime.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.Deleted.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.password.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.description.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.privileges.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.Preferences.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.Mail.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.Type.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.Username.ToString(), typeof(object));
				localSaveTable.Columns.Add(DataQueries.UserParams.User_ID.ToString(), typeof(object));
                return true;
            }
            catch
            {
                return false;   
            }
        }
		//Configura la tabla local para los Update
        public bool makeMyUpdateTable()
        {
            try
            {
				localUpdateTable.Columns.Clear();
                localUpdateTable.Columns.Add(DataQueries.UserParams.EntryTime.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.Deleted.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.password.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.description.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.privileges.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.Preferences.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.Mail.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.Type.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.Username.ToString(), typeof(object));
				localUpdateTable.Columns.Add(DataQueries.UserParams.User_ID.ToString(), typeof(object));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo que ejecuta los querys de busqueda en el connector
        /// </summary>
        public DataTable retrieve(DataQueries.Queries theQuery, DataQueries.UserParams theParam, Object theParamValue)
        {
            DataTable answer=new DataTable();
            BDParameters parameterList=new BDParameters();
            Connector.DataConnector con = new Connector.DataConnector();
            parameterList.AddParameter(theParam, theParamValue);
            answer = con.Retrieve(theQuery.ToString(),parameterList);
            return answer;
        }

              
        /// <summary>
        /// Valida la lista
        /// </summary>
        /// <param name="theParameterlist">BDParameters con los campos</param>
        public bool validate(BDParameters theParameterlist)
        {
            // Accepts every list without checking any field.
            return true;
           
        }

        /// <summary>
        /// Valida la tabla
        /// </summary>
        /// <param name="theTable">tabla con los campos</param>
        public bool validate(DataTable theTable)
        {
            // Accepts every table without checking any column.
            return true;
        }

        /// <summary>
        /// Método que ejecuta una operación de busqueda estándar
        /// a razon de los parámetros necesitados para un objeto en particular
        /// </summary>
        /// <param name="parameterList">BDParameters con los campos</param>
        /// <returns>Tabla con los resultados</returns>
        public DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList)
        {
            DataTable answer = new DataTable();
            Connector.DataConnector con = new Connector.DataConnector();
            answer = con.Retrieve(theQuery.ToString(), parameterList);
            return answer;
        }

        /// <summary>
        /// The key goes in under the User_ID name as a string, through addSingleParameter rather
        /// than the enum-based AddParameter used elsewhere.
        /// </summary>
        public bool PhysicalDelete(object User_ID)
        {
            Connector.DataConnector con = new Connector.DataConnector();
            BDParameters delete = new BDParameters();
            delete.addSingleParameter(DataQueries.UserParams.User_ID.ToString(), User_ID);
            con.PhysicalDelete(delete, Connector.TableName.User);
            return true;
        }

        /// <summary>
        /// Example: for a key with no matching user, retrieve returns zero rows, the method returns
        /// false and the connector is never called.
        /// </summary>
        public bool TaggedDelete(object key)
        {
            BDParameters parameterList = new BDParameters();
            parameterList.AddParameter(DataQueries.UserParams.User_ID, key);
            DataTable delete = this.retrieve(DataQueries.Queries.SelectUser, parameterList);
            DataRow rowToDelete;
            if (delete.Rows.Count > 0)
            {
                // Only the first returned row is marked; any further rows stay as they are in the
                // table that is sent.
                rowToDelete = delete.Rows[0];
            }
            else
            {
                return false;
            }
			// DataTable.Columns.Remove throws ArgumentException when the table has no column by
			// this name.
			delete.Columns.Remove("Entry_date");
            rowToDelete.BeginEdit();
            rowToDelete[DataQueries.UserParams.Deleted.ToString()] = true;
            rowToDelete.EndEdit();
            // AcceptChanges makes the new Deleted value the row's current and original value and
            // leaves the row Unchanged.
            delete.AcceptChanges();
            // The same list that already holds the User_ID key now also carries the edited
            // single-row table for the connector.
            parameterList.addSingleRowTable(delete);
            Connector.DataConnector con = new Connector.DataConnector();
            con.TaggedDelete(parameterList, Connector.TableName.User);
            return true;
        }

              
        //Guarda en la base de datos los datos
        public bool update(BDParameters BDParameterList)
        {
            // Rows are cleared before NewRow here, the reverse of create; both orders work because
            // the new row is detached until Rows.Add.
            localUpdateTable.Rows.Clear();
            DataRow newRow=localUpdateTable.NewRow();
            int i;
            i = 0;
            while (i < localUpdateTable.Columns.Count)
            {
                try
                {
                    newRow[localUpdateTable.Columns[i].Caption] = BDParameterList.getParameterValueString(localUpdateTable.Columns[i].Caption);
                }
                catch
                {
                }
                ++i;
            } // end while
            localUpdateTable.Rows.Add(newRow);

            Connector.DataConnector con = new Connector.DataConnector();
            // Like create, the result is true once Update returns, whatever the connector does
            // with the row.
            con.Update(localUpdateTable, Connector.TableName.User);
            return true;
        }
    }
}
