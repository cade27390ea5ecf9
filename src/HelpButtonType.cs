/// <summary>
/// The help topics; each name is also the string table key of its text.
/// </summary>
public enum HelpButtonType
{
    Help_Enchanter_Intensify,
    Help_Enchanter_Identify,
    Help_Friend,
    Help_Result,
    Help_EveryDayTask,
    Help_Smithy_Repair,
    Help_Smithy_Split,
    Help_Smithy_Synthetic,
}
