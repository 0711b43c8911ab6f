/*
 * Both nested enums hold only a Default member of value 0.
 */
namespace WebKart.Entity.Enums
{
    public class Enums
    {
        public enum IoType
        {
            Default = 0
        }

        public enum EvacuationSystem
        {
            Default = 0
        }
    }
}
