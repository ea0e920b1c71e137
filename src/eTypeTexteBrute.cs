/*
 * Kinds of read text: words, a date or a number.
 */
namespace JALNETEC
{
    public enum eTypeTexteBrute
    {
        Texte,
        Date,
        Numerique
    }
}
