/*
 * Start publishes the instance statically; InstertScore scales scores by ten, truncates them, and
 * passes them on.
 */
using UnityEngine;

public class AddScore : GPGDemo
{

    public static AddScore Instance { get; private set; }

    void Start()
    {
        Instance = this;
    }

    public void InstertScore(float score)
    {
        OnAddScoreToLeaderBorad(GPGSIds.leaderboard_leaderboard, (int)(score * 10f));
    }
}
