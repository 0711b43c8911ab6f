namespace WinKartWebService.Infrastructure.Entities.LogicGenerics
{
    /// <summary>
    /// نتیجه های عمومی متدهای سرویس، جدا از کدهای لایه منطق (-1 تا 21)
    /// </summary>
    public enum ReturnedState
    {
        NullParameter = -2,
        FailedToAddNewRecord = -3
    }
}
