/*
 * Defines three adjustment modes: Nothing, Size and Postion.
 */
namespace evralia
{
    public enum EnumAdjust
    {
        Nothing,
        Size,
        Postion
    }
}
