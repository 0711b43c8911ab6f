/*
 * Declares an empty internal class VacationState with no members.
 */
using System.Data.SqlClient;

namespace Briraria.WebKart.Domain
{
    class VacationState
    {
    }
}
