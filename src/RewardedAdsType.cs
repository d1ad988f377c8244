/// <summary>
/// Reward kinds, whose order matches the menu names Program indexes by value.
/// </summary>
public enum RewardedAdsType
{
    GetGems,
    GetLifesInLevel,
    GetGoOn
}
