/*
 * Lists four status values numbered 0 to 3 by declaration order, so reordering members changes
 * their numbers.
 */
namespace telmeren.rLeaf.Serial
{
public enum MotorStatus
{
    UP,
    DOWN,
    STOP,
    MISC
}
}
