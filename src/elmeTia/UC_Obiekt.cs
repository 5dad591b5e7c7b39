/*
 * Serves as a base user control for modules, holding a module id and name and an optional
 * grid-variant helper. The variant methods forward to that helper only once a derived class has
 * assigned it. The virtual hooks for columns, refresh, export and record count do nothing by
 * default. ZwrocBelki and ZwrocBarManagera throw until a derived control overrides them.
 */
using System;
using System.ComponentModel;


using System.Drawing;



using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace elmeTia
{
    public class UC_Obiekt : XtraUserControl
    {
        private IContainer components = null;

        protected Frm_Ladowanie vrcOkno = null;
        /// <summary>
        /// Null unless a derived control assigns it; while null, PodepnijWarianty and
        /// PokazEdytorWariantow do nothing.
        /// </summary>
        protected elmeTia.Warianty.Cl_Wariant vrcGrid = null;

        //Nazwa moulu, id modulu
        protected int vrcModulId;
        protected string vrcModulNazwa;
        public virtual string ModulNazwa
        {
            get { return this.vrcModulNazwa; }
        }

        public UC_Obiekt()
        {
            InitializeComponent();
        }

        protected void Eksport(GridControl vrpGrid, bool vrpWydruk)
        {
            // The grid and the print flag are passed on unchanged to the shared export routine.
            Cl_Wspolna.Eksport(vrpGrid, vrpWydruk);
        }

        //Warianty grida

        public void PodepnijWarianty(BarSubItem vrpKontrolka)
        {
            if (this.vrcGrid != null)
            {
                this.vrcGrid.PodepnijWarianty(vrpKontrolka);
            }
        }

        public void PokazEdytorWariantow()
        {
            if (this.vrcGrid != null)
            {
                this.vrcGrid.PokazEdytorWariantow();
            }
        }

        //------virtuals-------
        public virtual void WybierzKolumny(){}

        public virtual void Odswiez() { }

        public virtual void Eksport() { }

        /// <summary>
        /// The default reports zero records for controls that don't override it.
        /// </summary>
        public virtual int ZwrocIloscRekordow() { return 0; }

        public virtual Bars ZwrocBelki()
        {
            // Calling this on a control that doesn't override it throws, so any module whose
            // toolbars are requested must supply its own.
            throw new Exception("Należy przeciążyć metodę ZwrocBelki()");
        }

        public virtual BarManager ZwrocBarManagera()
        {
            throw new Exception("Należy przeciążyć metodę ZwrocBarManagera()");
        }       

        //Formularz

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Name = "UC_Obiekt";
            this.Size = new System.Drawing.Size(628, 462);
            this.ResumeLayout(false);
        }
    }
}
