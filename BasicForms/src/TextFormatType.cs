/*
 * Defines three text formatting kinds; with no explicit values, they number from zero.
 */
namespace BasicForms
{
    public enum TextFormatType
    {   
        Code,
        Integer,
        Money
    }
}
