<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebKart.Config" %>
<!DOCTYPE html>
<html dir="rtl">
<head id="Head1" runat="server">
    <title>پیکربندی سیستم</title>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="radScriptManager" runat="server" />
    <telerik:RadFormDecorator ID="radDecorator" runat="server" DecoratedControls="All" />
    <input type="hidden" id="saveConfig" name="saveConfig" value="false" />
    <telerik:RadToolTip ID="tipPrompt" runat="server" />
    <telerik:RadTabStrip ID="radTabs" runat="server" MultiPageID="radMultiPage" OnTabClick="radTabs_TabClick">
        <Tabs>
            <telerik:RadTab Text="پیکربندی" Value="Config">
                <Tabs>
                    <telerik:RadTab Text="پایگاه داده" Value="DBConfig" PageViewID="pvDBConfig" />
                    <telerik:RadTab Text="قفل" Value="LockConfig" PageViewID="pvLockConfig" />
                </Tabs>
            </telerik:RadTab>
            <telerik:RadTab Text="به روز رسانی" Value="Update">
                <Tabs>
                    <telerik:RadTab Text="پایگاه داده" Value="DBUpdate" PageViewID="pvDBUpdate" />
                    <telerik:RadTab Text="فعال سازی قفل" Value="LockActivation" PageViewID="pvActive" />
                    <telerik:RadTab Text="غیر فعال سازی قفل" Value="LockDeactivation" PageViewID="pvDeactive" />
                </Tabs>
            </telerik:RadTab>
            <telerik:RadTab Text="دسترسی صفحات" Value="PageAccess" PageViewID="pvPageAccess" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="radMultiPage" runat="server">
        <telerik:RadPageView ID="pvDBConfig" runat="server">
            <asp:Panel ID="pnlDBConfig" runat="server">
                <table>
                    <tr><td>نام سرور:</td><td><asp:TextBox ID="txtServerName" runat="server" dir="ltr" />
                        <asp:RequiredFieldValidator ID="rfvServerName" runat="server" ControlToValidate="txtServerName" ValidationGroup="DB" ErrorMessage="*" /></td></tr>
                    <tr><td>نام پایگاه داده:</td><td><asp:TextBox ID="txtDBName" runat="server" dir="ltr" />
                        <asp:RequiredFieldValidator ID="rfvDBName" runat="server" ControlToValidate="txtDBName" ValidationGroup="DB" ErrorMessage="*" /></td></tr>
                    <tr><td>نام کاربری:</td><td><asp:TextBox ID="txtDBUserName" runat="server" dir="ltr" />
                        <asp:RequiredFieldValidator ID="rfvDBUserName" runat="server" ControlToValidate="txtDBUserName" ValidationGroup="DB" ErrorMessage="*" /></td></tr>
                    <tr><td>رمز عبور:</td><td><asp:TextBox ID="txtDBPassWord" runat="server" TextMode="Password" dir="ltr" />
                        <asp:RequiredFieldValidator ID="rfvDBPassWord" runat="server" ControlToValidate="txtDBPassWord" ValidationGroup="DB" ErrorMessage="*" /></td></tr>
                    <tr><td>پایگاه داده تصاویر:</td><td><asp:TextBox ID="txtWinPrsDBName" runat="server" dir="ltr" />
                        <asp:CustomValidator ID="cvWinPrsDBName" runat="server" ControlToValidate="txtWinPrsDBName" ValidationGroup="DB" ErrorMessage="*" /></td></tr>
                    <tr><td>نام کاربری پایگاه داده تصاویر:</td><td><asp:TextBox ID="txtWinPrsUserName" runat="server" dir="ltr" />
                        <asp:CustomValidator ID="cvWinPrsUserName" runat="server" ControlToValidate="txtWinPrsUserName" ValidationGroup="DB" ErrorMessage="*" /></td></tr>
                    <tr><td>رمز عبور پایگاه داده تصاویر:</td><td><asp:TextBox ID="txtWinPrsPassword" runat="server" TextMode="Password" dir="ltr" />
                        <asp:CustomValidator ID="cvWinPrsPassword" runat="server" ControlToValidate="txtWinPrsPassword" ValidationGroup="DB" ErrorMessage="*" /></td></tr>
                    <tr><td>رمز مدیر سیستم:</td><td><input type="password" id="encryptedPass" name="encryptedPass" dir="ltr" /></td></tr>
                </table>
                <asp:Button ID="btnConfigDB" runat="server" Text="آزمایش اتصال و ذخیره" ValidationGroup="DB"
                    OnClientClick="if (typeof(Page_ClientValidate) == 'function' && !Page_ClientValidate('DB')) return false; document.getElementById('saveConfig').value = 'true';" />
            </asp:Panel>
        </telerik:RadPageView>
        <telerik:RadPageView ID="pvLockConfig" runat="server">
            <asp:Panel ID="pnlLockConfig" runat="server">
                <table>
                    <tr><td>سرور قفل:</td><td><asp:TextBox ID="txtLockServer" runat="server" dir="ltr" />
                        <asp:RequiredFieldValidator ID="rfvLockServer" runat="server" ControlToValidate="txtLockServer" ValidationGroup="Lock" ErrorMessage="*" /></td></tr>
                    <tr><td>درگاه قفل:</td><td><asp:TextBox ID="txtLockPort" runat="server" dir="ltr" />
                        <asp:RequiredFieldValidator ID="rfvLockPort" runat="server" ControlToValidate="txtLockPort" ValidationGroup="Lock" ErrorMessage="*" /></td></tr>
                    <tr><td>رمز مدیر سیستم:</td><td><asp:TextBox ID="txtDBPassWordLock" runat="server" TextMode="Password" dir="ltr" />
                        <asp:RequiredFieldValidator ID="rfvDBPassWordLock" runat="server" ControlToValidate="txtDBPassWordLock" ValidationGroup="Lock" ErrorMessage="*" /></td></tr>
                </table>
                <asp:Button ID="btnConfigLock" runat="server" Text="ذخیره" ValidationGroup="Lock"
                    OnClientClick="if (typeof(Page_ClientValidate) == 'function' && !Page_ClientValidate('Lock')) return false; document.getElementById('encryptedPass').value = document.getElementById('txtDBPassWordLock').value; document.getElementById('saveConfig').value = 'true';" />
            </asp:Panel>
        </telerik:RadPageView>
        <telerik:RadPageView ID="pvDBUpdate" runat="server">
            <asp:Button ID="btnAutoUpdate" runat="server" Text="به روز رسانی کامل" CausesValidation="false" OnClick="btnAutoUpdate_Click" />
            <br />
            <asp:Button ID="btnChangeDB" runat="server" Text="به روز رسانی پایگاه داده اصلی" CausesValidation="false" OnClick="btnChangeDB_Click" />
            <br />
            سال: <telerik:RadComboBox ID="cmbYears" runat="server" />
            <asp:Button ID="btnChangeYearDB" runat="server" Text="به روز رسانی پایگاه داده سال" CausesValidation="false" OnClick="btnChangeYearDB_Click" />
            <br />
            <asp:Button ID="btnChangeTable" runat="server" Text="به روز رسانی جداول" CausesValidation="false" OnClick="btnChangeTable_Click" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="pvActive" runat="server">
            <asp:Panel ID="FromPanel" runat="server">
                نام سیستم: <asp:Label ID="lblSystemNameActive" runat="server" />
                <br />
                شناسه رایانه: <asp:Label ID="lblComputerIdActive" runat="server" />
                <asp:RadioButtonList ID="rblActivationMode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblActivationMode_SelectedIndexChanged">
                    <asp:ListItem Text="فعالسازی از طریق اینترنت" Value="1" />
                    <asp:ListItem Text="فعالسازی از طریق فایل" Value="2" />
                </asp:RadioButtonList>
                <asp:Panel ID="pnlFile" runat="server" Visible="false">
                    فایل مجوز: <asp:FileUpload ID="FileUpload" runat="server" />
                </asp:Panel>
                <asp:Panel ID="pnlInternet" runat="server" Visible="false">
                    کد محصول: <asp:TextBox ID="txtProductCodeActive" runat="server" dir="ltr" />
                </asp:Panel>
                <asp:Button ID="btnActive" runat="server" Text="فعال سازی" CausesValidation="false" OnClick="btnActive_Click" />
            </asp:Panel>
        </telerik:RadPageView>
        <telerik:RadPageView ID="pvDeactive" runat="server">
            <asp:Panel ID="pnlAlarm" runat="server">
                با غیر فعال سازی، سیستم تا فعال سازی دوباره قابل استفاده نخواهد بود.
                <asp:Button ID="btnContinue" runat="server" Text="ادامه" CausesValidation="false" OnClick="btnContinue_Click" />
            </asp:Panel>
            <asp:Panel ID="pnlDeactivation" runat="server" Visible="false">
                نام سیستم: <asp:Label ID="lblSystemNameDeactive" runat="server" />
                <br />
                شناسه رایانه: <asp:Label ID="lblComputerIdDeactive" runat="server" />
                <br />
                کد محصول: <asp:TextBox ID="txtProductCodeDeactive" runat="server" ReadOnly="true" dir="ltr" />
                <br />
                کد غیر فعال سازی: <asp:TextBox ID="txtDeActiveCode" runat="server" ReadOnly="true" dir="ltr" />
                <br />
                <asp:Button ID="btnSendBriraria" runat="server" Text="ارسال" CausesValidation="false" OnClick="btnSendBriraria_Click" />
            </asp:Panel>
        </telerik:RadPageView>
        <telerik:RadPageView ID="pvPageAccess" runat="server">
            <asp:Button ID="btnRefreshPage" runat="server" Text="به روزآوری صفحات سایت" CausesValidation="false" OnClick="btnRefreshPage_Click" />
            <telerik:RadGrid ID="grdPages" runat="server" Visible="false" AllowPaging="true" PageSize="20" AutoGenerateColumns="false"
                OnNeedDataSource="grdPages_NeedDataSource" OnEditCommand="grdPages_EditCommand">
                <MasterTableView DataKeyNames="pageAccessId">
                    <Columns>
                        <telerik:GridBoundColumn DataField="Url" UniqueName="Url" HeaderText="آدرس" />
                        <telerik:GridBoundColumn DataField="Title" UniqueName="Title" HeaderText="عنوان" />
                        <telerik:GridBoundColumn DataField="AdminAllowAccessText" UniqueName="AdminAllowAccess" HeaderText="مدیر سیستم" />
                        <telerik:GridBoundColumn DataField="ManagerAllowAccessText" UniqueName="ManagerAllowAccess" HeaderText="مدیر" />
                        <telerik:GridBoundColumn DataField="EmployeeAllowAccessText" UniqueName="EmployeeAllowAccess" HeaderText="کارمند" />
                        <telerik:GridEditCommandColumn UniqueName="Edit" EditText="ویرایش" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
            <asp:Panel ID="pnlEditPage" runat="server" Visible="false">
                آدرس: <asp:Literal ID="ltrUrl" runat="server" />
                <br />
                عنوان: <telerik:RadTextBox ID="txtTitle" runat="server" />
                <asp:RequiredFieldValidator ID="rfvTitle" runat="server" ControlToValidate="txtTitle" ValidationGroup="Page" ErrorMessage="*" />
                <br />
                <asp:CheckBox ID="chkAdminAllowAccess" runat="server" Text="مدیر سیستم" />
                <asp:CheckBox ID="chkManagerAllowAccess" runat="server" Text="مدیر" />
                <asp:CheckBox ID="chkEmployeeAllowAccess" runat="server" Text="کارمند" />
                <asp:CustomValidator ID="cvAccess" runat="server" ValidationGroup="Page" ErrorMessage="حداقل یک دسترسی را انتخاب کنید." />
                <br />
                <asp:Button ID="btnUpdate" runat="server" Text="ثبت" ValidationGroup="Page" OnClick="btnUpdate_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="انصراف" CausesValidation="false" OnClick="btnCancel_Click" />
            </asp:Panel>
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <asp:Button ID="btnExit" runat="server" Text="خروج" CausesValidation="false" OnClick="btnExit_Click" />
    </form>
</body>
</html>
