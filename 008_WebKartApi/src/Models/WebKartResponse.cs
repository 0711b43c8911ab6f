/*
 * Wraps a result of any type T with a ResponseResultType status, Message and RealMessage strings
 * and a TotalRow count. The parameterless constructor sets the status to NotSet.
 */
namespace WebKartApi.Models
{
    public class ResponseResultWeb<T>
    {
        public ResponseResultWeb() : this(Enum.ResponseResultType.NotSet)
        {
        }
        public ResponseResultWeb(Enum.ResponseResultType responseResultType)
        {
            ResponseResultType = responseResultType;
        }

        public Enum.ResponseResultType ResponseResultType { get; set; }
        public string Message { get; set; }
        public string RealMessage { get; set; }

        public T Values { get; set; }
        public int TotalRow { get; set; }
    }

    public class ResultOfMethod
    {

        public string Result { get; set; }
    }

}
