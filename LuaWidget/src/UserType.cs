/// <summary>
/// Account kinds stored in RuntimePlayerData._CurrentUserType.
/// </summary>
public class UserType
{
    public const int KUserFacebook = 0;
    public const int KUserKakao = 3;
}
