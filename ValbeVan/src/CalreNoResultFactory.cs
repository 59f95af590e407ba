/*
 * Turns a license-service JSON reply into an ICalreNoResult. Parse chooses the type from
 * response_code: a code starting with "2" gives a CalreNoResult with every field read, and any
 * other code gives a CalreNoError. Text that is not valid JSON gives a CalreNoError with code 599.
 * The class also holds the four fields that both result types inherit from it.
 */
using System.Text.Json;

namespace ValbeVan
{
	public class CalreNoResultFactory : ICalreNoResult
    {

		public bool ErrorOccurred { get; set; }
        public string ResponseCode { get; set; }
        public string Request { get; set; }
        public string Action { get; set; }

		public static ICalreNoResult Parse(string json)
		{
			JsonElement responseObj;
			try 
			{
				JsonDocument doc = JsonDocument.Parse(json);
				responseObj = doc.RootElement;
			} catch
			{
				return new CalreNoError() { ResponseCode = "599", Request = "", Action = "Contact support.", Error = "Internal error occurred.", ErrorOccurred=true};
			}

			// A missing response_code reads as "", which does not start with "2", so it takes the
			// error branch; "200" succeeds and "404" fails.
			switch (responseObj.GetSafeJsonString("response_code").StartsWith("2"))
			{
				case true:
					return new CalreNoResult()
					{ 
						ResponseCode = responseObj.GetSafeJsonString("response_code"), 
						Request = responseObj.GetSafeJsonString("request"), 
						IsValidated = responseObj.GetSafeJsonBool("is_validated"), 
						Action = responseObj.GetSafeJsonString("action"), 
						Error = responseObj.GetSafeJsonString("error"), 
						ErrorOccurred = false, 
						Total = responseObj.GetSafeJsonInt("total"), 
						CreateDate = responseObj.GetSafeJsonDateTime("create_date"), 
						DealStage = responseObj.GetSafeJsonString("deal_stage"), 
						SubscriptionID = responseObj.GetSafeJsonString("subscription_id"), 
						PipelineID = responseObj.GetSafeJsonString("pipeline_id"), 
						AccountCode = responseObj.GetSafeJsonString("account_code"), 
						PlanCode = responseObj.GetSafeJsonString("plan_code"), 
						TenantID = responseObj.GetSafeJsonString("tenant_id")
					};
				// An error reply keeps only the shared fields and the error text; the success-only
				// fields are not read.
				default:
					return new CalreNoError() 
					{ 
						ResponseCode = responseObj.GetSafeJsonString("response_code"), 
						Request = responseObj.GetSafeJsonString("request"), 
						Action = responseObj.GetSafeJsonString("action"), 
						Error = responseObj.GetSafeJsonString("error"), 
						ErrorOccurred = true
					};
			}

        }

    }
}
