using System;
using BELMETO.Models;
using PrileLin.Forms;

namespace ExportAndStyles
{
    /// <summary>
    /// Opens the export-options dialog and prints what was chosen, then builds the styles of a
    /// line, a break line and a point from one code-library line and prints them and their copies.
    /// </summary>
    static class Program
    {
        // Code, packed colour (red in the lowest byte), ..., point size (11), ..., line thickness
        // (13), break-line thickness (14).
        const string CodeLine = "ZID?*,33023,0,0,0,0,0,0,0,0,0,2.5,0,0.35,0.7";

        [STAThread]
        static void Main()
        {
            VolumeExportMenu menu = new VolumeExportMenu();
            menu.ShowDialog();
            if (menu.Cancelled)
                Console.WriteLine("Export: cancelled");
            else
                Console.WriteLine("Export: boundary " + menu.ExportBoundary + ", pile/void points " + menu.ExportPileVoidPoints + ", boundary points " + menu.ExportBoundaryPoints);

            string[] fields = CodeLine.Split(',');
            Print("line", new Features.LineFeature(fields[0], fields));
            Print("break line", new Features.LineFeature(fields[0], fields, true));
            Print("point", new Features.PointFeature(fields[0], fields));
        }

        static void Print(string kind, Feature feature)
        {
            foreach (Feature shown in new[] { feature, feature.Copy() })
                Console.WriteLine(kind + (shown == feature ? "" : " (copy)") + ": code " + shown.Code + ", colour " + shown.R + "," + shown.G + "," + shown.B + ", thickness " + shown.Thickness);
        }
    }
}
