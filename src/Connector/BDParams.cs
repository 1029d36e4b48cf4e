/*
 * Builds the parameter list for a birth registration command. AddBRegParams empties the command's
 * collection, then adds typed SqlParameter objects in three groups: the registration record, the
 * mother's fields (M_ prefix) and the father's fields (F_ prefix). It ends with one InputOutput
 * parameter. Every parameter starts with a null Value and no source column, so the caller fills in
 * the values and runs the command afterwards. The same command can be passed in again, because the
 * collection is cleared on each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Connector
{
	/// <summary>
	/// Holds no fields or state. The method works only on the command it is given, so one instance
	/// can serve any number of commands.
	/// </summary>
	public class BDParams
	{
		#region Birth Registration SPs
		/// <summary>
		/// Takes the command by ref but never reassigns it; every change goes to
		/// objCommand.Parameters. A null command throws NullReferenceException at the first
		/// statement. CommandText and CommandType are left as the caller set them.
		/// </summary>
		public void AddBRegParams(ref SqlCommand objCommand)
		{
			// Clearing first keeps the set exact. Without it, a second call on the same command
			// would append another full set with the same names, and parameters left from an
			// earlier use would stay.
			objCommand.Parameters.Clear();
			// The 13-argument constructor takes, in order: name, type, size, direction, precision,
			// scale, source column, row version, null mapping, value, then three XML schema names.
			// BigInt uses size 8 bytes and precision 19 digits, which covers the whole long range.
			// Value starts as null, which is not the same as DBNull.Value, so a caller that wants
			// SQL NULL must set DBNull.Value.
			objCommand.Parameters.Add(new SqlParameter("BirthRegistration_ID", SqlDbType.BigInt, 8, ParameterDirection.Input, 19, 0, null, DataRowVersion.Current, false, null, "",  "", ""));	
			objCommand.Parameters.Add(new SqlParameter("Mother_ID", SqlDbType.BigInt, 8, ParameterDirection.Input, 19, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Father_ID", SqlDbType.BigInt, 8, ParameterDirection.Input, 19, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// For VarChar the size is a length limit, and SqlClient cuts longer input strings
			// instead of failing. An EntryNo of 60 characters is therefore sent as its first 50.
			objCommand.Parameters.Add(new SqlParameter("EntryNo", SqlDbType.VarChar, 50, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
            objCommand.Parameters.Add(new SqlParameter("Registry_Code", SqlDbType.VarChar, 50, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "", "", ""));
            objCommand.Parameters.Add(new SqlParameter("Serial_Number", SqlDbType.VarChar, 50, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "", "", ""));

			objCommand.Parameters.Add(new SqlParameter("First_Name", SqlDbType.VarChar, 80, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Middle_Name", SqlDbType.VarChar, 80, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Last_Name", SqlDbType.VarChar, 80, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
	
			objCommand.Parameters.Add(new SqlParameter("Gender", SqlDbType.VarChar, 50, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// DateTime gets precision 23 and scale 3, matching SQL Server datetime with
			// milliseconds to three places. A .NET DateTime earlier than the datetime minimum is
			// rejected when the command runs.
			objCommand.Parameters.Add(new SqlParameter("Date_of_Birth", SqlDbType.DateTime, 8, ParameterDirection.Input, 23, 3, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Type_of_Birth", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Place_of_Delivery", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Attendant_At_Birth", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Name_of_Delivery_location", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// Only 10 characters fit here, so a 12-character house number loses its last 2
			// characters.
			objCommand.Parameters.Add(new SqlParameter("Houseno_of_Delivery_location", SqlDbType.VarChar, 10, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Street_of_Delivery_location", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Town_of_Delivery_location", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("District_of_Delivery_location", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Region_of_Delivery_location", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));

			objCommand.Parameters.Add(new SqlParameter("Informant_Name", SqlDbType.VarChar, 150, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Informant_Relationship", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Informant_ResidentialAddress", SqlDbType.VarChar, 200, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Registrar_Name", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Date_of_Registration", SqlDbType.DateTime, 8, ParameterDirection.Input, 23, 3, null, DataRowVersion.Current, false, null, "",  "", ""));

			// Margin and Remark allow 1000 characters each, the largest VarChar sizes in the list.
			objCommand.Parameters.Add(new SqlParameter("Margin", SqlDbType.VarChar, 1000, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("Remark", SqlDbType.VarChar, 1000, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));

			objCommand.Parameters.Add(new SqlParameter("Entry_User", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// Bit with size 1: true is sent as 1 and false as 0.
			objCommand.Parameters.Add(new SqlParameter("Deleted", SqlDbType.Bit, 1, ParameterDirection.Input, 1, 0, null, DataRowVersion.Current, false, null, "",  "", ""));

			// The M_ group starts here and carries its own M_Mother_ID next to the Mother_ID added
			// above. These are separate parameters, and the caller sets each one.
			objCommand.Parameters.Add(new SqlParameter("M_Mother_ID", SqlDbType.BigInt, 8, ParameterDirection.Input, 19, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_First_Name", SqlDbType.VarChar, 80, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Middle_Name", SqlDbType.VarChar, 80, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Last_Name", SqlDbType.VarChar, 80, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Nationality", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// SmallInt (size 2, precision 5) holds -32768 to 32767. An Int32 value outside that
			// range is rejected when the command runs; it is not clipped.
			objCommand.Parameters.Add(new SqlParameter("M_AGE", SqlDbType.SmallInt, 2, ParameterDirection.Input, 5, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Education_level", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Occupation", SqlDbType.VarChar, 255, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_MotherDetails_ID", SqlDbType.BigInt, 8, ParameterDirection.Input, 19, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Residence_HouseNo", SqlDbType.VarChar, 10, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Residence_Street", SqlDbType.VarChar, 50, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Residence_Town_Village", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Residence_District", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Residence_Region", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// The three child counts and M_Live_Birth_Order are SmallInt like M_AGE, so they share
			// the same range.
			objCommand.Parameters.Add(new SqlParameter("M_Total_Number_of_Childern_Born", SqlDbType.SmallInt, 2, ParameterDirection.Input, 5, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("M_Total_Now_Living", SqlDbType.SmallInt, 2, ParameterDirection.Input, 5, 0, null, DataRowVersion.Current, false, null, "",  "", ""));	
			objCommand.Parameters.Add(new SqlParameter("M_Total_Now_Dead", SqlDbType.SmallInt, 2, ParameterDirection.Input, 5, 0, null, DataRowVersion.Current, false, null, "",  "", ""));	
			objCommand.Parameters.Add(new SqlParameter("M_Live_Birth_Order", SqlDbType.SmallInt, 2, ParameterDirection.Input, 5, 0, null, DataRowVersion.Current, false, null, "",  "", ""));	

			// The F_ group follows the same pattern as the mother group, but its name fields allow
			// 100 characters against the mother's 80.
			objCommand.Parameters.Add(new SqlParameter("F_Father_ID", SqlDbType.BigInt, 8, ParameterDirection.Input, 19, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("F_First_Name", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("F_Middle_Name", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("F_Last_Name", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));	
			objCommand.Parameters.Add(new SqlParameter("F_AGE", SqlDbType.SmallInt, 2, ParameterDirection.Input, 5, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// F_Education_level allows 10 characters while M_Education_level allows 100. The same
			// 40-character text is sent whole for the mother and cut to 10 for the father.
			objCommand.Parameters.Add(new SqlParameter("F_Education_level", SqlDbType.VarChar, 10, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("F_Occupation", SqlDbType.VarChar, 250, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("F_Nationality", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			objCommand.Parameters.Add(new SqlParameter("F_Religion", SqlDbType.VarChar, 100, ParameterDirection.Input, 0, 0, null, DataRowVersion.Current, false, null, "",  "", ""));
			// F_In_Gainful_Employment is SmallInt rather than Bit, so any value in the SmallInt
			// range is passed through as given.
			objCommand.Parameters.Add(new SqlParameter("F_In_Gainful_Employment", SqlDbType.SmallInt, 2, ParameterDirection.Input, 5, 0, null, DataRowVersion.Current, false, null, "",  "", ""));

			// This is the only parameter that is not input only. As InputOutput it sends its Value
			// in, which is the null it starts with unless the caller sets one. After execution it
			// holds whatever the procedure writes back, and the caller reads that from the
			// collection.
			objCommand.Parameters.Add(new SqlParameter("O_BirthRegistration_ID", SqlDbType.BigInt, 8, ParameterDirection.InputOutput, 19, 0, null, DataRowVersion.Current, false, null, "",  "", ""));	
		}
		#endregion
	}
}
