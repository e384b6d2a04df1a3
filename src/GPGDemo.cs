/*
 * Sets up Google Play Games as Unity's social platform and wraps sign-in, the leaderboard UI and
 * score reporting. Start configures the platform, and it signs in only in the Menu scene. The
 * static score method reports only while that sign-in holds, and it logs success or failure.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds leaderboard ID constants to pass to OnAddScoreToLeaderBorad.
/// </summary>
public static class GPGSIds {
  public const string leaderboard_leaderboard = "YOUR_LEADERBOARD_ID";
  }

public class GPGDemo : MonoBehaviour
{

    static Action<bool> oc = null;
    static Action<bool> od = null;

    void Start()
    {   	
        //초기화
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
           .Build();
 
        // The configuration must be set before Activate makes Play Games the handler behind Social
        // calls.
        PlayGamesPlatform.InitializeInstance(config);

        PlayGamesPlatform.Activate();

        // Other scenes rely on a sign-in already made from the menu.
        if(SceneManager.GetActiveScene().name == "Menu")
        {
            LogIn();
        }
    }

    public void LogIn()
    {
        Social.localUser.Authenticate((bool success) =>
        {
        });
    }


    
    //리더보드 UI 보기 - 유니티의 리더보드를 이용하는 방식
    public void ShowLeaderboardsUI()
    {
            Social.ShowLeaderboardUI();
    }
    //리더보드에 점수 기록하기
    //매개변수로 리더보드 ID, 점수 입력
    public static void OnAddScoreToLeaderBorad(string leaderboardID, long score)
    {
         // When no user is signed in, the score is dropped without any log.
         if (Social.localUser.authenticated) {
                Social.ReportScore(score,leaderboardID, (bool success) =>
                {
                    // handle success or failure
                    if (success)
                    {
                        Debug.Log("Update Score Success");
                    }
                    else
                    {
                        Debug.Log("Update Score Fail");
                    }
                });
            
        }
    }
}
