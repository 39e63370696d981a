namespace PrileLin.Controls.Rendering
{
    /// <summary>
    /// A class of all colour used for objects in labelx
    /// </summary>
    public class ObjectColors
    {
        //colours
        /// <summary>
        /// Colour of main labelx form, and some of the borders
        /// </summary>
        public static int formColourMainR { get; set; } = 50;
        /// <summary>
        /// Colour of main labelx form, and some of the borders
        /// </summary>
        public static int formColourMainG { get; set; } = 50;
        /// <summary>
        /// Colour of main labelx form, and some of the borders
        /// </summary>
        public static int formColourMainB { get; set; } = 50;
        /// <summary>
        /// Slightly darker than colour of main form
        /// </summary>
        public static int formLineColourR { get; set; } = formColourMainR - 10;
        /// <summary>
        /// Slightly darker than colour of main form
        /// </summary>
        public static int formLineColourG { get; set; } = formColourMainG - 10;
        /// <summary>
        /// Slightly darker than colour of main form
        /// </summary>
        public static int formLineColourB { get; set; } = formColourMainB - 10;
        /// <summary>
        /// Colour of text
        /// </summary>
        public static int textColourR { get; set; } = 255;
        /// <summary>
        /// Colour of text
        /// </summary>
        public static int textColourG { get; set; } = 255;
        /// <summary>
        /// Colour of text
        /// </summary>
        public static int textColourB { get; set; } = 255;
        /// <summary>
        /// A colour slightly lighter than the main form colour
        /// </summary>
        public static int formColourSecondaryR { get; set; } = formColourMainR + 65;
        /// <summary>
        /// A colour slightly lighter than the main form colour
        /// </summary>
        public static int formColourSecondaryG { get; set; } = formColourMainG + 65;
        /// <summary>
        /// A colour slightly lighter than the main form colour
        /// </summary>
        public static int formColourSecondaryB { get; set; } = formColourMainB + 65;
        /// <summary>
        /// A colour slightly lighter than the secondary colour
        /// </summary>
        public static int formColour3R { get; set; } = formColourSecondaryR + 15;
        /// <summary>
        /// A colour slightly lighter than the secondary colour
        /// </summary>
        public static int formColour3G { get; set; } = formColourSecondaryG + 15;
        /// <summary>
        /// A colour slightly lighter than the secondary colour
        /// </summary>
        public static int formColour3B { get; set; } = formColourSecondaryB + 15;
        /// <summary>
        /// Colour of an object with no state, same as the secondary colour
        /// </summary>
        public static int noStateR { get; set; } = formColourSecondaryR;
        /// <summary>
        /// Colour of an object with no state, same as the secondary colour
        /// </summary>
        public static int noStateG { get; set; } = formColourSecondaryG;
        /// <summary>
        /// Colour of an object with no state, same as the secondary colour
        /// </summary>
        public static int noStateB { get; set; } = formColourSecondaryB;
        /// <summary>
        /// A colour to highlight button presses
        /// </summary>
        public static int mDownR { get; set; } = 0;
        /// <summary>
        /// A colour to highlight button presses
        /// </summary>
        public static int mDownG { get; set; } = 122;
        /// <summary>
        /// A colour to highlight button presses
        /// </summary>
        public static int mDownB { get; set; } = 204;
        /// <summary>
        /// A colour to highlight objects that are disabled
        /// </summary>
        public static int objDisabledR { get; set; } = formColourMainR + 20;
        /// <summary>
        /// A colour to highlight objects that are disabled
        /// </summary>
        public static int objDisabledG { get; set; } = formColourMainG + 20;
        /// <summary>
        /// A colour to highlight objects that are disabled
        /// </summary>
        public static int objDisabledB { get; set; } = formColourMainB + 20;
        /// <summary>
        /// Colour of a button with no state that has the mouse over it
        /// </summary>
        public static int mOverR { get; set; } = noStateR + 25;
        /// <summary>
        /// Colour of a button and labelx field that has the mouse over it
        /// </summary>
        public static int mOverG { get; set; } = noStateG + 25;
        /// <summary>
        /// Colour of a button and labelx field that has the mouse over it
        /// </summary>
        public static int mOverB { get; set; } = noStateB + 25;
        /// <summary>
        /// The foreColour of the borders on objects when focused
        /// </summary>
        public static int borderFocusR { get; set; } = 24;
        /// <summary>
        /// The foreColour of the borders on objects when focused
        /// </summary>
        public static int borderFocusG { get; set; } = 24;
        /// <summary>
        /// The foreColour of the borders on objects when focused
        /// </summary>
        public static int borderFocusB { get; set; } = 24;
        /// <summary>
        /// The foreColour of the borders on objects when unfocused
        /// </summary>
        public static int borderUnfocusR { get; set; } = 56;
        /// <summary>
        /// The foreColour of the borders on objects when unfocused
        /// </summary>
        public static int borderUnfocusG { get; set; } = 56;
        /// <summary>
        /// The foreColour of the borders on objects when unfocused
        /// </summary>
        public static int borderUnfocusB { get; set; } = 56;
        /// <summary>
        /// The foreColour of the borders on button when not enabled
        /// </summary>
        public static int borderDisabledR { get; set; } = 48;
        /// <summary>
        /// The foreColour of the borders on button when not enabled
        /// </summary>
        public static int borderDisabledG { get; set; } = 48;
        /// <summary>
        /// The foreColour of the borders on button when not enabled
        /// </summary>
        public static int borderDisabledB { get; set; } = 48;
    }
}
