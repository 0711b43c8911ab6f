/*
 * Shows the signed-in person's messages in a grid and opens a chosen message in a tooltip.
 * NeedDataSource picks the forced list when any forced messages exist and the normal inbox
 * otherwise. ItemCommand marks a viewed message read and rebinds, and ItemDataBound then sets bold
 * on each row whose ReadDate is empty.
 */
namespace WebKart.talriVan
{
    using Briraria.WebKart.Domain;
    using System;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;

    public class Inbox : BasePage
    {
        protected RadAjaxPanel radAjax;
        protected Literal ltrForced;
        protected RadToolTip radInfo;
        protected RadGrid grdInbox;

        protected void grdInbox_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // When the count is positive, the forced list replaces the normal inbox entirely and
            // the notice literal is shown. With zero, the notice is hidden.
            if (MessageClass.GetForcedInboxCount(BasePage.PersonnelNo) > 0)
            {
                ltrForced.Visible = true;
                grdInbox.DataSource = MessageClass.GetForcedInbox(BasePage.PersonnelNo);
            }
            else
            {
                ltrForced.Visible = false;
                grdInbox.DataSource = MessageClass.GetInbox(BasePage.PersonnelNo);
            }
        }

        protected void grdInbox_ItemCommand(object source, GridCommandEventArgs e)
        {
            // Any command other than ViewMessage hides and empties the tooltip, so a message shown
            // earlier does not open again on the next load.
            if (e.CommandName != "ViewMessage")
            {
                radInfo.VisibleOnPageLoad = false;
                radInfo.Controls.Clear();
            }
            else
            {
                // CommandArgument must convert to an integer message id. The tooltip text is taken
                // from the row's ltrMessage literal before Rebind runs.
                MessageClass.MarkAsRead(Convert.ToInt32(e.CommandArgument));
                radInfo.VisibleOnPageLoad = true;
                radInfo.Controls.Add(new LiteralControl(((Literal)e.Item.FindControl("ltrMessage")).Text));
                grdInbox.Rebind();
            }
        }

        protected void grdInbox_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if ((e.Item.ItemType != GridItemType.Item) && (e.Item.ItemType != GridItemType.AlternatingItem))
            {
                return;
            }
            // Rows whose ReadDate is empty are drawn bold, and DBNull also gives an empty string
            // here. Other item types return above because they carry no DataRowView.
            e.Item.Font.Bold = ((DataRowView)e.Item.DataItem).Row["ReadDate"].ToString() == string.Empty;
        }
    }
}
