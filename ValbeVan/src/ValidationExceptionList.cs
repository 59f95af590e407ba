/*
 * Collects findings. One Create turns every row of a query result into a ValidationException,
 * keeping row order. The other Create returns an empty list for callers to fill.
 */
using System.Collections.Generic;
using System.Data;

namespace ValbeVan
{
	public class ValidationExceptionList : List<ValidationException>
	{
		private ValidationExceptionList() { }

		public static ValidationExceptionList Create(DataTable dt)
		{
			ValidationExceptionList valErrors = new ValidationExceptionList();

			foreach (DataRow dr in dt.Rows)
			{
				ValidationException valEx = ValidationException.Create(dr);
				valErrors.Add(valEx);
			}
			return valErrors;
		}

		public static ValidationExceptionList Create()
		{
			return new ValidationExceptionList();
		}
	}
}
