namespace common
{
    /// <summary>
    /// The kinds of world message.
    /// </summary>
    public enum ChatDefine : byte
    {
        Notcie_ReviveTime = 1,
    }
}
