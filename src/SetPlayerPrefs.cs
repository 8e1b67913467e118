/*
 * Seeds saved preferences on start. replay and removeAds are overwritten on every start; each
 * other key is written only when it is missing. gamesUntilInterstitial starts as a random integer
 * from 2 to 4, because the integer Random.Range excludes its upper bound.
 */
using UnityEngine;

using System;

public class SetPlayerPrefs : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The HasKey guards keep a stored user choice across restarts; only missing keys get these
        // defaults.
        if (PlayerPrefs.HasKey("musicOption") == false)
            PlayerPrefs.SetString("musicOption", "enabled");

        if (PlayerPrefs.HasKey("sfxOption") == false)
            PlayerPrefs.SetString("sfxOption", "enabled");

        if (PlayerPrefs.HasKey("firstPlay") == false)
            PlayerPrefs.SetString("firstPlay", "true");

        //this should always be set to false when game is opened
        PlayerPrefs.SetString("replay", "false");

        if (PlayerPrefs.HasKey("currentGame") == false)
            PlayerPrefs.SetInt("currentGame", 0);

        if (PlayerPrefs.HasKey("gamesUntilInterstitial") == false)
            PlayerPrefs.SetInt("gamesUntilInterstitial", UnityEngine.Random.Range(2, 5));

        if (PlayerPrefs.HasKey("gamesPlayed") == false)
            PlayerPrefs.SetInt("gamesPlayed", 0);

        if (PlayerPrefs.HasKey("highestWave") == false)
            PlayerPrefs.SetInt("highestWave", 0);

        if (PlayerPrefs.HasKey("totalPoints") == false)
            PlayerPrefs.SetInt("totalPoints", 0);

        if (PlayerPrefs.HasKey("wallSpikeDeaths") == false)
            PlayerPrefs.SetInt("wallSpikeDeaths", 0);

        if (PlayerPrefs.HasKey("totalCenterTime") == false)
            PlayerPrefs.SetFloat("totalCenterTime", 0);

        if (PlayerPrefs.HasKey("logoTaps") == false)
            PlayerPrefs.SetInt("logoTaps", 0);

        if (PlayerPrefs.HasKey("checkedLeaderboards") == false)
            PlayerPrefs.SetString("checkedLeaderboards", "false");

        if (PlayerPrefs.HasKey("yeOldeSwitcharoo") == false)
            PlayerPrefs.SetString("yeOldeSwitcharoo", "false");

        if (PlayerPrefs.HasKey("doNothing") == false)
            PlayerPrefs.SetString("doNothing", "false");

        if (PlayerPrefs.HasKey("lefty") == false)
            PlayerPrefs.SetString("lefty", "false");

        // Written with no guard, so removeAds reads "true" after every start. While it stays
        // "true", the remove-ads button's grow-in condition is not met.
        PlayerPrefs.SetString("removeAds", "true");

        if (PlayerPrefs.HasKey("theme") == false)
            PlayerPrefs.SetString("theme", "classic");

        if (PlayerPrefs.HasKey("music") == false)
            PlayerPrefs.SetString("music", "shuffle");

        // Default only; ScreenScaler also writes cameraSize from the screen ratio.
        if (PlayerPrefs.HasKey("cameraSize") == false)
            PlayerPrefs.SetFloat("cameraSize", 6.8f);

        if (PlayerPrefs.HasKey("cameraSizePercentOnZoom") == false)
            PlayerPrefs.SetFloat("cameraSizePercentOnZoom", 0.73f);
    }
}
