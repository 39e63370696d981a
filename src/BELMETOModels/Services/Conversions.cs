namespace BELMETO.Services
{
    public static class Conversions
    {
        /// <summary>
        /// Unpacks a colour packed as a long integer: red in the lowest byte, then green, then blue.
        /// </summary>
        public static void LongIntToRGB(long colour, ref int r, ref int g, ref int b)
        {
            r = (int)(colour & 0xFF);
            g = (int)((colour >> 8) & 0xFF);
            b = (int)((colour >> 16) & 0xFF);
        }
    }
}
