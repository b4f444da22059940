/*
 * Holds the quote, pipe and space characters twice over, as one-character strings and as chars,
 * for code that needs either form.
 */
namespace Velnelia
{
    public static class StringConstants
    {
        public const string DoubleQuotation  = "\"";
        public const string Pipe             = "|";
        public const string SingleQuotation  = "'";
        public const string Space            = " ";
    }

    public static class CharConstants
    {
        public const char DOUBLE_QUOTATION = '"';
        public const char SINGLE_QUOTATION = '\'';
        public const char SPACE = ' ';
        public const char PIPE = '|';
    }
}
