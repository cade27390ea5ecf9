namespace common
{
    /// <summary>
    /// Codes of the server's events.
    /// </summary>
    public static class PktTypeDefine
    {
        public const byte PKT_SWorldMessage = 20;
    }
}
