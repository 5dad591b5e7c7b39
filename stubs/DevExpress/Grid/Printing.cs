// Stand-in for DevExpress WinForms (stubs/DevExpress): text export options, a print preview form (own page rendering, so no printer is needed) and a minimal XtraReport.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class TextExportOptions
    {
        public TextExportOptions() : this("\t") { }
        public TextExportOptions(string vrpSeparator) : this(vrpSeparator, new UTF8Encoding(true)) { }
        public TextExportOptions(string vrpSeparator, Encoding vrpKodowanie) { Separator = vrpSeparator; Encoding = vrpKodowanie; }
        public string Separator { get; set; }
        public Encoding Encoding { get; set; }
        public bool QuoteStringsWithSeparators { get; set; } = true;
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;

        internal string Linia(string[] vrpPola)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < vrpPola.Length; i++)
            {
                string p = vrpPola[i] ?? "";
                if (QuoteStringsWithSeparators && (p.Contains(Separator) || p.Contains("\"") || p.Contains("\n")))
                    p = "\"" + p.Replace("\"", "\"\"") + "\"";
                if (i > 0) b.Append(Separator);
                b.Append(p);
            }
            return b.ToString();
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    // Shows a table (title, column captions, rows) as A4 pages; "Drukuj" sends the same pages to a printer.
    public class PrintPreviewFormEx : Form
    {
        const int SzerStrony = 827, WysStrony = 1169, Margines = 50;
        readonly Font vrcCzcionka = new Font(FontFamily.GenericSansSerif, 8f), vrcTytulowa = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
        readonly PictureBox vrcObraz = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, BackColor = Color.White, Location = new Point(10, 10) };
        readonly ToolStripLabel vrcStronaEtykieta = new ToolStripLabel();
        int vrcStrona, vrcDrukowana;

        /// <summary>
        /// The real PrintPreviewFormEx shows a document built by a PrintingSystem. This stub's
        /// constructor takes the table itself, as a title, captions, widths and rows, and draws
        /// page 0 straight away with GDI+.
        /// </summary>
        public PrintPreviewFormEx(string vrpTytul, string[] vrpNaglowki, int[] vrpSzerokosci, List<string[]> vrpWiersze)
        {
            Title = vrpTytul ?? ""; Headers = vrpNaglowki; Widths = vrpSzerokosci; Rows = vrpWiersze;
            Text = "Podgląd wydruku" + (Title.Length > 0 ? " - " + Title : "");
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Panel p = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DarkGray };
            p.Controls.Add(vrcObraz);
            ToolStrip t = new ToolStrip();
            t.Items.Add(new ToolStripButton("Drukuj...", null, (o, e) => Drukuj()));
            t.Items.Add(new ToolStripButton("<", null, (o, e) => PokazStrone(vrcStrona - 1)));
            t.Items.Add(vrcStronaEtykieta);
            t.Items.Add(new ToolStripButton(">", null, (o, e) => PokazStrone(vrcStrona + 1)));
            t.Items.Add(new ToolStripButton("Zamknij", null, (o, e) => Close()));
            Controls.Add(p);
            Controls.Add(t);
            PokazStrone(0);
        }

        public string Title { get; private set; }
        public string[] Headers { get; private set; }
        public int[] Widths { get; private set; }
        public List<string[]> Rows { get; private set; }
        public int CurrentPage { get { return vrcStrona; } }
        int WysWiersza { get { return vrcCzcionka.Height + 6; } }
        int WierszyNaStrone(int vrpWysokosc) { return Math.Max(1, (vrpWysokosc - vrcTytulowa.Height - 10 - WysWiersza - 2 * vrcCzcionka.Height) / WysWiersza); }
        public int PageCount { get { return Math.Max(1, (Rows.Count + WierszyNaStrone(WysStrony - 2 * Margines) - 1) / WierszyNaStrone(WysStrony - 2 * Margines)); } }

        public void PokazStrone(int vrpStrona)
        {
            vrcStrona = Math.Max(0, Math.Min(PageCount - 1, vrpStrona));
            Bitmap b = new Bitmap(SzerStrony, WysStrony);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                Rysuj(g, new Rectangle(Margines, Margines, SzerStrony - 2 * Margines, WysStrony - 2 * Margines), vrcStrona);
            }
            Image stary = vrcObraz.Image;
            vrcObraz.Image = b;
            if (stary != null) stary.Dispose();
            vrcStronaEtykieta.Text = "Strona " + (vrcStrona + 1) + " z " + PageCount;
        }

        // Draws one page; returns true while more pages follow.
        bool Rysuj(Graphics g, Rectangle r, int vrpStrona)
        {
            int naStrone = WierszyNaStrone(r.Height), y = r.Top, suma = 0;
            foreach (int s in Widths) suma += Math.Max(1, s);
            float skala = suma == 0 ? 1 : (float)r.Width / suma;
            StringFormat f = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center };
            if (Title.Length > 0) g.DrawString(Title, vrcTytulowa, Brushes.Black, r.Left, y);
            y += vrcTytulowa.Height + 10;
            int od = vrpStrona * naStrone, h = WysWiersza;
            for (int w = -1; w < naStrone && od + w < Rows.Count; w++)
            {
                string[] pola = w < 0 ? Headers : Rows[od + w];
                float x = r.Left;
                if (w < 0) g.FillRectangle(Brushes.Gainsboro, r.Left, y, r.Width, h);
                for (int i = 0; i < pola.Length && i < Widths.Length; i++)
                {
                    float sz = Math.Max(1, Widths[i]) * skala;
                    g.DrawString(pola[i] ?? "", vrcCzcionka, Brushes.Black, new RectangleF(x + 2, y, sz - 4, h), f);
                    x += sz;
                }
                g.DrawLine(Pens.Gray, r.Left, y + h, r.Right, y + h);
                y += h;
            }
            g.DrawString("Strona " + (vrpStrona + 1) + " z " + PageCount, vrcCzcionka, Brushes.Black, r.Left, r.Bottom - vrcCzcionka.Height);
            return vrpStrona + 1 < PageCount;
        }

        void Drukuj()
        {
            PrintDocument d = new PrintDocument { DocumentName = Title };
            d.BeginPrint += (o, e) => vrcDrukowana = 0;
            d.PrintPage += (o, e) => { e.HasMorePages = Rysuj(e.Graphics, e.MarginBounds, vrcDrukowana++); };
            try
            {
                using (PrintDialog p = new PrintDialog { Document = d, UseEXDialog = true })
                    if (p.ShowDialog(this) == DialogResult.OK) d.Print();
            }
            catch (Exception ex) { MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && vrcObraz.Image != null) vrcObraz.Image.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XtraReportColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 100;
        public string FormatString { get; set; } = "";
    }

    // Minimal report: rows of DataSource/DataMember in the declared columns, under DisplayName as the title.
    public class XtraReport : Component
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public string DisplayName { get; set; } = "";
        public List<XtraReportColumn> Columns { get; } = new List<XtraReportColumn>();

        /// <summary>
        /// The real XtraReport lays out its content as bands and controls and has no Columns list
        /// or AddColumn. In this stub the declared columns are the only layout, and they decide
        /// which fields GetRows reads.
        /// </summary>
        public XtraReportColumn AddColumn(string vrpFieldName, string vrpCaption, int vrpWidth = 100, string vrpFormatString = "")
        {
            XtraReportColumn k = new XtraReportColumn { FieldName = vrpFieldName, Caption = vrpCaption, Width = vrpWidth, FormatString = vrpFormatString ?? "" };
            Columns.Add(k);
            return k;
        }

        public List<string[]> GetRows()
        {
            List<string[]> w = new List<string[]>();
            if (DataSource == null) return w;
            IList l = ListBindingHelper.GetList(DataSource, DataMember) as IList;
            if (l == null) return w;
            PropertyDescriptorCollection p = ListBindingHelper.GetListItemProperties(l);
            foreach (object o in l)
            {
                string[] r = new string[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                {
                    PropertyDescriptor d = p.Find(Columns[i].FieldName, true);
                    object x = d == null ? null : d.GetValue(o);
                    r[i] = x == null || x is DBNull ? "" : x is IFormattable && Columns[i].FormatString.Length > 0 ? ((IFormattable)x).ToString(Columns[i].FormatString, null) : x.ToString();
                }
                w.Add(r);
            }
            return w;
        }

        Form UtworzPodglad()
        {
            string[] n = new string[Columns.Count];
            int[] s = new int[Columns.Count];
            for (int i = 0; i < Columns.Count; i++) { n[i] = Columns[i].Caption ?? Columns[i].FieldName; s[i] = Columns[i].Width; }
            return new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx(DisplayName, n, s, GetRows());
        }

        /// <summary>
        /// In the real library these preview methods come from ReportPrintTool extensions and show
        /// the report's bands. Here both open the stub's own table preview, built from the columns
        /// and GetRows.
        /// </summary>
        public void ShowPreviewDialog() { using (Form f = UtworzPodglad()) f.ShowDialog(); }
        public void ShowPreview() { UtworzPodglad().Show(); }
    }
}
