/// <summary>
/// The help topics; each name is also the string table key of its text.
/// </summary>
public enum HelpButtonType
{
    Help_Enchanter_Intensify,
    Help_Enchanter_Identify,
}
