/*
 * A single enum, Units, whose only value is None.
 */
namespace NsRegNumericUpDown
{
    public enum Units
    {
        None
    }
}
