using UnityEngine;
using Xunit;
using Scripts.Manager;

// The code keeps static state (RefManager, TwitterAPI, PlayerPrefs): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the home scene as the example does, for a new player who is not logged in.
/// </summary>
static class Home
{
    public static GameObject Load()
    {
        PlayerPrefs.DeleteAll();
        RefManager.player = new Player();
        return HomeScene.Load();
    }
}
