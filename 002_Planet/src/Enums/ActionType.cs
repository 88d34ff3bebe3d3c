/*
 * Input action kinds numbered from 1, so the default value 0 matches no named member.
 */
namespace Planet.Enums
{
    public enum ActionType
    {
        Click = 1,
        HoldStart,
        HoldFinish,
        ChangeItem
    }
}
