using System;
using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// 
	/// 	Comparer class used for the sorting of server objects
	/// 
	/// </summary>
	/// 
	internal class ServerComparer : IComparer<Server>
	{
		/// <summary>
		/// Compare two server based on their names
		/// </summary>
		/// <param name="x">First server</param>
		/// <param name="y">Second server</param>
		/// <returns>Comparison result</returns>
		public int Compare(Server x, Server y)
		{
			// Ordering uses the current culture string comparison; a null name sorts before any
			// non-null name.
			return string.Compare(x.Name, y.Name);
		}
	}
}
