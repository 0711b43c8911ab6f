namespace WebKart.talriVan
{
    public partial class brirariaDayWorkDetail
    {
        protected global::System.Web.UI.WebControls.ImageButton imgBtnNextDay;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.ImageButton imgBtnPreDay;
        protected global::System.Web.UI.WebControls.Image Image4;
        protected global::Telerik.Web.UI.RadTabStrip RadTabStrip1;
        protected global::Telerik.Web.UI.RadMultiPage RadMultiPage1;
        protected global::Telerik.Web.UI.RadPageView RadPageView1;
        protected global::Telerik.Web.UI.RadGrid grdIOInfo;
        protected global::Telerik.Web.UI.RadPageView RadPageView2;
        protected global::Telerik.Web.UI.RadGrid grdVacationList;
        protected global::Telerik.Web.UI.RadPageView RadPageView3;
        protected global::Telerik.Web.UI.RadGrid grdMamoriatList;
        protected global::System.Web.UI.WebControls.Label lblSelectedPersonName;
        protected global::System.Web.UI.WebControls.Label lblShabKari;
        protected global::System.Web.UI.WebControls.Label lblHozoreKari;
        protected global::System.Web.UI.WebControls.Label lblGrogeKari;
        protected global::System.Web.UI.WebControls.Label lblkarkardeKol;
        protected global::System.Web.UI.WebControls.Label lblTajilmojazDovom;
        protected global::System.Web.UI.WebControls.Label lbltajilMojazAval;
        protected global::System.Web.UI.WebControls.Label lblTakhirMojazDovom;
        protected global::System.Web.UI.WebControls.Label lblTakhirMojazAval;
        protected global::System.Web.UI.WebControls.Label lblTakhireServis;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label lbltajilAkhar;
        protected global::System.Web.UI.WebControls.Label lblTajilAval;
        protected global::System.Web.UI.WebControls.Label lblTakhireAkhar;
        protected global::System.Web.UI.WebControls.Label lblTakhireAval;
        protected global::System.Web.UI.WebControls.Label lblGheibat;
        protected global::System.Web.UI.WebControls.Label lblKhorojeGheireMojaz;
        protected global::System.Web.UI.WebControls.Label lblKasreKareVijhe;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Label lblEzafeKarDarMamoriat;
        protected global::System.Web.UI.WebControls.Label lblEzafeKareMojazTatil;
        protected global::System.Web.UI.WebControls.Label lblEzafeKarGheireMojaztatil;
        protected global::System.Web.UI.WebControls.Label lblEzafeKareAdiMojaz;
        protected global::System.Web.UI.WebControls.Label lblEzafeKarAdiGheireMojaz;
        protected global::System.Web.UI.WebControls.Label lblEzafeKarGheireTatilDarMamoriat;
        protected global::System.Web.UI.WebControls.Label lblEzafeKarTatilDarMamoriat;
        protected global::System.Web.UI.WebControls.Label lblEzafeKareMojazDarVaghfe;
        protected global::System.Web.UI.WebControls.Label lblEzafeKaregheirMojazDarVaghfe;
        protected global::System.Web.UI.WebControls.Label lblKoleEzafeKar;
        protected global::System.Web.UI.WebControls.Label lblEzafeKareVijhe;
        protected global::System.Web.UI.WebControls.Label lblKoleEzafeKareGheireMojaz;
        protected global::System.Web.UI.WebControls.Label lblKoleEzafeKareMojaz;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Label lblKoleMorakhasi;
        protected global::System.Web.UI.WebControls.Label lblhozormorakhasiRozane;
        protected global::System.Web.UI.WebControls.Label lblMorakhasiBaHoghogh;
        protected global::System.Web.UI.WebControls.Label lblMorakhasiBiHoghogh;
        protected global::System.Web.UI.WebControls.HyperLink hlPrint;
    }
}
