<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.brirariaMonthWorkDetail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsg" runat="server" />
    <asp:Image ID="imgKarkarddetail" runat="server" AlternateText="کارکرد" />
    <table>
            <tr><td>تعداد روز کارکرد:</td><td><asp:Label ID="lblTedadRozeKarkard" runat="server" /></td></tr>
            <tr><td>تعداد روز حضور:</td><td><asp:Label ID="lblTedadeRozeHozor" runat="server" /></td></tr>
            <tr><td>روزهای با حقوق:</td><td><asp:Label ID="lblDaysBaHoghogh" runat="server" /></td></tr>
            <tr><td>کارکرد:</td><td><asp:Label ID="lblKarKard" runat="server" /></td></tr>
            <tr><td>جمع کارکرد:</td><td><asp:Label ID="lblJamekarKard" runat="server" /></td></tr>
            <tr><td>شب کاری:</td><td><asp:Label ID="lblShabKari" runat="server" /></td></tr>
            <tr><td>تعداد تاخیر مجاز:</td><td><asp:Label ID="lblTedadeTakhireMojaz" runat="server" /></td></tr>
            <tr><td>مقدار تاخیر مجاز:</td><td><asp:Label ID="lblMeghdartakhireMojaz" runat="server" /></td></tr>
            <tr><td>تعداد تعجیل مجاز:</td><td><asp:Label ID="lblTedadeTajileMojaz" runat="server" /></td></tr>
            <tr><td>مقدار تعجیل مجاز:</td><td><asp:Label ID="lblMeghdarTajileMojaz" runat="server" /></td></tr>
            <tr><td>تعداد تاخیر بخشیده شده:</td><td><asp:Label ID="lblTedadeTakhireBakhshideShode" runat="server" /></td></tr>
            <tr><td>مقدار تاخیر بخشیده شده:</td><td><asp:Label ID="lblMeghdartakhireBakhshideShode" runat="server" /></td></tr>
            <tr><td>تعطیل مطلق (روز):</td><td><asp:Label ID="lbltatilMotalegheRoz" runat="server" /></td></tr>
            <tr><td>تعطیل مطلق (ساعت):</td><td><asp:Label ID="lblTatilMotalegheSat" runat="server" /></td></tr>
            <tr><td>کسر تعطیل مطلق (روز):</td><td><asp:Label ID="lblKasrTatilMoatalegheRoz" runat="server" /></td></tr>
            <tr><td>کسر تعطیل مطلق (ساعت):</td><td><asp:Label ID="lblKasrTatilMoatalegheSat" runat="server" /></td></tr>
    </table>
    <asp:Image ID="Image1" runat="server" AlternateText="کسر کار" />
    <table>
            <tr><td>تاخیر کل:</td><td><asp:Label ID="lblTakhireKol" runat="server" /></td></tr>
            <tr><td>تعداد تاخیر:</td><td><asp:Label ID="lblTedadeTakhir" runat="server" /></td></tr>
            <tr><td>تعجیل کل:</td><td><asp:Label ID="lblTajileKol" runat="server" /></td></tr>
            <tr><td>تعداد تعجیل:</td><td><asp:Label ID="lblTedadeTajil" runat="server" /></td></tr>
            <tr><td>خروج غیرمجاز:</td><td><asp:Label ID="lblKhorojeGheireMojaz" runat="server" /></td></tr>
            <tr><td>تعداد خروج غیرمجاز:</td><td><asp:Label ID="lblTedadeKhorojegheireMojaz" runat="server" /></td></tr>
            <tr><td>غیبت کل:</td><td><asp:Label ID="lblgheibatKol" runat="server" /></td></tr>
            <tr><td>تعداد غیبت:</td><td><asp:Label ID="lblTedadegheibat" runat="server" /></td></tr>
            <tr><td>کسر کار ویژه:</td><td><asp:Label ID="lblKasrekarVijhe" runat="server" /></td></tr>
            <tr><td>مجموع کسر کار:</td><td><asp:Label ID="lblMajmoeKasreKar" runat="server" /></td></tr>
    </table>
    <asp:Image ID="Image2" runat="server" AlternateText="اضافه کار" />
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
            <tr><td>کل اضافه کار:</td><td><asp:Label ID="lblKoleEzafeKar" runat="server" /></td></tr>
    </table>
    <asp:Image ID="Image3" runat="server" AlternateText="مرخصی" />
    <table>
            <tr><td>مرخصی استحقاقی:</td><td><asp:Label ID="lblMorakhasiEstehghaghi" runat="server" /></td></tr>
            <tr><td>مرخصی با حقوق:</td><td><asp:Label ID="lblMorakhasiBaHoghogh" runat="server" /></td></tr>
            <tr><td>مرخصی بدون حقوق:</td><td><asp:Label ID="lblMorakhasiBedoneHoghogh" runat="server" /></td></tr>
            <tr><td>حضور در مرخصی روزانه:</td><td><asp:Label ID="lblhozormorakhasiRozane" runat="server" /></td></tr>
            <tr><td>سهمیه مرخصی:</td><td><asp:Label ID="lblSahmieMorakhasi" runat="server" /></td></tr>
    </table>
    <asp:Panel ID="pnlMandeMorakhasi" runat="server">
        <table>
            <tr><td>مانده مرخصی از سال قبل:</td><td><asp:Label ID="lblMandeMorakhasiAzSaleGhabl" runat="server" /></td></tr>
            <tr><td>مانده مرخصی تاکنون:</td><td><asp:Label ID="lblMandeMorakhasiTaknon" runat="server" /></td></tr>
        </table>
    </asp:Panel>
        <telerik:RadGrid ID="grdRizMorakhasi" runat="server" AutoGenerateColumns="false">
            <MasterTableView>
                <Columns>
                    <telerik:GridBoundColumn DataField="NAME" UniqueName="NAME" HeaderText="نوع" />
                    <telerik:GridBoundColumn DataField="DAYS" UniqueName="DAYS" HeaderText="روز" />
                    <telerik:GridBoundColumn DataField="mizan" UniqueName="mizan" HeaderText="میزان" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    <asp:Panel ID="pnlTabdilMorakhasi" runat="server">
        مدت یک روز (ساعت:دقیقه):
        <asp:TextBox ID="txtMandeMinute" runat="server" Width="50" />
        <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtMandeMinute" Mask="99:99" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtMandeMinute" ErrorMessage="*" Display="Dynamic" ValidationGroup="calc" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtMandeMinute" ValidationExpression="\d{2}:\d{2}" ErrorMessage="*" Display="Dynamic" ValidationGroup="calc" />
        <asp:Button ID="btnCalcDays" runat="server" Text="تبدیل مانده به روز" ValidationGroup="calc" OnClick="btnCalcDays_Click" />
        <asp:Label ID="lblMandeBeRoz" runat="server" />
    </asp:Panel>
    <asp:Image ID="Image4" runat="server" AlternateText="ماموریت" />
    <table>
            <tr><td>ماموریت:</td><td><asp:Label ID="lblMamoriat" runat="server" /></td></tr>
            <tr><td>حضور در ماموریت روزانه:</td><td><asp:Label ID="lblHozorDarMamoriateRozane" runat="server" /></td></tr>
    </table>
        <telerik:RadGrid ID="grdRizMamoriat" runat="server" AutoGenerateColumns="false">
            <MasterTableView>
                <Columns>
                    <telerik:GridBoundColumn DataField="NAME" UniqueName="NAME" HeaderText="نوع" />
                    <telerik:GridBoundColumn DataField="DAYS" UniqueName="DAYS" HeaderText="روز" />
                    <telerik:GridBoundColumn DataField="mizan" UniqueName="mizan" HeaderText="میزان" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    <asp:Image ID="Image5" runat="server" AlternateText="مانده مرخصی" />
    <table>
            <tr><td>سهمیه مرخصی:</td><td><asp:Label ID="lblVacDeSahmieMorakhasi" runat="server" /></td></tr>
            <tr><td>مانده از سال قبل:</td><td><asp:Label ID="lblVacDeMandeAzsaleghabl" runat="server" /></td></tr>
            <tr><td>مانده از ماه قبل:</td><td><asp:Label ID="lblVacDeMandeazMaheGhabl" runat="server" /></td></tr>
            <tr><td>افزایش مرخصی:</td><td><asp:Label ID="lblVacDeAfzayeshMorakhasi" runat="server" /></td></tr>
            <tr><td>کسر مرخصی:</td><td><asp:Label ID="lblVacDeKasreMorakhasi" runat="server" /></td></tr>
            <tr><td>استفاده شده:</td><td><asp:Label ID="lblVacDeEstefadeShode" runat="server" /></td></tr>
            <tr><td>مانده تاکنون:</td><td><asp:Label ID="lblVacDeMandeTaknon" runat="server" /></td></tr>
            <tr><td>مانده تا پایان سال:</td><td><asp:Label ID="lblVacDeMandeTaPayaneSal" runat="server" /></td></tr>
    </table>
    <telerik:RadTabStrip ID="tabs" runat="server" MultiPageID="mpPages">
        <Tabs>
            <telerik:RadTab Text="ورود و خروج" Value="IO" PageViewID="pvIOInfo" Selected="true" />
            <telerik:RadTab Text="مرخصی" Value="Vacation" PageViewID="pvVacationList" />
            <telerik:RadTab Text="ماموریت" Value="Mission" PageViewID="pvMamoriatList" />
            <telerik:RadTab Text="کارکرد روزانه" Value="Work" PageViewID="pvWork3" />
            <telerik:RadTab Text="خلاصه مرخصی" Value="DisableShowingMorLeft" PageViewID="pvVacationSummaryGrid" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="mpPages" runat="server">
        <telerik:RadPageView ID="pvIOInfo" runat="server">
            <telerik:RadGrid ID="grdIOInfo" runat="server" AutoGenerateColumns="false">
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
        <telerik:RadPageView ID="pvVacationList" runat="server">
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
        <telerik:RadPageView ID="pvMamoriatList" runat="server">
            <telerik:RadGrid ID="grdMamoriatList" runat="server" AutoGenerateColumns="false" OnItemCommand="grdMamoriatList_ItemCommand">
                <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
                <MasterTableView>
                    <Columns>
                        <telerik:GridBoundColumn DataField="PAGENO" UniqueName="PAGENO" HeaderText="شماره" />
                        <telerik:GridBoundColumn DataField="NAME" UniqueName="NAME" HeaderText="نوع ماموریت" />
                        <telerik:GridBoundColumn DataField="BEGINDATE" UniqueName="BEGINDATE" HeaderText="از تاریخ" />
                        <telerik:GridBoundColumn DataField="BEGINTIME" UniqueName="BEGINTIME" HeaderText="از ساعت" />
                        <telerik:GridBoundColumn DataField="ENDDATE" UniqueName="ENDDATE" HeaderText="تا تاریخ" />
                        <telerik:GridBoundColumn DataField="ENDTIME" UniqueName="ENDTIME" HeaderText="تا ساعت" />
                        <telerik:GridBoundColumn DataField="Year" UniqueName="Year" Visible="false" />
                        <telerik:GridBoundColumn DataField="DBKIND" UniqueName="DBKIND" Visible="false" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
            <telerik:RadGrid ID="rdGridTimes" runat="server" Visible="false" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="pvWork3" runat="server">
            <telerik:RadGrid ID="grdWork3" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="pvVacationSummaryGrid" runat="server">
            <telerik:RadGrid ID="grdVacationSummaryGrid" runat="server" />
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <asp:HyperLink ID="hlPrint" runat="server" Text="چاپ" Target="_blank" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
</asp:Content>
