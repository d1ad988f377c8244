/*
 * Holds the player's gems and lives and the reward on offer; Instance is null until this
 * component's Start has run.
 */
using UnityEngine;

public class InitScript : MonoBehaviour
{
    public static InitScript Instance;

    public RewardedAdsType currentReward;

    public int rewardedGems = 5;

    public int gems;

    public int lifes;

    public int CapOfLife = 5;

    void Start()
    {
        Instance = this;
    }

    public void AddGems(int count)
    {
        gems += count;
    }

    public void RestoreLifes()
    {
        lifes = CapOfLife;
    }
}
