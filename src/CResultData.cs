/*
 * Holds result values in the untyped cDatas ArrayList, which stays null until it is assigned.
 */
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;

namespace Inspect_Model
{
	public class CResultData
	{
		public ArrayList cDatas
		{
			get;
			set;
		}

		public CResultData()
		{
		}
	}
}
