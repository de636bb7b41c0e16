/*
 * A serializable PowerPoint UOffice that adds no members of its own.
 */
using System;

namespace WELTERIX
{

	namespace Powe
	{

		// Class UStud


		[Serializable]
		public class UStud: UOffice
		{
			public UStud()
			{
			}
		}


	}

}
