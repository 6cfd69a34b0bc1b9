/*
 * Two enums: Mask with three values, and Units holding only None.
 */
namespace NsRegLabel
{
    public enum Mask
    {
        None,
        Numeric,
        Decimal
    }

    public enum Units
    {
        None
    }
}
