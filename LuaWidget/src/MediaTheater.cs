/// <summary>
/// Base of the theaters that show a user's media (face photo, barrage text): a photo theater whose
/// picture comes from the package or from the user.
/// </summary>
public class MediaTheater : PhotoTheater
{
}
