/// <summary>
/// The Kakao page.
/// </summary>
public class GameUIKakao : UIScreen<GameUIKakao>
{
}
