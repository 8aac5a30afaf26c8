/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace evralia
{
    public delegate void UpdateState();
}
