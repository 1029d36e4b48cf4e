/*
 * Declares int-backed enums that name tables and groups of save, update, physical delete, tagged
 * delete and control queries. No member sets its value explicitly, so each takes its position in
 * the list, starting at zero.
 */
namespace Connector
{
	#region Enumerators(Queries)
	/// <summary>
	/// AppDetails is 0 and BirthRegistration is 5. Inserting a member anywhere but the end shifts
	/// every later value, which changes the meaning of any number already stored or cast from this
	/// enum.
	/// </summary>
	public enum TableName : int
	{
		AppDetails,FileDetails,File_History,FileTracking,Attendant_at_Birth,BirthRegistration,
		Cemetery,Coroner,CauseOfDeath,DeathRegistration,District,DoctorDetails,
		Education_Level,Father,Group_UserRights,Marital_Status,Mother,MotherDetails,
		Nationality,Occupation,Place_of_Death,Place_of_Delivery,Region,
		Registrar,Registry,Religion,Town,User,UserGroup,BirthRegistration_Temp,
		DeathRegistration_Temp,Type_Of_Birth,Relationship, Town_Status
	};
	/// <summary>
	/// SaveQueries.SaveAttendant_at_Birth is 1, while the same name in UpdateQueries is 8. Members
	/// that share a name across these enums are different types with different values, so
	/// converting from one enum to another through int lands on a different member.
	/// </summary>
	public enum SaveQueries : int 
	{ 
		SaveFileDetails,SaveAttendant_at_Birth,SaveBirthRegistration_Extended,SaveCauseOfDeath,SaveCemetery,
		SaveCoroner,Save_DeathRegistration_Extended,SaveDistrict,SaveDoctorDetails,SaveEducation_Level,
		SaveFather,SaveGroup_UserRights,SaveMarital_Status,SaveMother,SaveMotherDetails,
		SaveNationality,SaveOccupation,SavePlace_of_Death,SavePlace_of_Delivery,SaveRegistrar,
		SaveReligion,SaveRegistry,SaveRegion,SaveTown,SaveUser,SaveUserGroup,save_BirthRegistration_Temp,
		saveDeathRegistration_Temp,SaveRelationship,SaveType_Of_Birth, SaveTown_Status
	};
	/// <summary>
	/// The first seven members, 0 to 6, have update_ names; the rest reuse Save names at their own
	/// positions, so Save_BirthRegistration_Extended is 7 here.
	/// </summary>
	public enum UpdateQueries : int 
	{
		update_DepartmentReceive,update_DepartmentSend,update_FileDetails_Send_From_Store,
		update_FileDetails_Receive_To_Store,update_FileTracking_Receive,update_FileTracking_Send,
		update_FileTracking,Save_BirthRegistration_Extended,SaveAttendant_at_Birth,
		SaveCauseOfDeath,SaveCemetery,SaveCoroner,
		Save_DeathRegistration_Extended,SaveDistrict,SaveDoctorDetails,SaveEducation_Level,SaveFather,
		SaveGroup_UserRights,SaveMarital_Status,SaveMother,SaveMotherDetails,SaveNationality,
		SaveOccupation,SavePlace_of_Death,SavePlace_of_Delivery,SaveRegistrar,SaveReligion,
		SaveRegion,SaveRegistry,SaveTown,SaveUser,SaveUserGroup,saveUserRights,
		save_BirthRegistration_Temp,saveDeathRegistration_Temp,SaveRelationship,SaveType_Of_Birth, SaveTown_Status
	};
	/// <summary>
	/// 33 members with values 0 to 32; DeleteFileDetails is the last, at 32.
	/// </summary>
	public enum PhysicalDeleteQueries : int
	{
		DeleteAttendant_at_Birth,DeleteBirthRegistration,DeleteCauseOfDeath,DeleteCemetery,DeleteCoroner,
		DeleteDeathRegistration,DeleteDeathRegistration_CauseOfDeath,DeleteDistrict,DeleteDoctorDetails,DeleteEducation_Level,
		DeleteFather,DeleteGroup_UserRights,DeleteMarital_Status,DeleteMother,DeleteMotherDetails,DeleteNationality,
		DeleteOccupation,DeletePlace_of_Death,DeletePlace_of_Delivery,
		DeleteRegion, DeleteRegistrar,DeleteRegistry,DeleteReligion,DeleteTown,DeleteUser,DeleteUserGroup,DeleteUserRights,
		DeleteRelationship,DeleteType_Of_Birth, DeleteBirthRegistration_Temp, DeleteDeathRegistration_Temp, DeleteTown_Status, DeleteFileDetails
	};
	/// <summary>
	/// Reuses Save names with their own numbering: Save_BirthRegistration_Extended is 0 here but 7
	/// in UpdateQueries.
	/// </summary>
	public enum TaggedDeleteQueries : int
	{
		Save_BirthRegistration_Extended,SaveAttendant_at_Birth,
		SaveBirthRegistration,SaveCauseOfDeath,SaveCemetery,SaveCoroner,
		SaveDeathRegistration,SaveDistrict,SaveDoctorDetails,SaveEducation_Level,
		SaveFather,SaveGroup_UserRights,SaveMarital_Status,SaveMother,SaveMotherDetails,
		SaveNationality,SaveOccupation,SavePlace_of_Death,SavePlace_of_Delivery,SaveRegistrar,
		SaveReligion,SaveRegion,SaveRegistry,SaveTown,SaveUser,SaveUserGroup,saveUserRights,
		SaveRelationship,SaveType_Of_Birth,save_BirthRegistration_Temp,saveDeathRegistration_Temp,
		saveTown_Status,SaveFileDetails
	};
	/// <summary>
	/// Two members, valued 0 and 1.
	/// </summary>
	public enum ControlQueries : int
	{
		Copy_BirthRegistration_To_Permanent,Copy_DeathRegistration_To_Permanent
	};
	#endregion
}
