/*
 * Shows the current person's work calendar in a Telerik RadGrid. The NeedDataSource handler turns
 * each row from Personels.loadWorkCalendar into a calendarItem. A calendarItem converts the stored
 * Shamsi date into a Gregorian date, a Farsi-digit date and a weekday, and maps the holiday code
 * to a label and a colour name. ItemDataBound then paints each data row with that colour and
 * selects today's row. Setting Visible to true forces a rebind, so the data is reloaded.
 */
using System;
using System.Drawing;
using System.Linq;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;

namespace WebKart.ASCX
{
    public class WorkCalendar : BaseControl
    {
        protected RadGrid calendarGrid;

        /// <summary>
        /// Reads and writes the grid's visibility, not the user control's own.
        /// </summary>
        public bool Visible
        {
            get
            {
                return calendarGrid.Visible;
            }
            set
            {
                calendarGrid.Visible = value;
                if (value)
                    calendarGrid.Rebind();
            }
        }
        protected void calendarGrid_NeedDataSource(object source,
         GridNeedDataSourceEventArgs e)
        {
            calendarGrid.DataSource = Personels.loadWorkCalendar(PersonnelNo).Select(
                x => new calendarItem(x["Date"].ToString(),Convert.ToByte( x["Holiday"]))).ToList();
        }
        protected void calendarGrid_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Header, footer and other item types carry no calendarItem, so only data rows are
            // coloured.
            if (e.Item.ItemType != GridItemType.Item &&
              e.Item.ItemType != GridItemType.AlternatingItem)
                return;
            var data = (calendarItem)e.Item.DataItem;
            e.Item.BackColor = Color.FromName(data.Color);
            // DateTime.Now.Date has no time part, so a row is selected only when its GregorianDate
            // falls at midnight on the server's current day.
            e.Item.Selected = data.GregorianDate == DateTime.Now.Date;
        }
        /// <summary>
        /// A read-only row shape bound to the grid; its properties are the columns the grid can
        /// bind to.
        /// </summary>
        private sealed class calendarItem
        {
            readonly DateTime _gregorianDate;
            readonly string _date;
            readonly string _weekDay;
            readonly string _status;
            readonly string _color;
            public calendarItem(string date, byte status)
            {
                _gregorianDate = BrirariaUtility.ConvertShamsiToMiladi(date);
                _date = BrirariaUtility.ConevertLatinNumberToFarsi(date);
                _weekDay = BrirariaUtility.ExtractDayofWeek(date);
                // Codes other than 0, 1 and 2 leave both status and colour null.
                switch (status)
                {
                    case 1:
                        _status = "تعطیل رسمی";
                        _color = "OrangeRed";
                        break;
                    case 2:
                        _status = "تعطیل توافقی";
                        _color = "LightGreen";
                        break;
                    case 0:
                        _status = "روز کاری";
                        _color = "LightBlue";
                        break;
                }

            }

            public DateTime GregorianDate
            {
                get
                {
                    return _gregorianDate;
                }
            }
            public string Date
            {
                get
                {
                    return _date;
                }
            }
            public string WeekDay
            {
                get
                {
                    return _weekDay;
                }
            }
            public string Status
            {
                get
                {
                    return _status;
                }
            }

            public string Color
            {
                get
                {
                    return _color;
                }
            }

        }
    }
}
