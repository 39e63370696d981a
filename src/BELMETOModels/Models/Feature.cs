namespace BELMETO.Models
{
    /// <summary>
    /// Style of a feature from the code library: its code, colour and thickness.
    /// </summary>
    public abstract class Feature
    {
        public string Code { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public double Thickness { get; set; }

        public abstract Feature Copy();
    }
}
