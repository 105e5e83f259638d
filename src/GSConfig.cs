/*
 * Connects to Play Game Services on mobile builds, keeps a static flag set by a successful
 * sign-in, and unlocks achievements from the saved count of unlocked levels. Start initializes the
 * service and subscribes to the authentication event only when LoadXML.ForMobile is set. OnDisable
 * unsubscribes under the same check, so the handler is attached and detached in pairs.
 * checkAchievments is static, needs no instance and reads PlayerPrefs on each call.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

    public static bool isSignG;

    private static int TotalDistancePrev;
    private static int TotalDistance;
    private static int BestDistance;
    private static int TotalCoins;

    // goolge achievemnts
    public static string LB_1 = "LEADERBOARD_ID_1";
    public static string ACH_1 = "ACHIEVEMENT_ID_1";
    public static string ACH_2 = "ACHIEVEMENT_ID_2";
    public static string ACH_3 = "ACHIEVEMENT_ID_3";
    public static string ACH_4 = "ACHIEVEMENT_ID_4";
    public static string ACH_5 = "ACHIEVEMENT_ID_5";
	// Use this for initialization
	void Start () 
    {
        if (!LoadXML.ForMobile)
            return;

        //gpg lib sdk
        PlayGameServices.init("YOUR_PLAY_GAMES_CLIENT_ID", true, true, true);
        GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
    }
	
	// Update is called once per frame
	void Update () 
    {
        
	}

    void OnDisable()
    {
        if (LoadXML.ForMobile)
            GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
    }

    void authenticationSucceededEvent(string param)
    {
        // Set by the authentication callback; nothing in this class resets it.
        isSignG = true;
    }

    public static void checkAchievments()
    {
        if (LoadXML.ForMobile)
        {
            // Thresholds are cumulative: a saved value of 9 unlocks ACH_1 through ACH_4, while
            // ACH_5 needs more than 10, so a value of exactly 10 does not reach it.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
                PlayGameServices.unlockAchievement(ACH_1, true);

            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
                PlayGameServices.unlockAchievement(ACH_2, true);

            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
                PlayGameServices.unlockAchievement(ACH_3, true);

            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
                PlayGameServices.unlockAchievement(ACH_4, true);

            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 10)
                PlayGameServices.unlockAchievement(ACH_5, true);
        }
    }
}
