/*
 * Ways to combine conditions: fixed results or logical operators.
 */
namespace LauncherManager.Variables
{
    public enum NConditionMode
    {
        Always,
        Never,
        And,
        Or,
        Xor,
        Not
    }
}
