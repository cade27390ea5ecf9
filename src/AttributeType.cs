namespace common
{
    /// <summary>
    /// Keys of an event's values, by kind and order.
    /// </summary>
    public enum AttributeType : byte
    {
        Attr_ByteA = 1,
        Attr_IntA = 2,
        Attr_ByteB = 3,
    }
}
