/*
 * Keeps the game's unlock flags, store values, counters and three numbered series of achievement
 * values in Unity's PlayerPrefs, through pairs of static get and set methods. Each pair is bound
 * to one fixed string key. Nothing is cached: every getter reads PlayerPrefs directly and every
 * setter writes straight to it, so the stored keys are the only shared state and any caller sees
 * the latest write. Getters return 0 for a key that has never been written, so a fresh install
 * reads every value here as 0. Setters store any int unchanged, and each writes exactly one key,
 * so callers must keep related values in step themselves. None of these methods calls
 * PlayerPrefs.Save, so writes reach disk whenever Unity saves preferences, for example on a normal
 * quit.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but every storage member is static, so callers use
/// LockUnlockManager.Get_... and Set_... without an instance or a scene object. Saved data is found
/// only by its exact key string, so editing a key below makes values saved under the old key
/// unreachable, because nothing here copies them across.
/// </summary>
public class LockUnlockManager : MonoBehaviour {
	// Use this for initialization
	void Start () {
				                                                                              
      
	}
	
	// Update is called once per frame
	void Update () {


	}


	/// <summary>
	/// Returns the int stored under the mode_unlock2 key, or 0 if it was never set. For example,
	/// after Set_mode_unlock2(1) this returns 1.
	/// </summary>
	public static int Get_mode_unlock2()
	{
		return PlayerPrefs.GetInt("bouncing_ball_mode_unlock2");
		
	}
	
	
	/// <summary>
	/// Overwrites the key with m2 as given. Writing 0 makes the value indistinguishable from a key
	/// that was never set.
	/// </summary>
	public static void Set_mode_unlock2(int m2)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_mode_unlock2", m2);
	}

	/// <summary>
	/// Same pattern as mode_unlock2, but on its own key. The three mode keys are independent, so
	/// setting one never changes another.
	/// </summary>
	public static int Get_mode_unlock3()
	{
		return PlayerPrefs.GetInt("bouncing_ball_mode_unlock3");
		
	}
	
	
	public static void Set_mode_unlock3(int m3)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_mode_unlock3", m3);
	}

	
	/// <summary>
	/// Fourth mode key, read the same way and defaulting to 0.
	/// </summary>
	public static int Get_mode_unlock4()
	{
		return PlayerPrefs.GetInt("bouncing_ball_mode_unlock4");
		
	}
	
	
	public static void Set_mode_unlock4(int m4)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_mode_unlock4", m4);
	}




	
	/// <summary>
	/// Despite the method name, this reads the key ending in playing_firsttime. It returns 0 both
	/// when the key is unset and when 0 was written, so a caller that needs to tell those apart
	/// must store a nonzero value.
	/// </summary>
	public static int Get_Game_start_time()
	{
		return PlayerPrefs.GetInt("bouncing_ball_playing_firsttime");
		
	}
	
	
	/// <summary>
	/// Takes only an int, so any fractional time must be converted by the caller before it is
	/// stored.
	/// </summary>
	public static void Set_Game_start_time(int playtime)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_playing_firsttime", playtime);
	}
	
	
	/// <summary>
	/// Reads a count kept under its own key. It is not computed from the individual achievement
	/// keys further down, so it changes only when Set_total_achivement is called.
	/// </summary>
	public static int Get_total_achivement()
	{
		return PlayerPrefs.GetInt("bouncingball_achive_count");
		
	}
	
	
	/// <summary>
	/// Replaces the count rather than adding to it. To count one more, a caller reads the current
	/// value, for example 3, and passes 4.
	/// </summary>
	public static void Set_total_achivement(int ac)
	{
		
		PlayerPrefs.SetInt("bouncingball_achive_count", ac);
	}
	
	/// <summary>
	/// Reads the firstbomb key, one of six first-use keys covering bomb, zapper, horizon, vertical,
	/// timer and reverse. Like every getter here, it returns 0 until a setter has written the key.
	/// </summary>
	public static int Get_bomb_unlock()
	{
		return PlayerPrefs.GetInt("bouncingball_firstbomb");
		
	}
	
	
	/// <summary>
	/// Kept separate from the bomb_first_time key and the bomb value key further down, so writing
	/// any one of the three leaves the other two unchanged.
	/// </summary>
	public static void Set_bomb_unlock(int b_b)
	{
		
		PlayerPrefs.SetInt("bouncingball_firstbomb", b_b);
	}
	
	
	/// <summary>
	/// Zapper counterpart of the firstbomb key, with the same default of 0.
	/// </summary>
	public static int Get_zapper_unlock()
	{
		return PlayerPrefs.GetInt("bouncingball_firstzapper");
		
	}
	
	
	public static void Set_zapper_unlock(int b_z)
	{
		
		PlayerPrefs.SetInt("bouncingball_firstzapper", b_z);
	}
	
	
	/// <summary>
	/// Horizon counterpart of the same first-use pattern.
	/// </summary>
	public static int Get_horizon_unlock()
	{
		return PlayerPrefs.GetInt("bouncingball_firsthorizon");
		
	}
	
	
	public static void Set_horizon_unlock(int b_h)
	{
		
		PlayerPrefs.SetInt("bouncingball_firsthorizon", b_h);
	}
	
	
	/// <summary>
	/// Vertical counterpart of the same first-use pattern.
	/// </summary>
	public static int  Get_vertical_unlock()
	{
		return PlayerPrefs.GetInt("bouncingball_firstvertical");
		
	}
	
	
	public static void Set_vertical_unlock(int b_v)
	{
		
		PlayerPrefs.SetInt("bouncingball_firstvertical", b_v);
	}
	
	
	/// <summary>
	/// Reads the firsttimer key. The later value pair for this slot uses Stopper in both its names
	/// and its keys, so the two are linked only by how callers use them.
	/// </summary>
	public static int Get_timer_unlock()
	{
		return PlayerPrefs.GetInt("bouncingball_firsttimer");
		
	}
	
	
	public static void Set_timer_unlock(int b_t)
	{
		
		PlayerPrefs.SetInt("bouncingball_firsttimer", b_t);
	}
	
	
	/// <summary>
	/// Reverse counterpart of the first-use keys. Its key shares the bouncingball_ prefix without
	/// an underscore, unlike the bouncing_ball_ value keys.
	/// </summary>
	public static int Get_reverse_unlock()
	{
		return PlayerPrefs.GetInt("bouncingball_firstreverse");
		
	}
	
	
	/// <summary>
	/// Writes only the firstreverse key and does not touch the reverse value keys.
	/// </summary>
	public static void Set_reverse_unlock(int b_r)
	{
		
		PlayerPrefs.SetInt("bouncingball_firstreverse", b_r);
	}


	
	
	/// <summary>
	/// Start of the store_ keys, one int per item. These are separate entries from the achievement
	/// keys that use the same item words, for example store_ring and ring_achieve1.
	/// </summary>
	public static int Get_save_ring()
	{
		return PlayerPrefs.GetInt("store_ring");
		
	}
	
	
	public static void Set_save_ring(int r1)
	{
		
		PlayerPrefs.SetInt("store_ring", r1);
	}
	

		/// <summary>
		/// Shoe entry of the store_ group, read with the default of 0.
		/// </summary>
		public static int Get_save_shoe()
	{
		return PlayerPrefs.GetInt("store_shoe");
		
	}
	
	
	public static void Set_save_shoe(int s1)
	{
		
		PlayerPrefs.SetInt("store_shoe", s1);
	}


	public static int Get_save_brooch()
	{
		return PlayerPrefs.GetInt("store_brooch");
		
	}
	
	
	public static void Set_save_brooch(int b1)
	{
		
		PlayerPrefs.SetInt("store_brooch", b1);
	}


	public static int Get_save_crown()
	{
		return PlayerPrefs.GetInt("store_crown");
		
	}
	
	
	public static void Set_save_crown(int c1)
	{
		
		PlayerPrefs.SetInt("store_crown", c1);
	}


	/// <summary>
	/// The key text matches the method name's spelling exactly. PlayerPrefs matches keys character
	/// for character, so the getter and setter work together only because both use this identical
	/// string.
	/// </summary>
	public static int Get_save_straberry()
	{
		return PlayerPrefs.GetInt("store_straberry");
		
	}
	
	
	/// <summary>
	/// Stores stra1 under that same exact key.
	/// </summary>
	public static void Set_save_straberry(int stra1)
	{
		
		PlayerPrefs.SetInt("store_straberry", stra1);
	}







	/// <summary>
	/// Reads the store_coin_value key, which is 0 on a fresh install. This is a plain stored int,
	/// not a total built from other keys.
	/// </summary>
	public static int Get_coin_value()
	{
		return PlayerPrefs.GetInt("store_coin_value");
		
	}
	
	
	/// <summary>
	/// Replaces the stored amount. To add coins, a caller reads first: if the getter returns 150,
	/// then Set_coin_value(150 + 20) leaves 170. The sum is computed in the caller's int arithmetic
	/// before this call.
	/// </summary>
	public static void Set_coin_value(int c1)
	{
		
		PlayerPrefs.SetInt("store_coin_value", c1);
	}




	/// <summary>
	/// Reads the bomb value key. It is separate from both the bomb first-use key above and the
	/// bomb_first_time key below.
	/// </summary>
	public static int Get_Bomb_value()
	{
		return PlayerPrefs.GetInt("bouncing_ball_bomb_value");
		
	}
	
	
	public static void Set_Bomb_value(int bomb1)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_bomb_value", bomb1);
	}

	/// <summary>
	/// Reads bomb_first_time, a third bomb-related key that is independent of the other two and
	/// also defaults to 0.
	/// </summary>
	public static int Get_Bomb_value_first()
	{
		return PlayerPrefs.GetInt("bomb_first_time");
		
	}
	
	
	/// <summary>
	/// Writes only bomb_first_time.
	/// </summary>
	public static void Set_Bomb_value_first(int bo)
	{
		
		PlayerPrefs.SetInt("bomb_first_time", bo);
	}


	
	/// <summary>
	/// Zapper value key, following the same pattern as the bomb value.
	/// </summary>
	public static int Get_Zapper_value()
	{
		return PlayerPrefs.GetInt("bouncing_ball_zapper_value");
		
	}
	
	
	public static void Set_Zapper_value(int zapper1)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_zapper_value", zapper1);
	}

	/// <summary>
	/// This key has no bouncing_ball_ prefix, so a caller cannot assume one naming scheme across
	/// the first_time keys.
	/// </summary>
	public static int Get_Zapper_value_first()
	{
		return PlayerPrefs.GetInt("Zapper_first_time");
		
	}
	
	
	public static void Set_Zapper_value_first(int zo)
	{
		
		PlayerPrefs.SetInt("Zapper_first_time", zo);
	}

	
	public static int Get_Horizon_value()
	{
		return PlayerPrefs.GetInt("bouncing_ball_horizon_value");
		
	}
	
	
	public static void Set_Horizon_value(int horizon1)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_horizon_value", horizon1);
	}
	
	public static int Get_Horizon_value_first()
	{
		return PlayerPrefs.GetInt("Horizon_first_time");
		
	}
	
	
	public static void Set_Horizon_value_first(int ho)
	{
		
		PlayerPrefs.SetInt("Horizon_first_time", ho);
	}

	
	/// <summary>
	/// Vertical value key, following the same pattern.
	/// </summary>
	public static int Get_Vertical_value()
	{
		return PlayerPrefs.GetInt("bouncing_ball_vertical_value");
		
	}
	
	
	public static void Set_Vertical_value(int vertical1)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_vertical_value", vertical1);
	}


	public static int Get_Vertical_value_first()
	{
		return PlayerPrefs.GetInt("Vertical_first_time");
		
	}
	
	
	public static void Set_Vertical_value_first(int vo)
	{
		
		PlayerPrefs.SetInt("Vertical_first_time", vo);
	}

	
	/// <summary>
	/// Stopper value key. Its key text says stop rather than stopper.
	/// </summary>
	public static int Get_Stopper_value()
	{
		return PlayerPrefs.GetInt("bouncing_ball_stop_value");
		
	}
	
	
	public static void Set_Stopper_value(int stop1)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_stop_value", stop1);
	}

	
	/// <summary>
	/// First-time key for the stopper, with a default of 0.
	/// </summary>
	public static int Get_Stopper_value_first()
	{
		return PlayerPrefs.GetInt("Stopper_first_time");
		
	}
	
	
	public static void Set_Stopper_value_first(int so)
	{
		
		PlayerPrefs.SetInt("Stopper_first_time", so);
	}
	
	/// <summary>
	/// The method name starts in lowercase here, while the matching first-time pair below uses
	/// Reverse, so callers must use each name exactly as declared.
	/// </summary>
	public static int Get_reverse_value()
	{
		return PlayerPrefs.GetInt("bouncing_ball_reverse_value");
		
	}
	
	
	public static void Set_reverse_value(int reverse1)
	{
		
		PlayerPrefs.SetInt("bouncing_ball_reverse_value", reverse1);
	}
	
	/// <summary>
	/// Reads Reverse_first_time, which is separate from the reverse value key above.
	/// </summary>
	public static int Get_Reverse_value_first()
	{
		return PlayerPrefs.GetInt("Reverse_first_time");
		
	}
	
	
	public static void Set_Reverse_value_first(int ro)
	{
		
		PlayerPrefs.SetInt("Reverse_first_time", ro);
	}






	
	/// <summary>
	/// Start of four named achievement keys for ring, shoe, brooch and crown. Each ends in achieve1
	/// and is independent of the store_ entries for the same items.
	/// </summary>
	public static int Get_achivement_ring()
	{
		return PlayerPrefs.GetInt("ring_achieve1");
		
	}
	
	
	/// <summary>
	/// Stores r1 under ring_achieve1 only. Nothing here updates the total count in the same call.
	/// </summary>
	public static void Set_achivement_ring(int r1)
	{
		
		PlayerPrefs.SetInt("ring_achieve1", r1);
	}
	public static int Get_achivement_shoe()
	{
		return PlayerPrefs.GetInt("shoe_achieve1");
		
	}
	
	
	public static void Set_achivement_shoe(int s1)
	{
		
		PlayerPrefs.SetInt("shoe_achieve1", s1);
	}
	
	
	public static int Get_achivement_brooch()
	{
		return PlayerPrefs.GetInt("brooch_achieve1");
		
	}
	
	
	public static void Set_achivement_brooch(int b1)
	{
		
		PlayerPrefs.SetInt("brooch_achieve1", b1);
	}


	public static int Get_achivement_crown()
	{
		return PlayerPrefs.GetInt("crown_achieve1");
		
	}
	
	
	public static void Set_achivement_crown(int c1)
	{
		
		PlayerPrefs.SetInt("crown_achieve1", c1);
	}


	
	
	/// <summary>
	/// Start of the numbered achiveme series, running from 5 to 30 with one key per number. No
	/// method takes the number as a parameter, so code that loops over achievements has to call
	/// each numbered method by name.
	/// </summary>
	public static int Get_achivement5()
	{
		return PlayerPrefs.GetInt("achiveme5");
		
	}
	
	
	/// <summary>
	/// Writes a5 to achiveme5 only. Any matching my_achiveme or notice_achiveme value is stored
	/// under a different key.
	/// </summary>
	public static void Set_achivement5(int a5)
	{
		
		PlayerPrefs.SetInt("achiveme5", a5);
	}

	
	public static int Get_achivement6()
	{
		return PlayerPrefs.GetInt("achiveme6");
		
	}
	
	
	public static void Set_achivement6(int a6)
	{
		
		PlayerPrefs.SetInt("achiveme6", a6);
	}
	public static int Get_achivement7()
	{
		return PlayerPrefs.GetInt("achiveme7");
		
	}
	
	
	public static void Set_achivement7(int a7)
	{
		
		PlayerPrefs.SetInt("achiveme7", a7);
	}
	public static int Get_achivement8()
	{
		return PlayerPrefs.GetInt("achiveme8");
		
	}
	
	
	public static void Set_achivement8(int a8)
	{
		
		PlayerPrefs.SetInt("achiveme8", a8);
	}
	public static int Get_achivement9()
	{
		return PlayerPrefs.GetInt("achiveme9");
		
	}
	
	
	public static void Set_achivement9(int a9)
	{
		
		PlayerPrefs.SetInt("achiveme9", a9);
	}
	public static int Get_achivement10()
	{
		return PlayerPrefs.GetInt("achiveme10");
		
	}
	
	
	public static void Set_achivement10(int a10)
	{
		
		PlayerPrefs.SetInt("achiveme10", a10);
	}
	public static int Get_achivement11()
	{
		return PlayerPrefs.GetInt("achiveme11");
		
	}
	
	
	public static void Set_achivement11(int a11)
	{
		
		PlayerPrefs.SetInt("achiveme11", a11);
	}
	public static int Get_achivement12()
	{
		return PlayerPrefs.GetInt("achiveme12");
		
	}
	
	
	public static void Set_achivement12(int a12)
	{
		
		PlayerPrefs.SetInt("achiveme12", a12);
	}
	public static int Get_achivement13()
	{
		return PlayerPrefs.GetInt("achiveme13");
		
	}
	
	
	public static void Set_achivement13(int a13)
	{
		
		PlayerPrefs.SetInt("achiveme13", a13);
	}
	public static int Get_achivement14()
	{
		return PlayerPrefs.GetInt("achiveme14");
		
	}
	
	
	public static void Set_achivement14(int a14)
	{
		
		PlayerPrefs.SetInt("achiveme14", a14);
	}
	public static int Get_achivement15()
	{
		return PlayerPrefs.GetInt("achiveme15");
		
	}
	
	
	public static void Set_achivement15(int a15)
	{
		
		PlayerPrefs.SetInt("achiveme15", a15);
	}
	public static int Get_achivement16()
	{
		return PlayerPrefs.GetInt("achiveme16");
		
	}
	
	
	public static void Set_achivement16(int a16)
	{
		
		PlayerPrefs.SetInt("achiveme16", a16);
	}
	public static int Get_achivement17()
	{
		return PlayerPrefs.GetInt("achiveme17");
		
	}
	
	
	public static void Set_achivement17(int a17)
	{
		
		PlayerPrefs.SetInt("achiveme17", a17);
	}
	public static int Get_achivement18()
	{
		return PlayerPrefs.GetInt("achiveme18");
		
	}
	
	
	public static void Set_achivement18(int a18)
	{
		
		PlayerPrefs.SetInt("achiveme18", a18);
	}
	public static int Get_achivement19()
	{
		return PlayerPrefs.GetInt("achiveme19");
		
	}
	
	
	public static void Set_achivement19(int a19)
	{
		
		PlayerPrefs.SetInt("achiveme19", a19);
	}
	public static int Get_achivement20()
	{
		return PlayerPrefs.GetInt("achiveme20");
		
	}
	
	
	public static void Set_achivement20(int a20)
	{
		
		PlayerPrefs.SetInt("achiveme20", a20);
	}
	public static int Get_achivement21()
	{
		return PlayerPrefs.GetInt("achiveme21");
		
	}
	
	
	public static void Set_achivement21(int a21)
	{
		
		PlayerPrefs.SetInt("achiveme21", a21);
	}
	public static int Get_achivement22()
	{
		return PlayerPrefs.GetInt("achiveme22");
		
	}
	
	
	public static void Set_achivement22(int a22)
	{
		
		PlayerPrefs.SetInt("achiveme22", a22);
	}
	public static int Get_achivement23()
	{
		return PlayerPrefs.GetInt("achiveme23");
		
	}
	
	
	public static void Set_achivement23(int a23)
	{
		
		PlayerPrefs.SetInt("achiveme23", a23);
	}
	public static int Get_achivement24()
	{
		return PlayerPrefs.GetInt("achiveme24");
		
	}
	
	
	public static void Set_achivement24(int a24)
	{
		
		PlayerPrefs.SetInt("achiveme24", a24);
	}
	public static int Get_achivement25()
	{
		return PlayerPrefs.GetInt("achiveme25");
		
	}
	
	
	public static void Set_achivement25(int a25)
	{
		
		PlayerPrefs.SetInt("achiveme25", a25);
	}
	public static int Get_achivement26()
	{
		return PlayerPrefs.GetInt("achiveme26");
		
	}
	
	
	public static void Set_achivement26(int a26)
	{
		
		PlayerPrefs.SetInt("achiveme26", a26);
	}
	public static int Get_achivement27()
	{
		return PlayerPrefs.GetInt("achiveme27");
		
	}
	
	
	public static void Set_achivement27(int a27)
	{
		
		PlayerPrefs.SetInt("achiveme27", a27);
	}
	public static int Get_achivement28()
	{
		return PlayerPrefs.GetInt("achiveme28");
		
	}
	
	
	public static void Set_achivement28(int a28)
	{
		
		PlayerPrefs.SetInt("achiveme28", a28);
	}
	public static int Get_achivement29()
	{
		return PlayerPrefs.GetInt("achiveme29");
		
	}
	
	
	public static void Set_achivement29(int a29)
	{
		
		PlayerPrefs.SetInt("achiveme29", a29);
	}
	public static int Get_achivement30()
	{
		return PlayerPrefs.GetInt("achiveme30");
		
	}
	
	
	/// <summary>
	/// Last key of the achiveme series. Numbers above 30 have no accessor here.
	/// </summary>
	public static void Set_achivement30(int a30)
	{
		
		PlayerPrefs.SetInt("achiveme30", a30);
	}
	
	
	
	/// <summary>
	/// Start of the my_achiveme series, numbered 1 to 30. These keys are separate from the achiveme
	/// keys with the same number; for example, Set_my_achivement5 never changes achiveme5.
	/// </summary>
	public static int Get_my_achivement1()
	{
		return PlayerPrefs.GetInt("my_achiveme1");
		
	}
	
	
	/// <summary>
	/// Stores a1 as given, so any value a caller wants to track, including 0, is kept unchanged.
	/// </summary>
	public static void Set_my_achivement1(int a1)
	{
		
		PlayerPrefs.SetInt("my_achiveme1", a1);
	}
	public static int Get_my_achivement2()
	{
		return PlayerPrefs.GetInt("my_achiveme2");
		
	}
	
	
	public static void Set_my_achivement2(int a2)
	{
		
		PlayerPrefs.SetInt("my_achiveme2", a2);
	}
	public static int Get_my_achivement3()
	{
		return PlayerPrefs.GetInt("my_achiveme3");
		
	}
	
	
	public static void Set_my_achivement3(int a3)
	{
		
		PlayerPrefs.SetInt("my_achiveme3", a3);
	}
	public static int Get_my_achivement4()
	{
		return PlayerPrefs.GetInt("my_achiveme4");
		
	}
	
	
	public static void Set_my_achivement4(int a4)
	{
		
		PlayerPrefs.SetInt("my_achiveme4", a4);
	}
	public static int Get_my_achivement5()
	{
		return PlayerPrefs.GetInt("my_achiveme5");
		
	}
	
	
	public static void Set_my_achivement5(int a5)
	{
		
		PlayerPrefs.SetInt("my_achiveme5", a5);
	}

	
	public static int Get_my_achivement6()
	{
		return PlayerPrefs.GetInt("my_achiveme6");
		
	}
	
	
	public static void Set_my_achivement6(int a6)
	{
		
		PlayerPrefs.SetInt("my_achiveme6", a6);
	}
	public static int Get_my_achivement7()
	{
		return PlayerPrefs.GetInt("my_achiveme7");
		
	}
	
	
	public static void Set_my_achivement7(int a7)
	{
		
		PlayerPrefs.SetInt("my_achiveme7", a7);
	}
	public static int Get_my_achivement8()
	{
		return PlayerPrefs.GetInt("my_achiveme8");
		
	}
	
	
	public static void Set_my_achivement8(int a8)
	{
		
		PlayerPrefs.SetInt("my_achiveme8", a8);
	}
	public static int Get_my_achivement9()
	{
		return PlayerPrefs.GetInt("my_achiveme9");
		
	}
	
	
	public static void Set_my_achivement9(int a9)
	{
		
		PlayerPrefs.SetInt("my_achiveme9", a9);
	}
	public static int Get_my_achivement10()
	{
		return PlayerPrefs.GetInt("my_achiveme10");
		
	}
	
	
	public static void Set_my_achivement10(int a10)
	{
		
		PlayerPrefs.SetInt("my_achiveme10", a10);
	}
	public static int Get_my_achivement11()
	{
		return PlayerPrefs.GetInt("my_achiveme11");
		
	}
	
	
	public static void Set_my_achivement11(int a11)
	{
		
		PlayerPrefs.SetInt("my_achiveme11", a11);
	}
	public static int Get_my_achivement12()
	{
		return PlayerPrefs.GetInt("my_achiveme12");
		
	}
	
	
	public static void Set_my_achivement12(int a12)
	{
		
		PlayerPrefs.SetInt("my_achiveme12", a12);
	}
	public static int Get_my_achivement13()
	{
		return PlayerPrefs.GetInt("my_achiveme13");
		
	}
	
	
	public static void Set_my_achivement13(int a13)
	{
		
		PlayerPrefs.SetInt("my_achiveme13", a13);
	}
	public static int Get_my_achivement14()
	{
		return PlayerPrefs.GetInt("my_achiveme14");
		
	}
	
	
	public static void Set_my_achivement14(int a14)
	{
		
		PlayerPrefs.SetInt("my_achiveme14", a14);
	}
	public static int Get_my_achivement15()
	{
		return PlayerPrefs.GetInt("my_achiveme15");
		
	}
	
	
	public static void Set_my_achivement15(int a15)
	{
		
		PlayerPrefs.SetInt("my_achiveme15", a15);
	}
	public static int Get_my_achivement16()
	{
		return PlayerPrefs.GetInt("my_achiveme16");
		
	}
	
	
	public static void Set_my_achivement16(int a16)
	{
		
		PlayerPrefs.SetInt("my_achiveme16", a16);
	}
	public static int Get_my_achivement17()
	{
		return PlayerPrefs.GetInt("my_achiveme17");
		
	}
	
	
	public static void Set_my_achivement17(int a17)
	{
		
		PlayerPrefs.SetInt("my_achiveme17", a17);
	}
	public static int Get_my_achivement18()
	{
		return PlayerPrefs.GetInt("my_achiveme18");
		
	}
	
	
	public static void Set_my_achivement18(int a18)
	{
		
		PlayerPrefs.SetInt("my_achiveme18", a18);
	}
	public static int Get_my_achivement19()
	{
		return PlayerPrefs.GetInt("my_achiveme19");
		
	}
	
	
	public static void Set_my_achivement19(int a19)
	{
		
		PlayerPrefs.SetInt("my_achiveme19", a19);
	}
	public static int Get_my_achivement20()
	{
		return PlayerPrefs.GetInt("my_achiveme20");
		
	}
	
	
	public static void Set_my_achivement20(int a20)
	{
		
		PlayerPrefs.SetInt("my_achiveme20", a20);
	}
	public static int Get_my_achivement21()
	{
		return PlayerPrefs.GetInt("my_achiveme21");
		
	}
	
	
	public static void Set_my_achivement21(int a21)
	{
		
		PlayerPrefs.SetInt("my_achiveme21", a21);
	}
	public static int Get_my_achivement22()
	{
		return PlayerPrefs.GetInt("my_achiveme22");
		
	}
	
	
	public static void Set_my_achivement22(int a22)
	{
		
		PlayerPrefs.SetInt("my_achiveme22", a22);
	}
	public static int Get_my_achivement23()
	{
		return PlayerPrefs.GetInt("my_achiveme23");
		
	}
	
	
	public static void Set_my_achivement23(int a23)
	{
		
		PlayerPrefs.SetInt("my_achiveme23", a23);
	}
	public static int Get_my_achivement24()
	{
		return PlayerPrefs.GetInt("my_achiveme24");
		
	}
	
	
	public static void Set_my_achivement24(int a24)
	{
		
		PlayerPrefs.SetInt("my_achiveme24", a24);
	}
	public static int Get_my_achivement25()
	{
		return PlayerPrefs.GetInt("my_achiveme25");
		
	}
	
	
	public static void Set_my_achivement25(int a25)
	{
		
		PlayerPrefs.SetInt("my_achiveme25", a25);
	}
	public static int Get_my_achivement26()
	{
		return PlayerPrefs.GetInt("my_achiveme26");
		
	}
	
	
	public static void Set_my_achivement26(int a26)
	{
		
		PlayerPrefs.SetInt("my_achiveme26", a26);
	}
	public static int Get_my_achivement27()
	{
		return PlayerPrefs.GetInt("my_achiveme27");
		
	}
	
	
	public static void Set_my_achivement27(int a27)
	{
		
		PlayerPrefs.SetInt("my_achiveme27", a27);
	}
	public static int Get_my_achivement28()
	{
		return PlayerPrefs.GetInt("my_achiveme28");
		
	}
	
	
	public static void Set_my_achivement28(int a28)
	{
		
		PlayerPrefs.SetInt("my_achiveme28", a28);
	}
	public static int Get_my_achivement29()
	{
		return PlayerPrefs.GetInt("my_achiveme29");
		
	}
	
	
	public static void Set_my_achivement29(int a29)
	{
		
		PlayerPrefs.SetInt("my_achiveme29", a29);
	}
	public static int Get_my_achivement30()
	{
		return PlayerPrefs.GetInt("my_achiveme30");
		
	}
	
	
	/// <summary>
	/// Last of the my_achiveme series, at index 30.
	/// </summary>
	public static void Set_my_achivement30(int a30)
	{
		
		PlayerPrefs.SetInt("my_achiveme30", a30);
	}

	
	
	/// <summary>
	/// Start of the notice_achiveme series, numbered 1 to 30. It is a third independent series
	/// alongside achiveme and my_achiveme, and it also returns 0 until it is written.
	/// </summary>
	public static int Get_notice_achivement1()
	{
		return PlayerPrefs.GetInt("notice_achiveme1");
		
	}
	
	
	/// <summary>
	/// Each notice setter writes only its own numbered key, so a caller that updates several series
	/// for one achievement needs one call per series.
	/// </summary>
	public static void Set_notice_achivement1(int a1)
	{
		
		PlayerPrefs.SetInt("notice_achiveme1", a1);
	}
	public static int Get_notice_achivement2()
	{
		return PlayerPrefs.GetInt("notice_achiveme2");
		
	}
	
	
	public static void Set_notice_achivement2(int a2)
	{
		
		PlayerPrefs.SetInt("notice_achiveme2", a2);
	}
	public static int Get_notice_achivement3()
	{
		return PlayerPrefs.GetInt("notice_achiveme3");
		
	}
	
	
	public static void Set_notice_achivement3(int a3)
	{
		
		PlayerPrefs.SetInt("notice_achiveme3", a3);
	}
	public static int Get_notice_achivement4()
	{
		return PlayerPrefs.GetInt("notice_achiveme4");
		
	}
	
	
	public static void Set_notice_achivement4(int a4)
	{
		
		PlayerPrefs.SetInt("notice_achiveme4", a4);
	}
	public static int Get_notice_achivement5()
	{
		return PlayerPrefs.GetInt("notice_achiveme5");
		
	}
	
	
	public static void Set_notice_achivement5(int a5)
	{
		
		PlayerPrefs.SetInt("notice_achiveme5", a5);
	}

	
	public static int Get_notice_achivement6()
	{
		return PlayerPrefs.GetInt("notice_achiveme6");
		
	}
	
	
	public static void Set_notice_achivement6(int a6)
	{
		
		PlayerPrefs.SetInt("notice_achiveme6", a6);
	}
	public static int Get_notice_achivement7()
	{
		return PlayerPrefs.GetInt("notice_achiveme7");
		
	}
	
	
	public static void Set_notice_achivement7(int a7)
	{
		
		PlayerPrefs.SetInt("notice_achiveme7", a7);
	}
	public static int Get_notice_achivement8()
	{
		return PlayerPrefs.GetInt("notice_achiveme8");
		
	}
	
	
	public static void Set_notice_achivement8(int a8)
	{
		
		PlayerPrefs.SetInt("notice_achiveme8", a8);
	}
	public static int Get_notice_achivement9()
	{
		return PlayerPrefs.GetInt("notice_achiveme9");
		
	}
	
	
	public static void Set_notice_achivement9(int a9)
	{
		
		PlayerPrefs.SetInt("notice_achiveme9", a9);
	}
	public static int Get_notice_achivement10()
	{
		return PlayerPrefs.GetInt("notice_achiveme10");
		
	}
	
	
	public static void Set_notice_achivement10(int a10)
	{
		
		PlayerPrefs.SetInt("notice_achiveme10", a10);
	}
	public static int Get_notice_achivement11()
	{
		return PlayerPrefs.GetInt("notice_achiveme11");
		
	}
	
	
	public static void Set_notice_achivement11(int a11)
	{
		
		PlayerPrefs.SetInt("notice_achiveme11", a11);
	}
	public static int Get_notice_achivement12()
	{
		return PlayerPrefs.GetInt("notice_achiveme12");
		
	}
	
	
	public static void Set_notice_achivement12(int a12)
	{
		
		PlayerPrefs.SetInt("notice_achiveme12", a12);
	}
	public static int Get_notice_achivement13()
	{
		return PlayerPrefs.GetInt("notice_achiveme13");
		
	}
	
	
	public static void Set_notice_achivement13(int a13)
	{
		
		PlayerPrefs.SetInt("notice_achiveme13", a13);
	}
	public static int Get_notice_achivement14()
	{
		return PlayerPrefs.GetInt("notice_achiveme14");
		
	}
	
	
	public static void Set_notice_achivement14(int a14)
	{
		
		PlayerPrefs.SetInt("notice_achiveme14", a14);
	}
	public static int Get_notice_achivement15()
	{
		return PlayerPrefs.GetInt("notice_achiveme15");
		
	}
	
	
	public static void Set_notice_achivement15(int a15)
	{
		
		PlayerPrefs.SetInt("notice_achiveme15", a15);
	}
	public static int Get_notice_achivement16()
	{
		return PlayerPrefs.GetInt("notice_achiveme16");
		
	}
	
	
	public static void Set_notice_achivement16(int a16)
	{
		
		PlayerPrefs.SetInt("notice_achiveme16", a16);
	}
	public static int Get_notice_achivement17()
	{
		return PlayerPrefs.GetInt("notice_achiveme17");
		
	}
	
	
	public static void Set_notice_achivement17(int a17)
	{
		
		PlayerPrefs.SetInt("notice_achiveme17", a17);
	}
	public static int Get_notice_achivement18()
	{
		return PlayerPrefs.GetInt("notice_achiveme18");
		
	}
	
	
	public static void Set_notice_achivement18(int a18)
	{
		
		PlayerPrefs.SetInt("notice_achiveme18", a18);
	}
	public static int Get_notice_achivement19()
	{
		return PlayerPrefs.GetInt("notice_achiveme19");
		
	}
	
	
	public static void Set_notice_achivement19(int a19)
	{
		
		PlayerPrefs.SetInt("notice_achiveme19", a19);
	}
	public static int Get_notice_achivement20()
	{
		return PlayerPrefs.GetInt("notice_achiveme20");
		
	}
	
	
	public static void Set_notice_achivement20(int a20)
	{
		
		PlayerPrefs.SetInt("notice_achiveme20", a20);
	}
	public static int Get_notice_achivement21()
	{
		return PlayerPrefs.GetInt("notice_achiveme21");
		
	}
	
	
	public static void Set_notice_achivement21(int a21)
	{
		
		PlayerPrefs.SetInt("notice_achiveme21", a21);
	}
	public static int Get_notice_achivement22()
	{
		return PlayerPrefs.GetInt("notice_achiveme22");
		
	}
	
	
	public static void Set_notice_achivement22(int a22)
	{
		
		PlayerPrefs.SetInt("notice_achiveme22", a22);
	}
	public static int Get_notice_achivement23()
	{
		return PlayerPrefs.GetInt("notice_achiveme23");
		
	}
	
	
	public static void Set_notice_achivement23(int a23)
	{
		
		PlayerPrefs.SetInt("notice_achiveme23", a23);
	}
	public static int Get_notice_achivement24()
	{
		return PlayerPrefs.GetInt("notice_achiveme24");
		
	}
	
	
	public static void Set_notice_achivement24(int a24)
	{
		
		PlayerPrefs.SetInt("notice_achiveme24", a24);
	}
	public static int Get_notice_achivement25()
	{
		return PlayerPrefs.GetInt("notice_achiveme25");
		
	}
	
	
	public static void Set_notice_achivement25(int a25)
	{
		
		PlayerPrefs.SetInt("notice_achiveme25", a25);
	}
	public static int Get_notice_achivement26()
	{
		return PlayerPrefs.GetInt("notice_achiveme26");
		
	}
	
	
	public static void Set_notice_achivement26(int a26)
	{
		
		PlayerPrefs.SetInt("notice_achiveme26", a26);
	}
	public static int Get_notice_achivement27()
	{
		return PlayerPrefs.GetInt("notice_achiveme27");
		
	}
	
	
	public static void Set_notice_achivement27(int a27)
	{
		
		PlayerPrefs.SetInt("notice_achiveme27", a27);
	}
	public static int Get_notice_achivement28()
	{
		return PlayerPrefs.GetInt("notice_achiveme28");
		
	}
	
	
	public static void Set_notice_achivement28(int a28)
	{
		
		PlayerPrefs.SetInt("notice_achiveme28", a28);
	}
	public static int Get_notice_achivement29()
	{
		return PlayerPrefs.GetInt("notice_achiveme29");
		
	}
	
	
	public static void Set_notice_achivement29(int a29)
	{
		
		PlayerPrefs.SetInt("notice_achiveme29", a29);
	}
	/// <summary>
	/// Last readable key of the notice series. Like every getter in this class, it returns 0 when
	/// the key is absent.
	/// </summary>
	public static int Get_notice_achivement30()
	{
		return PlayerPrefs.GetInt("notice_achiveme30");
		
	}
	
	
	/// <summary>
	/// Final setter. It stores a30 under notice_achiveme30 without touching any other key.
	/// </summary>
	public static void Set_notice_achivement30(int a30)
	{
		
		PlayerPrefs.SetInt("notice_achiveme30", a30);
	}
}
