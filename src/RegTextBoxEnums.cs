/*
 * Declares the Mask and Units choices; Units offers only None.
 */
namespace NsRegTextBox
{
    public enum Mask
    {
        None,
        Decimal,
        Digit
    }

    public enum Units
    {
        None
    }
}
