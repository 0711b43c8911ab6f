<%@ Page Title="" Language="C#" MasterPageFile="~/talriVan/talriVan.Master" AutoEventWireup="true" Inherits="WebKart.talriVan.webSetting" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    <table>
            <tr><td>انواع مرخصی قابل درخواست در وب:</td><td><asp:CheckBoxList ID="chkWebVacation" runat="server" DataTextField="NAME" DataValueField="CODE" RepeatColumns="3" /></td></tr>
            <tr><td>انواع ماموریت قابل درخواست در وب:</td><td><asp:CheckBoxList ID="chkWebMission" runat="server" DataTextField="NAME" DataValueField="CODE" RepeatColumns="3" /></td></tr>
            <tr><td>شهر پیش فرض ماموریت:</td><td><asp:DropDownList ID="ddlCity" runat="server" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkAlertBirthDay" runat="server" Text="نمایش تولد همکاران" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkDayEvent" runat="server" Text="نمایش مناسبت روز" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkTransferMorakhasi" runat="server" Text="انتقال مرخصی" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkTransferMamoriat" runat="server" Text="انتقال ماموریت" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkMorInHoliday" runat="server" Text="عدم امکان ثبت مرخصی در روز تعطیل" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkMorAfterHoliday" runat="server" Text="عدم امکان ثبت مرخصی بعد از روز تعطیل" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkDisableMorLeft" runat="server" Text="عدم نمایش مانده مرخصی" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkClock" runat="server" Text="انتخاب ساعت" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkVacationUseWorkCalendar" runat="server" Text="مرخصی بر اساس تقویم کاری" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkAllowIoInCurrentDay" runat="server" Text="اجازه ثبت ورود و خروج در روز جاری" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chSaveMissionTime" runat="server" Text="ثبت ساعت ماموریت" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCommentRequred" runat="server" Text="توضیحات ماموریت اجباری" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCommentRequredForExtraWork" runat="server" Text="توضیحات اضافه کار اجباری" OnCheckedChanged="chkCommentRequredForExtraWork_CheckedChanged" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCommentRequredForVacation" runat="server" Text="توضیحات مرخصی اجباری" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCommentRequredForIo" runat="server" Text="توضیحات ورود و خروج اجباری" /></td></tr>
            <tr>
                <td>مهلت ثبت مرخصی (روز قبل):</td>
                <td>
                    <asp:TextBox ID="txtVacationPreDays" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtVacationPreDays" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator10" runat="server" ControlToValidate="txtVacationPreDays" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>مهلت ثبت مرخصی (روز بعد):</td>
                <td>
                    <asp:TextBox ID="txtVacationNextDays" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtVacationNextDays" Mask="999" />
                </td>
            </tr>
            <tr>
                <td>مهلت ثبت ماموریت (روز قبل):</td>
                <td>
                    <asp:TextBox ID="txtMissionPreDays" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender10" runat="server" TargetControlID="txtMissionPreDays" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator9" runat="server" ControlToValidate="txtMissionPreDays" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>مهلت ثبت ماموریت (روز بعد):</td>
                <td>
                    <asp:TextBox ID="txtMissionNextDays" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender11" runat="server" TargetControlID="txtMissionNextDays" Mask="999" />
                </td>
            </tr>
            <tr>
                <td>مهلت ثبت اضافه کار (روز قبل):</td>
                <td>
                    <asp:TextBox ID="txtExtraWorkPreDay" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender12" runat="server" TargetControlID="txtExtraWorkPreDay" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator8" runat="server" ControlToValidate="txtExtraWorkPreDay" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>مهلت ثبت اضافه کار (روز بعد):</td>
                <td>
                    <asp:TextBox ID="txtExtraWorkNextDay" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender13" runat="server" TargetControlID="txtExtraWorkNextDay" Mask="999" />
                </td>
            </tr>
            <tr>
                <td>مهلت ثبت ورود و خروج (روز):</td>
                <td>
                    <asp:TextBox ID="txtIoNextDay" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender23" runat="server" TargetControlID="txtIoNextDay" Mask="999" />
                    <asp:Label ID="lblExitEntryError" runat="server" ForeColor="Red" />
                </td>
            </tr>
            <tr>
                <td>مهلت رسیدگی به مرخصی (روز):</td>
                <td>
                    <asp:TextBox ID="txtDeadLineVacationConfirm" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender14" runat="server" TargetControlID="txtDeadLineVacationConfirm" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator11" runat="server" ControlToValidate="txtDeadLineVacationConfirm" ErrorMessage="*" Display="Dynamic" />
                    <asp:DropDownList ID="ddlVacationstatus" runat="server">
                        <asp:ListItem Text="" Value="" />
                        <asp:ListItem Text="تایید" Value="10" />
                        <asp:ListItem Text="رد" Value="1" />
                        <asp:ListItem Text="تعلیق" Value="11" />
                    </asp:DropDownList>
                </td>
            </tr>
            <tr>
                <td>مهلت رسیدگی به ماموریت (روز):</td>
                <td>
                    <asp:TextBox ID="txtDeadLineMissionConfirm" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender15" runat="server" TargetControlID="txtDeadLineMissionConfirm" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator12" runat="server" ControlToValidate="txtDeadLineMissionConfirm" ErrorMessage="*" Display="Dynamic" />
                    <asp:DropDownList ID="ddlMissionStatus" runat="server">
                        <asp:ListItem Text="" Value="" />
                        <asp:ListItem Text="تایید" Value="10" />
                        <asp:ListItem Text="رد" Value="1" />
                        <asp:ListItem Text="تعلیق" Value="11" />
                    </asp:DropDownList>
                </td>
            </tr>
            <tr>
                <td>مهلت رسیدگی به اضافه کار (روز):</td>
                <td>
                    <asp:TextBox ID="txtDeadLineEwConfirm" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender16" runat="server" TargetControlID="txtDeadLineEwConfirm" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator13" runat="server" ControlToValidate="txtDeadLineEwConfirm" ErrorMessage="*" Display="Dynamic" />
                    <asp:DropDownList ID="ddlEwStatus" runat="server">
                        <asp:ListItem Text="" Value="" />
                        <asp:ListItem Text="تایید" Value="10" />
                        <asp:ListItem Text="رد" Value="1" />
                        <asp:ListItem Text="تعلیق" Value="11" />
                    </asp:DropDownList>
                </td>
            </tr>
            <tr>
                <td>مهلت رسیدگی به ورود و خروج (روز):</td>
                <td>
                    <asp:TextBox ID="txtDeadLineIoConfirm" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender17" runat="server" TargetControlID="txtDeadLineIoConfirm" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator14" runat="server" ControlToValidate="txtDeadLineIoConfirm" ErrorMessage="*" Display="Dynamic" />
                    <asp:DropDownList ID="ddlIoStatus" runat="server">
                        <asp:ListItem Text="" Value="" />
                        <asp:ListItem Text="تایید" Value="10" />
                        <asp:ListItem Text="رد" Value="1" />
                        <asp:ListItem Text="تعلیق" Value="11" />
                    </asp:DropDownList>
                </td>
            </tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkLimitForOrdinaryVaction" runat="server" Text="محدودیت فقط برای مرخصی استحقاقی" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCheckIoInVacation" runat="server" Text="بررسی ورود و خروج در مرخصی" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkInBeginTimeVacation" runat="server" Text="مرخصی ساعتی در ابتدای وقت" /></td></tr>
            <tr>
                <td>تلورانس ابتدای وقت مرخصی (دقیقه):</td>
                <td>
                    <asp:TextBox ID="txtTeloranceForBeginTimeVacation" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender19" runat="server" TargetControlID="txtTeloranceForBeginTimeVacation" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator16" runat="server" ControlToValidate="txtTeloranceForBeginTimeVacation" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCheckBeginTimeVacationForNextDays" runat="server" Text="بررسی ابتدای وقت مرخصی برای روزهای بعد" /></td></tr>
            <tr>
                <td>تعداد مرخصی ابتدای وقت:</td>
                <td>
                    <asp:TextBox ID="txtBeginTimeVacationCount" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender24" runat="server" TargetControlID="txtBeginTimeVacationCount" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator20" runat="server" ControlToValidate="txtBeginTimeVacationCount" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>تعداد مرخصی ساعتی در دوره:</td>
                <td>
                    <asp:TextBox ID="txtVacationCount" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender4" runat="server" TargetControlID="txtVacationCount" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator7" runat="server" ControlToValidate="txtVacationCount" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCheckIoInMission" runat="server" Text="بررسی ورود و خروج در ماموریت" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkInBeginTimeMission" runat="server" Text="ماموریت ساعتی در ابتدای وقت" /></td></tr>
            <tr>
                <td>تلورانس ابتدای وقت ماموریت (دقیقه):</td>
                <td>
                    <asp:TextBox ID="txtTeloranceForBeginTimeMission" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender20" runat="server" TargetControlID="txtTeloranceForBeginTimeMission" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator17" runat="server" ControlToValidate="txtTeloranceForBeginTimeMission" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr><td colspan="2"><asp:CheckBox ID="chkCheckBeginTimeMissionForNextDays" runat="server" Text="بررسی ابتدای وقت ماموریت برای روزهای بعد" /></td></tr>
            <tr>
                <td>تعداد ماموریت ابتدای وقت:</td>
                <td>
                    <asp:TextBox ID="txtBeginTimeMissionCount" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender25" runat="server" TargetControlID="txtBeginTimeMissionCount" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator21" runat="server" ControlToValidate="txtBeginTimeMissionCount" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>تعداد ماموریت ساعتی در دوره:</td>
                <td>
                    <asp:TextBox ID="txtMissionCount" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender18" runat="server" TargetControlID="txtMissionCount" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator15" runat="server" ControlToValidate="txtMissionCount" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="lblMaxHourlyVacationPerYear" runat="server" Text="حداکثر مرخصی ساعتی در سال (ساعت:دقیقه):" /></td>
                <td>
                    <asp:TextBox ID="txtMaxHourlyVacationPerYear" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="maskMaxHourlyVacationPerYear" runat="server" TargetControlID="txtMaxHourlyVacationPerYear" Mask="999:99" />
                </td>
            </tr>
            <tr>
                <td>دسترسی پس از استخدام (روز):</td>
                <td>
                    <asp:TextBox ID="txtDayAfterEmployee" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtDayAfterEmployee" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator6" runat="server" ControlToValidate="txtDayAfterEmployee" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>حداکثر مانده منفی مرخصی:</td>
                <td>
                    <asp:TextBox ID="txtMaxVacation" runat="server" Width="60" />
                </td>
            </tr>
            <tr>
                <td>حداکثر مرخصی ساعتی در روز (دقیقه):</td>
                <td>
                    <asp:TextBox ID="txtMaxMorInDay" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender5" runat="server" TargetControlID="txtMaxMorInDay" Mask="99999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator5" runat="server" ControlToValidate="txtMaxMorInDay" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>حداکثر مرخصی ساعتی در دوره (دقیقه):</td>
                <td>
                    <asp:TextBox ID="txtMaxMorInPeriod" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender9" runat="server" TargetControlID="txtMaxMorInPeriod" Mask="99999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator4" runat="server" ControlToValidate="txtMaxMorInPeriod" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>حداکثر طول ماموریت ساعتی (دقیقه):</td>
                <td>
                    <asp:TextBox ID="txtLimitOnTimmingMissionLength" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender21" runat="server" TargetControlID="txtLimitOnTimmingMissionLength" Mask="99999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator18" runat="server" ControlToValidate="txtLimitOnTimmingMissionLength" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>حداکثر ماموریت ساعتی در روز (دقیقه):</td>
                <td>
                    <asp:TextBox ID="txtMaxMisInDay" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender22" runat="server" TargetControlID="txtMaxMisInDay" Mask="99999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator19" runat="server" ControlToValidate="txtMaxMisInDay" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>روزهای متوالی:</td>
                <td>
                    <asp:TextBox ID="txtMotavaliDay" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender6" runat="server" TargetControlID="txtMotavaliDay" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtMotavaliDay" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>روزهای متناوب:</td>
                <td>
                    <asp:TextBox ID="txtMotanavebDay" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender7" runat="server" TargetControlID="txtMotanavebDay" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtMotanavebDay" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
            <tr>
                <td>حداکثر درخواست ورود و خروج در دوره:</td>
                <td>
                    <asp:TextBox ID="txtIoRequestNumber" runat="server" Width="60" />
                    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender8" runat="server" TargetControlID="txtIoRequestNumber" Mask="999" />
                    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator3" runat="server" ControlToValidate="txtIoRequestNumber" ErrorMessage="*" Display="Dynamic" />
                </td>
            </tr>
    </table>
    <asp:Button ID="btnChangeSetting" runat="server" Text="ثبت تنظیمات" OnClick="btnChangeSetting_Click" />
    <asp:Button ID="btnSetPermission" runat="server" Text="مجوزهای پیش فرض" CausesValidation="false" OnClick="btnSetPermission_Click" />
</asp:Content>
