namespace protocol
{
  /// <summary>
  /// Item type codes with a meaning of their own in pItemStack.item_type: an empty slot.
  /// </summary>
  public static class pItemType
  {
    public const int UNKNOWN = 0;
    public const int NONE = 0;
  }
}
