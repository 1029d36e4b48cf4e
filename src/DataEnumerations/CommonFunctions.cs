using System;
using System.Data;


//interface declarations
namespace DataEnumerations
{
	//This interface must be implemented by all classes who perform CRUD database functions
	public interface CommonFunctionsInterface
	{
		DataTable generateTable();
		bool makeMyUpdateTable();
		bool update(BDParameters BDParameterList);
		bool makeMySaveTable();

		/// <summary>
		/// Queries are chosen by enum value. DistrictData and FileDetailsData send that value's
		/// name as the query text.
		/// </summary>
		DataTable retrieve(DataQueries.Queries theQuery, BDParameters parameterList);

		bool PhysicalDelete(Object key);
		bool TaggedDelete(Object key);
		bool validate(DataTable table);
		bool validate(BDParameters BDParameterList);
	}

}
