using System.Drawing;

namespace Torvoza.Controls
{
    /// <summary>
    /// The base form of a bill: the toolbar and status bar, and a tab control whose first page holds
    /// the bill's grid.
    /// </summary>
    public partial class FormBillNormal : FormBill
    {
        public FormBillNormal()
        {
            InitializeComponent();
            this.imageList1.Images.Add("Edit", MakeGlyph(Color.SteelBlue, "E"));
            this.imageList1.Images.Add("Modify", MakeGlyph(Color.SteelBlue, "M"));
            this.imageList1.Images.Add("Save", MakeGlyph(Color.ForestGreen, "S"));
            this.imageList1.Images.Add("Cancel", MakeGlyph(Color.DarkOrange, "C"));
            this.imageList1.Images.Add("Exit", MakeGlyph(Color.Firebrick, "X"));
        }

        private static Bitmap MakeGlyph(Color color, string strLetter)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(color))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7F, FontStyle.Bold))
            {
                g.FillEllipse(brush, 0, 0, 15, 15);
                g.DrawString(strLetter, font, Brushes.White, 2F, 2F);
            }
            return bmp;
        }
    }
}
