/// <summary>
/// Festival kinds, the values of sCFeast.kind.
/// </summary>
public enum FestivalSection
{
    Feast_Daily_Sign_Presents = 1,
    Feast_First_Recharge = 2,
    Feast_Dairy_Recharge = 4,
}
