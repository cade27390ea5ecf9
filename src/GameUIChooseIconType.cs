/// <summary>
/// The icons of the side bar, one per screen; each name is also the string table key of its title.
/// </summary>
public enum GameUIChooseIconType
{
    Character,
    BackPack,
    Talent,
    Skill,
    Task,
    Friend,
    Soul,
    Sprite,
}
