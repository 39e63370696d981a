/*
 * Builds line and point feature descriptions from a record already split into text fields. Each
 * constructor strips '?' and '*' from the code and turns the numeric colour in args[1] into R, G,
 * B through Conversions.LongIntToRGB. It then reads a thickness from a fixed field position. Copy
 * returns a new instance holding the same code, thickness and colour.
 */
using BELMETO.Services;

namespace BELMETO.Models
{
    public class Features
    {
        public Features()
        {
        }

        public class LineFeature : Feature
        {
            public LineFeature() { }
            public LineFeature(string code, string[] args, bool isBreakLine = false)
            {
                // Removes every '?' and '*', so "*RD?" becomes "RD".
                Code = code.Replace("?", "").Replace("*", "");
                long colour = 0;
                // A colour field that is not a whole number gives black, 0,0,0.
                if (!long.TryParse(args[1], out colour))
                {
                    R = 0;
                    G = 0;
                    B = 0;
                }
                else
                {
                    int r = 0, g = 0, b = 0;
                    Conversions.LongIntToRGB(colour, ref r, ref g, ref b);
                    R = r;
                    G = g;
                    B = b;
                }

                double thickness = 0;
                string thicknessText = "";
                // Break lines keep thickness one field later, so args needs at least 15 elements
                // for them and 14 otherwise.
                if (isBreakLine)
                {
                    thicknessText = args[14];
                }
                else
                {
                    thicknessText = args[13];
                }

                // If parsing fails, TryParse sets thickness to 0, so Thickness becomes 0.
                double.TryParse(thicknessText, out thickness);
                Thickness = thickness;
            }
            public override Feature Copy()
            {
                return new LineFeature { Code=Code, Thickness = Thickness, R = R, G = G, B = B };
            }
        }

        public class PointFeature : Feature
        {
            public PointFeature() { }
            public PointFeature(string code, string[] args)
            {
                Code = code.Replace("?", "").Replace("*", "");
                long colour = 0;
                if (!long.TryParse(args[1], out colour))
                {
                    R = 0;
                    G = 0;
                    B = 0;
                }
                else
                {
                    int r = 0, g = 0, b = 0;
                    Conversions.LongIntToRGB(colour, ref r, ref g, ref b);
                    R = r;
                    G = g;
                    B = b;
                }

                double thickness = 0.2;
                // Text in args[11] that does not parse gives a thickness of 1.
                if (!double.TryParse(args[11], out thickness))
                {
                    thickness = 1;
                }
                Thickness = thickness;
            }

            /// <summary>
            /// Only code, thickness and colour are carried into the new instance.
            /// </summary>
            public override Feature Copy()
            {
                return new PointFeature { Code = Code, Thickness = Thickness, R = R, G = G, B = B };
            }
        }
    }
}
