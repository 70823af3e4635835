namespace pie.code.pie.shopCodeRedemption
{
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// The codes the user entered, as the redemption list shows them.
	/// </summary>
	public class CodeRedemptionListDataSource : MonoBehaviour
	{
		public readonly List<RedeemableCode> Codes = new List<RedeemableCode>();

		public bool DisplayingValidCode
		{
			get { return Codes.Exists(code => code.CurrentStatus == RedeemableCode.Status.Valid); }
		}
	}
}
