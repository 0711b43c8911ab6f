namespace WebKart.brirariaWinkartClass
{
    /// <summary>
    /// Run after the database update: settles the requests whose review deadline has passed.
    /// </summary>
    public static class DatabaseAutomaticUpdate
    {
        public static void BeginUpdate(bool fromApi)
        {
            AutomaticUpdate.CheckConfiremReqestDeadLine(fromApi);
        }
    }
}
