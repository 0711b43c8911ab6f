/*
 * Exposes a Web API controller whose actions either pass a vacation-list query straight to a
 * business-layer object or return fixed sample data, keeping no state between calls.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using WebKartLib.Infrastructure.BusinessLL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using HttpPostAttribute = System.Web.Mvc.HttpPostAttribute;

namespace WebKartApi.Controllers
{
    public class TestApiController : BaseApiController
    {
        public List<WebVacationList> PersonVacationList(string perno, string beginDate, string endDate, string searchKind, string sortType, string sortExpression)
        {
            // Creates a fresh VacationBLL on every call and passes all six strings through in the
            // same order, returning its list unchanged.
            return new VacationBLL().PersonVacationList(perno, beginDate, endDate, searchKind, sortType, sortExpression);
        }

        [Route("Liora")]
        public IEnumerable<string> Get()
        {
            // Returns the same two literal strings on every request.
            return new string[] { "value1", "value2" };
        }

        [System.Web.Http.HttpPost]
        [Route("PostA")]
        public System.Net.Http.HttpResponseMessage PostA(TestS t)
        {
            return new HttpResponseMessage();
        }

        [System.Web.Http.HttpGet]
        [Route("TestA")]
        public VacationMissioTypeApprovesOrOther Test()
        {
            return new VacationMissioTypeApprovesOrOther();
        }

        [System.Web.Http.HttpGet]
        [Route("TestB")]
        public List<VacationMissioTypeApprovesOrOther> TestB()
        {
            // Only Name is set on each of the two items; their other members keep their defaults.
            return new List<VacationMissioTypeApprovesOrOther>() { new VacationMissioTypeApprovesOrOther() { Name = "s" }, new VacationMissioTypeApprovesOrOther() { Name = "s1" } };
        }
    }
}
