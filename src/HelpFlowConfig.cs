/// <summary>
/// Where the tutorial stands: the help flow it runs and the step of that flow.
/// </summary>
public static class HelpFlowConfig
{
    public static int CurrentHelpFlowID;
    public static int CurrentSequenceNumber;
}
