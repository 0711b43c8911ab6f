<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaDayWorkDetail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblSelectedPersonName" runat="server" />
    <table>
        <tr>
            <td><asp:ImageButton ID="imgBtnPreDay" runat="server" AlternateText="روز قبل" OnClick="imgBtnPreDay_Click" /></td>
            <td><asp:Label ID="lblMsg" runat="server" /></td>
            <td><asp:ImageButton ID="imgBtnNextDay" runat="server" AlternateText="روز بعد" OnClick="imgBtnNextDay_Click" /></td>
        </tr>
    </table>
    <asp:Image ID="Image1" runat="server" AlternateText="کارکرد" />
    <table>
            <tr><td>گروه کاری:</td><td><asp:Label ID="lblGrogeKari" runat="server" /></td></tr>
            <tr><td>حضور:</td><td><asp:Label ID="lblHozoreKari" runat="server" /></td></tr>
            <tr><td>کارکرد کل:</td><td><asp:Label ID="lblkarkardeKol" runat="server" /></td></tr>
            <tr><td>شب کاری:</td><td><asp:Label ID="lblShabKari" runat="server" /></td></tr>
    </table>
    <asp:Image ID="Image2" runat="server" AlternateText="کسر کار" />
    <table>
            <tr><td>تاخیر اول:</td><td><asp:Label ID="lblTakhireAval" runat="server" /></td></tr>
            <tr><td>تاخیر آخر:</td><td><asp:Label ID="lblTakhireAkhar" runat="server" /></td></tr>
            <tr><td>تعجیل اول:</td><td><asp:Label ID="lblTajilAval" runat="server" /></td></tr>
            <tr><td>تعجیل آخر:</td><td><asp:Label ID="lbltajilAkhar" runat="server" /></td></tr>
            <tr><td>تاخیر مجاز اول:</td><td><asp:Label ID="lblTakhirMojazAval" runat="server" /></td></tr>
            <tr><td>تاخیر مجاز دوم:</td><td><asp:Label ID="lblTakhirMojazDovom" runat="server" /></td></tr>
            <tr><td>تعجیل مجاز اول:</td><td><asp:Label ID="lbltajilMojazAval" runat="server" /></td></tr>
            <tr><td>تعجیل مجاز دوم:</td><td><asp:Label ID="lblTajilmojazDovom" runat="server" /></td></tr>
            <tr><td>تاخیر سرویس:</td><td><asp:Label ID="lblTakhireServis" runat="server" /></td></tr>
            <tr><td>غیبت:</td><td><asp:Label ID="lblGheibat" runat="server" /></td></tr>
            <tr><td>خروج غیرمجاز:</td><td><asp:Label ID="lblKhorojeGheireMojaz" runat="server" /></td></tr>
            <tr><td>کسر کار ویژه:</td><td><asp:Label ID="lblKasreKareVijhe" runat="server" /></td></tr>
    </table>
    <asp:Image ID="Image3" runat="server" AlternateText="اضافه کار" />
    <table>
            <tr><td>اضافه کار عادی مجاز:</td><td><asp:Label ID="lblEzafeKareAdiMojaz" runat="server" /></td></tr>
            <tr><td>اضافه کار عادی غیرمجاز:</td><td><asp:Label ID="lblEzafeKarAdiGheireMojaz" runat="server" /></td></tr>
            <tr><td>اضافه کار تعطیل مجاز:</td><td><asp:Label ID="lblEzafeKareMojazTatil" runat="server" /></td></tr>
            <tr><td>اضافه کار تعطیل غیرمجاز:</td><td><asp:Label ID="lblEzafeKarGheireMojaztatil" runat="server" /></td></tr>
            <tr><td>اضافه کار در ماموریت:</td><td><asp:Label ID="lblEzafeKarDarMamoriat" runat="server" /></td></tr>
            <tr><td>اضافه کار غیرتعطیل در ماموریت:</td><td><asp:Label ID="lblEzafeKarGheireTatilDarMamoriat" runat="server" /></td></tr>
            <tr><td>اضافه کار تعطیل در ماموریت:</td><td><asp:Label ID="lblEzafeKarTatilDarMamoriat" runat="server" /></td></tr>
            <tr><td>اضافه کار مجاز در وقفه:</td><td><asp:Label ID="lblEzafeKareMojazDarVaghfe" runat="server" /></td></tr>
            <tr><td>اضافه کار غیرمجاز در وقفه:</td><td><asp:Label ID="lblEzafeKaregheirMojazDarVaghfe" runat="server" /></td></tr>
            <tr><td>اضافه کار ویژه:</td><td><asp:Label ID="lblEzafeKareVijhe" runat="server" /></td></tr>
            <tr><td>کل اضافه کار مجاز:</td><td><asp:Label ID="lblKoleEzafeKareMojaz" runat="server" /></td></tr>
            <tr><td>کل اضافه کار غیرمجاز:</td><td><asp:Label ID="lblKoleEzafeKareGheireMojaz" runat="server" /></td></tr>
            <tr><td>کل اضافه کار:</td><td><asp:Label ID="lblKoleEzafeKar" runat="server" /></td></tr>
    </table>
    <asp:Image ID="Image4" runat="server" AlternateText="مرخصی" />
    <table>
            <tr><td>مرخصی با حقوق:</td><td><asp:Label ID="lblMorakhasiBaHoghogh" runat="server" /></td></tr>
            <tr><td>مرخصی بی حقوق:</td><td><asp:Label ID="lblMorakhasiBiHoghogh" runat="server" /></td></tr>
            <tr><td>حضور در مرخصی روزانه:</td><td><asp:Label ID="lblhozormorakhasiRozane" runat="server" /></td></tr>
            <tr><td>کل مرخصی:</td><td><asp:Label ID="lblKoleMorakhasi" runat="server" /></td></tr>
    </table>
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1">
        <Tabs>
            <telerik:RadTab Text="ورود و خروج" PageViewID="RadPageView1" Selected="true" />
            <telerik:RadTab Text="مرخصی" PageViewID="RadPageView2" />
            <telerik:RadTab Text="ماموریت" PageViewID="RadPageView3" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server">
        <telerik:RadPageView ID="RadPageView1" runat="server">
            <telerik:RadGrid ID="grdIOInfo" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdIOInfo_ItemDataBound">
                <MasterTableView>
                    <Columns>
                    <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="تاریخ ورود" />
                    <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="ساعت ورود" />
                    <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تاریخ خروج" />
                    <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="ساعت خروج" />
                    <telerik:GridBoundColumn DataField="DURATION" UniqueName="DURATION" HeaderText="مدت" />
                    <telerik:GridBoundColumn DataField="DMP" UniqueName="DMP" Visible="false" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
        </telerik:RadPageView>
        <telerik:RadPageView ID="RadPageView2" runat="server">
            <telerik:RadGrid ID="grdVacationList" runat="server" AutoGenerateColumns="false">
                <MasterTableView>
                    <Columns>
                    <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره" />
                    <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                    <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" />
                    <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                    <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" />
                    <telerik:GridBoundColumn DataField="statusType" UniqueName="statusType" HeaderText="وضعیت" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
        </telerik:RadPageView>
        <telerik:RadPageView ID="RadPageView3" runat="server">
            <telerik:RadGrid ID="grdMamoriatList" runat="server" AutoGenerateColumns="false">
                <MasterTableView>
                    <Columns>
                    <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره" />
                    <telerik:GridBoundColumn DataField="NAME" UniqueName="NAME" HeaderText="نوع ماموریت" />
                    <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                    <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" />
                    <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                    <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <asp:HyperLink ID="hlPrint" runat="server" Text="چاپ" Target="_blank" Visible="false" />
</asp:Content>
