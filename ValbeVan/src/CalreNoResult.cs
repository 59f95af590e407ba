/*
 * Successful license-service response: the shared result fields plus the validation flag, error
 * text, count, creation time and subscription, deal, plan and tenant details that Parse fills in.
 */
using System;

namespace ValbeVan
{
	public class CalreNoResult : CalreNoResultFactory
	{
		public bool IsValidated { get; set; }
		public string Error { get; set; }

		public int Total { get; set; }
		public DateTime CreateDate { get; set; }
		public string DealStage { get; set; }
		public string SubscriptionID { get; set; }
		public string PipelineID { get; set; }
		public string AccountCode { get; set; }
		public string PlanCode { get; set; }
		public string TenantID { get; set; }
	}
}
