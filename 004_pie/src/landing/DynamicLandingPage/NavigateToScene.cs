/*
 * A landing-page action that opens a named scene, whose availability depends on the state behind
 * that scene: shop, code redemption, tournaments or trade. Init registers it as a mediator with
 * the command center and works out availability once, and Close removes that registration. After
 * that, the listed signals re-run the matching check, and each check bumps the version.
 * CreateCommand sends device-ID or client-auth accounts to an account-upgrade prompt instead of
 * navigating.
 */
using solnerex.core.commands;
using JsonFx.Json;
using System;
using System.Collections;
using UnityEngine;

namespace landing.DynamicLandingPage
{
	public class NavigateToScene : Action, IMediator
	{
		[JsonName("scene")]
		public string scene;

		/// <summary>
		/// This keeps the C# default of false for any scene other than the four that the checks
		/// handle.
		/// </summary>
		private bool isAvailable;

		private ulong version;

		public override bool Available
		{
			get
			{
				return isAvailable;
			}
		}

		public override void Init()
		{
			CommandCenter commandCenter = GameManagers.Get().GetManager<CommandCenter>();
			commandCenter.RegisterMediator(this);

			// Each check does nothing unless the scene matches its own name, so at most one of
			// them sets availability.
			CheckCodesStatus();
			CheckShopStatus();
			CheckTournamentStatus();
			CheckTradeStatus();
		}

		public override void Close()
		{
			CommandCenter commandCenter = GameManagers.Get().GetManager<CommandCenter>();
			commandCenter.RemoveMediator(this);
		}

		public override Command CreateCommand()
		{
			UserModel user = GameManagers.Get().GetManager<SOLNEREXDataManager>().Get("user") as UserModel;
			if (user.isDeviceIDAccount || user.isInClientAuth)
			{
				return new UpgradeAccountPromptCommand(false);
			}

			return new ExecuteEnumerator(navigate());
		}

		IEnumerator navigate()
		{
			// A custom analytics event is logged first. For ProfileScreen, the quests tab is
			// selected before the gated scene change, and only that scene change is yielded on.
			GameManagers.GetMgr<KontagentManager>().LogKontagentMessage(new KontagentCustomEvent(this.scene, "LandingPage", "GoToScene", string.Empty));

			if (this.scene == "ProfileScreen")
			{
				CommandUtil.Execute(new ProfileTabSelectionCommand(ProfileTabSubwindow.quests));
			}

			yield return CommandUtil.Execute(new PieGatedGotoScene(this.scene));
		}

		void CheckCodesStatus()
		{
			if (scene == "ShopCodeRedemption")
			{
				SOLNEREXDataManager dataManager = GameManagers.Get().GetManager<SOLNEREXDataManager>();
				ShopStateModel shopState = dataManager.Get("ShopStateModel") as ShopStateModel;
				// Code redemption needs the shop enabled and redemption both shown and enabled; if
				// any one of these fails, it is unavailable.
				if (!shopState.shopEnabled || shopState.codeRedemptionHidden || !shopState.codeRedemptionEnabled)
				{
					this.isAvailable = false;
				}
				else
				{
					this.isAvailable = true;
				}
				// The counter is bumped on every re-check, even when the result is the same, so
				// Version changes each time availability is recomputed.
				++version;
			}
		}

		void CheckShopStatus()
		{
			if (scene == "Shop")
			{
				SOLNEREXDataManager dataManager = GameManagers.Get().GetManager<SOLNEREXDataManager>();
				ShopStateModel shopState = dataManager.Get("ShopStateModel") as ShopStateModel;
				this.isAvailable = shopState.shopEnabled;
				++version;
			}
		}

		void CheckTournamentStatus()
		{
			if (scene == "Tournament")
			{
				SOLNEREXDataManager dataManager = GameManagers.Get().GetManager<SOLNEREXDataManager>();
				TournamentStateModel tournamentmodel = dataManager.Get("TournamentStateModel") as TournamentStateModel;
				this.isAvailable = tournamentmodel.tournamentsEnabled;
				++version;
			}
		}

		void CheckTradeStatus()
		{
			if (scene == "Trade")
			{
				SOLNEREXDataManager dataManager = GameManagers.Get ().GetManager<SOLNEREXDataManager> ();
				PieUserModel user = dataManager.Get ("user") as PieUserModel;
				TradeStateModel tradeState = dataManager.Get ("trade") as TradeStateModel;

				// Trade needs both the global trade flag and this user's CanTrade permission.
				this.isAvailable = tradeState.tradeEnabled && user.userFlags.CanTrade;
				++version;
			}
		}

		public string[] ListSignals()
		{
			return new string[]{
				"SHOPENABLEDUPDATED",
				"TOURNAMENTENABLEDUPDATED",
				"TradePermissionsUpdated",
				"REDEEMCODES_UPDATED"
			};
		}

		/// <summary>
		/// Signals that are not listed are ignored, and a listed signal only changes availability
		/// when the scene matches its check.
		/// </summary>
		public void HandleSignal(string signalName, object payload)
		{
			switch (signalName)
			{
			case "REDEEMCODES_UPDATED":
				{
					CheckCodesStatus();
					break;
				}
			case "SHOPENABLEDUPDATED":
				{
					CheckShopStatus();
					break;
				}
			case "TOURNAMENTENABLEDUPDATED":
				{
					CheckTournamentStatus();
					break;
				}
			case "TradePermissionsUpdated":
				{
					CheckTradeStatus();
					break;
				}
			}
		}

		public override ulong Version
		{
			get { return version; }
		}

	}
}
