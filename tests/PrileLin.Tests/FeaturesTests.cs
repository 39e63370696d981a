/*
 * Checks that line and point features take their code, colour and thickness from a code-library
 * record, fall back when fields do not parse, and copy into a separate feature of the same type.
 */
using BELMETO.Models;
using Xunit;

namespace PrileLin.Tests
{
    public class FeaturesTests
    {
        // Code, packed colour (red in the lowest byte), ..., point size (11), ..., line thickness
        // (13), break-line thickness (14).
        static readonly string[] Fields = "ZID?*,33023,0,0,0,0,0,0,0,0,0,2.5,0,0.35,0.7".Split(',');
        /// <summary>
        /// The same layout with words where the colour and sizes belong, so none of the numbers
        /// parse.
        /// </summary>
        static readonly string[] Unreadable = "X,crna,0,0,0,0,0,0,0,0,0,velika,0,tanka,0".Split(',');

        static void AssertStyle(Feature feature, string code, int r, int g, int b, double thickness)
        {
            Assert.Equal(new object[] { code, r, g, b, thickness }, new object[] { feature.Code, feature.R, feature.G, feature.B, feature.Thickness });
        }

        [Fact]
        public void StylesAreReadFromTheCodeLibraryFields()
        {
            // 33023 is 0x80FF, so with red in the lowest byte it gives 255, 128, 0. "ZID?*" is
            // expected back as "ZID". The extra true argument selects the break-line thickness,
            // 0.7, instead of 0.35.
            AssertStyle(new Features.LineFeature(Fields[0], Fields), "ZID", 255, 128, 0, 0.35);
            AssertStyle(new Features.LineFeature(Fields[0], Fields, true), "ZID", 255, 128, 0, 0.7);
            AssertStyle(new Features.PointFeature(Fields[0], Fields), "ZID", 255, 128, 0, 2.5);
        }

        [Fact]
        public void UnreadableFieldsFallBack()
        {
            AssertStyle(new Features.LineFeature(Unreadable[0], Unreadable), "X", 0, 0, 0, 0);
            // The fallbacks differ by type: a line gets thickness 0, a point size 1.
            AssertStyle(new Features.PointFeature(Unreadable[0], Unreadable), "X", 0, 0, 0, 1);
        }

        [Fact]
        public void CopyIsAnEqualSeparateStyle()
        {
            foreach (Feature feature in new Feature[] { new Features.LineFeature(Fields[0], Fields), new Features.PointFeature(Fields[0], Fields) })
            {
                Feature copy = feature.Copy();
                Assert.IsType(feature.GetType(), copy);
                AssertStyle(copy, feature.Code, feature.R, feature.G, feature.B, feature.Thickness);
                copy.R = 1;
                Assert.Equal(255, feature.R);
            }
        }
    }
}
