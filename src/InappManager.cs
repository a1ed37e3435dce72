using UnityEngine;

/// <summary>
/// Coin packs: each Buy button's flag asks the billing service for its pack, and only a paid
/// answer adds the coins.
/// </summary>
public class InappManager : MonoBehaviour
{
	public static bool buy_1000_coin;
	public static bool buy_2000_coin;
	public static bool buy_4000_coin;

	void Update()
	{
		if (buy_1000_coin)
		{
			buy_1000_coin = false;
			Buy("coins_1000", 1000);
		}
		if (buy_2000_coin)
		{
			buy_2000_coin = false;
			Buy("coins_2000", 2000);
		}
		if (buy_4000_coin)
		{
			buy_4000_coin = false;
			Buy("coins_4000", 4000);
		}
	}

	void Buy(string product, int coins)
	{
		if (BillingService.Purchase(product))
		{
			LockUnlockManager.Set_coin_value(LockUnlockManager.Get_coin_value() + coins);
		}
	}
}
