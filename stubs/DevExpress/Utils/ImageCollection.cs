// Stand-in for DevExpress WinForms (stubs/DevExpress): ImageCollection; without an image stream, named slots get blank placeholder images.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    [Serializable]
    public class ImageCollectionStreamer { }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new Obrazy(this); }
        public ImageCollection(IContainer c) : this() { c?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// ImageStream is only stored. The real ImageCollection loads its images from this stream,
        /// so here images come only from AddImage or from SetKeyName placeholders.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public Color TransparentColor { get; set; }
        public Obrazy Images { get; }
        public void AddImage(Image i) { Images.Add(i); }
        public void AddImage(Image i, string k) { Images.Add(i, k); }
        public void BeginInit() { }
        public void EndInit() { }

        public class Obrazy
        {
            readonly ImageCollection vrcWlasciciel;
            readonly List<Image> vrcLista = new List<Image>();
            readonly List<string> vrcKlucze = new List<string>();
            internal Obrazy(ImageCollection w) { vrcWlasciciel = w; }
            public int Count { get { return vrcLista.Count; } }
            public Image this[int i] { get { return i >= 0 && i < vrcLista.Count ? vrcLista[i] : null; } }
            public Image this[string k] { get { return this[vrcKlucze.IndexOf(k)]; } }
            public string[] Keys { get { return vrcKlucze.ToArray(); } }
            public void Add(Image i) { Add(i, ""); }
            public void Add(Image i, string k) { vrcLista.Add(i); vrcKlucze.Add(k ?? ""); }
            public int IndexOf(string k) { return vrcKlucze.IndexOf(k); }
            public void Clear() { vrcLista.Clear(); vrcKlucze.Clear(); }
            public void SetKeyName(int i, string k)
            {
                while (vrcLista.Count <= i) Add(new Bitmap(Math.Max(1, vrcWlasciciel.ImageSize.Width), Math.Max(1, vrcWlasciciel.ImageSize.Height)));
                vrcKlucze[i] = k ?? "";
            }
        }
    }
}
